/*
 * A skill outcome that, when gameplay exits and its condition holds, rolls a percentage chance. On
 * success it reports execution and, if eventCalledWhenConditionMet has listeners, restarts the
 * caster's charge timer, takes one off the tower turn counter on that scene, and raises the event
 * half a real-time second later through the main loop.
 */
using UnityEngine;
using System.Collections;

public class SO_ChanceToResetCDImmediately : SkillOutcome
{
    private static int extraSeed = 0;

    private float _chance;

    private PlayerMonsterInstance _playerMonsterInstance;

    public SO_ChanceToResetCDImmediately(float chance)
    {
        this._chance = chance;
    }

    public event VoidDelegate eventCalledWhenConditionMet;

    protected override void Activate(PlayerMonsterInstance playerMonsterInstance)
    {
        this._playerMonsterInstance = playerMonsterInstance;

        SkillInstance.exitGameplayEvent += EndUseSkillFunc;
    }

    public override void DeActivate()
    {
        SkillInstance.exitGameplayEvent -= EndUseSkillFunc;
    }

    private void EndUseSkillFunc()
    {
        if (_isValidDelegate())
        {
            // Unity's integer Random.Range returns 0 to 99, so a chance of 30 succeeds on rolls 0
            // to 29.
            if (Random.Range(0, 100) < _chance)
            {
                Excuted(_playerMonsterInstance);
                if (eventCalledWhenConditionMet != null)
                {
                    _playerMonsterInstance.StartSkillChargeTime = Time.time;
                    if(Application.loadedLevelName.Equals("TowerLabyrinth"))
                        TopBarControl.instance.Turn--;
                    MainLoop.instance.StartCoroutine(DelayedConditionMetEvent());
                }
            }
        }
    }
    IEnumerator DelayedConditionMetEvent()
    {
        // The realtime wait ignores the time scale, and the listener is checked again in case it
        // was removed during the wait.
        yield return new WaitForSecondsRealtime(0.5f);
        if (eventCalledWhenConditionMet != null)
            eventCalledWhenConditionMet();
    }
    //this  function for save, if you want to add continue in next time add to here after skill
    public void Save(int[] saveArray, ref int saveArrayCounter)
    {

    }

    public void Load(int[] saveArray, ref int saveArrayCounter)
    {

    }
}
