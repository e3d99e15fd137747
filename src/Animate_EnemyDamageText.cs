/*
 * init spawns the EnemyDamage prefab when the party still has HP, then schedules this object's
 * destruction after timeUntilEnd. Update drifts the object left and up by 0.3 local units per
 * second. Between 1 and 1.5 s, it also grows by a factor of 1 + 0.7·dt per frame, about e^0.35 ≈
 * 1.42 in total.
 */
using UnityEngine;

public class Animate_EnemyDamageText : AnimateEffect {

    public Transform myT;
    public float timeUntilEnd;
    private float timePassed;

    private void Awake() {
        myT = transform;
    }

    public void init(Vector3 attackerPos, Vector3 enemyPosInAnotherCamera, float timeUntilEnd)
    {
        Debug.Log("animateEnemyDamageText...:"+attackerPos);
        if (Side1.main.main.partyHp > 0)
        {
            Debug.Log("attackerPos.x:" + attackerPos.x + ", enemyPosInAnotherCamera.x:" + enemyPosInAnotherCamera.x);
            // The prefab is placed halfway between attacker and enemy on x, at the enemy's y and
            // at z 0. Attacker x 2 and enemy x 6 give x 4. It goes into the shared static tmpT.
            tmpT = ((GameObject)GameObject.Instantiate(
                (GameObject)Resources.Load("prefab_For1stCamera/EnemyDamage"),
                new Vector3((attackerPos.x + enemyPosInAnotherCamera.x) / 2, enemyPosInAnotherCamera.y, 0),
                Quaternion.identity)).transform;
            tmpT.localScale = Vector3.one;
        }

        // Destruction is scheduled even when nothing was spawned.
        Destroy(gameObject, timeUntilEnd);
    }

    private void Update(){
        timePassed += Time.deltaTime;
        
        myT.localPosition 
            = new Vector3(
                myT.localPosition.x - (0.3f * Time.deltaTime),
                myT.localPosition.y + (0.3f * Time.deltaTime),
                myT.localPosition.z);
        if (timePassed >= 1f && timePassed < 1.5f) {
            myT.localScale *= 1f + (Time.deltaTime * 0.7f);
        }
    }
}
