/*
 * Static entry points for the reward cutscenes. Each one chooses a prefab, a title and a message;
 * _Create loads the prefab, puts it under this object, plays it through CutsceneAnimation.Show and
 * destroys it when done. Every call goes through the static __instance, so a controller must have
 * woken first. onComplete runs after the cutscene, at once when a counted method gets 0, or after
 * a load error.
 */
using UnityEngine;
using System;

public class CutsceneAnimationController : MonoBehaviour
{
    private static CutsceneAnimationController __instance;

    private CutsceneAnimation _cutsceneAnimation;

    void Awake()
    {
        __instance = this;
    }

    public static void CreateDiamond(int pruchasedDiamondCount, Action onComplete = null)
    {
        // A count of 0 shows nothing and calls onComplete at once; any other count, negative ones
        // too, is shown, so 5 gives "5 Diamond(s)".
        if (pruchasedDiamondCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Diamond_Prefab,
                pruchasedDiamondCount + " Diamond(s)", "", onComplete);
        else if (onComplete != null)
            onComplete();
    }

    /// <summary>
    /// Uses the same prefab, with no count in the title.
    /// </summary>
    public static void CreateDiamond(Action onComplete = null)
    {
        __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Diamond_Prefab, "Diamond(s)", "", onComplete);
    }

    public static void CreateDiamondReward(int rewardDiamondCount, Action onComplete = null)
    {
        if (rewardDiamondCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Diamond_Prefab,
                rewardDiamondCount + " Diamond(s)", "Login Bonus", onComplete);
        else if (onComplete != null)
            onComplete();
    }

    public static void CreateDiamondCompensation(int rewardDiamondCount, Action onComplete = null)
    {
        if (rewardDiamondCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Diamond_Prefab,
                rewardDiamondCount + " Diamond(s)", "Compensation", onComplete);
        else if (onComplete != null)
            onComplete();
    }

    public static void CreateStamina(bool isReward = false, Action onComplete = null)
    {
        // isReward only chooses the title; the prefab is the same.
        var title = (!isReward ? "Stamina Recovered" : "Stamina Restored");
        __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Stamina_Prefab, title, "", onComplete);
    }

    public static void CreateGold(int goldGetCount, Action onComplete = null)
    {
        if (goldGetCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Gold_Prefab, goldGetCount + " Gold", "", onComplete);
        else if (onComplete != null)
            onComplete();
    }

    public static void CreateLuckyDrawGold(int goldGetCount, Action onComplete = null)
    {
        if (goldGetCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Gold_Prefab, goldGetCount + " Gold", "Lucky Draw",
                onComplete);
        else if (onComplete != null)
            onComplete();
    }

    public static void CreateInventory(Action onComplete = null)
    {
        __instance._Create(ResourcesManager.PrefabLoader.ID.CA_Inventory_Prefab, "Inventory Space Increased", "",
            onComplete);
    }

    public static void CreateFriendSlot(Action onComplete = null)
    {
        __instance._Create(ResourcesManager.PrefabLoader.ID.CA_FriendSlot_Prefab, "Friends Space Increased", "", onComplete);
    }

    public static void CreateFriendPoint(int friendPointGetCount, Action onComplete = null)
    {
        if (friendPointGetCount != 0)
            __instance._Create(ResourcesManager.PrefabLoader.ID.CA_FriendPoint_Prefab,
                friendPointGetCount + " Friend Point", "", onComplete);
        else if (onComplete != null)
            onComplete();
    }

    public static void CreateNewZone(Zone.Type zoneType, Action onComplete = null)
    {

        // The zone is looked up by the type's number, so Zone.Type.FIRE reads entry 2 of the
        // catalogue's zones.
        var title = CataloguePtr.instance.zones[(int) zoneType].name + " Opened";
        var message = "New monsters are waiting to be caught in " + CataloguePtr.instance.zones[(int) zoneType].name + "!";
        
        __instance._Create(ResourcesManager.PrefabLoader.ID.CA_NewZone_Prefab,
            title,
            message,
            onComplete);
    }

    private void _Create(ResourcesManager.PrefabLoader.ID prefabId, string title, string message, Action onComplete)
    {
        // Loading is callback-based: the first delegate gets the new instance, and the second gets
        // the path that failed.
        ResourcesManager.PrefabLoader.getInstance().createPrefab(prefabId, delegate(GameObject inst)
            {
                // The instance is parented here and its transform reset before the world position
                // is set, so the cutscene sits at (5, 0, -1) wherever this object is.
                inst.transform.parent = transform;
                inst.transform.Reset();
                // Holds only the latest cutscene; starting a second one replaces the reference.
                _cutsceneAnimation = inst.GetComponent<CutsceneAnimation>();
                inst.transform.position = new Vector3(5, 0, -1);
                // The instance is destroyed before onComplete, so the caller's code runs with the
                // cutscene already gone.
                _cutsceneAnimation.Show(title, message, delegate
                {
                    Destroy(inst);
                    if (onComplete != null)
                        onComplete();
                });
            }, delegate(string path)
            {
                // A failed load logs the path and still calls onComplete, so a flow waiting on it
                // carries on.
                Debug.LogError("error when loading : =>  " + path);
                if (onComplete != null)
                    onComplete();
            }, false);
    }

    public static void CreateTCHelper(Action onComplete = null) //For internal test
    {
        // Range with ints excludes 8, so results run from 0 to 7; 1 has no case and shows nothing.
        switch (UnityEngine.Random.Range(0, 8))
        {
            case 0:
                CreateDiamond(() => { });
                break;
            case 2:
                CreateStamina(false, () => { });
                break;
            case 3:
                // Counts run from 0 to 999998, and 0 shows nothing.
                CreateGold(UnityEngine.Random.Range(0, 999999), () => { });
                break;
            case 4:
                CreateInventory(() => { });
                break;
            case 5:
                CreateFriendSlot(() => { });
                break;
            case 6:
                CreateFriendPoint(UnityEngine.Random.Range(0, 999999), () => { });
                break;
            case 7:
                CreateDiamondReward(UnityEngine.Random.Range(0, 999999), () => { });
                break;
        }
    }
}
