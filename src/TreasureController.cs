using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chest in the treasure room. Awake rolls its money value, then the chest is either eaten or saved
/// for display, and both paths end with the chest destroyed.
/// </summary>
public class TreasureController : MonoBehaviour
{
    public GameObject treasure_GO;
    public GameObject text_GO;
    public Transform treasureParent_T;
    public GamePlay gamePlay;
    public Renderer Open_R;
    public Renderer Close_R;

    public int money;
    public static TreasureController instance;
    int randomtype;

    /// <summary>
    /// 准备产生随机宝箱
    /// Prepare to generate random treasure
    /// </summary>
    private void Awake()
    {
        // The int overload of Random.Range excludes the upper bound, so the roll is 1 to 4 and
        // money always ends as 10, 5, 3 or 1, each a quarter of the time.
        randomtype = Random.Range(1, 5); 
        if (this.randomtype == 1)
        {
            this.money = 10;
        }
        if (this.randomtype == 2)
        {
            this.money = 5;
        }
        if (this.randomtype == 3)
        {
            this.money = 3;
        }
        if (this.randomtype == 4)
        {
            this.money = 1;
        }
    }
    /// <summary>
    /// 把宝箱切换为关闭状态
    /// Change the treasure chest to a closed state
    /// </summary>
    public void ChangeToClose()
    {
        // Exactly one of the two renderers is shown at a time.
        Open_R.enabled = false;
        Close_R.enabled = true;
    }

    public void ChangeToOpen()
    {
        Open_R.enabled = true;
        Close_R.enabled = false;
    }
    /// <summary>
    /// 吃到的宝箱
    /// Treasure chest eaten
    /// </summary>
    public void PickUpItem()
    {
        StartCoroutine(PickUpItemRoutine());
    }
    /// <summary>
    /// 捡起的宝箱
    /// picked up treasure
    /// </summary>
    /// <returns></returns>
    IEnumerator PickUpItemRoutine()
    {
        iTween.ScaleTo(treasure_GO,iTween.Hash("x",1.5,"y",1.5,"z", 1.5,"time", 0.2));
        iTween.MoveTo(text_GO,iTween.Hash("position",new Vector3(0, 0.17f, 0), "time", 0.7f));
        // Waits out the 0.7 s text move (the 0.2 s scale ends earlier) before the item is
        // reported.
        yield return new WaitForSeconds(0.7f);
        ATDGeneralSingletonMB<GameControllerWorld>.Instance.findOfferModeMB.EatItem(1);
        EndPickUpItem();
    }
    /// <summary>
    /// 结束宝箱
    /// End treasure
    /// </summary>
    public void EndPickUpItem()
    {
        // Destroy is deferred to the end of the frame, so the flag below is still set in this
        // call.
        Object.DestroyObject(treasure_GO.gameObject);
        gamePlay.openTreasureSucceed = true;
    }
    /// <summary>
    /// 在打开宝箱的界面捡起宝箱
    /// Pickup treasure within the open treasure screen
    /// </summary>
    public void SaveTreasureForDisplay()
    {
        StartCoroutine(SaveTreasureRoutine());
    }
    /// <summary>
    /// 当你保存宝箱时在界面中间显示数量
    /// Show the number in the middle of the screen when you save the chest
    /// </summary>
    /// <returns></returns>
    IEnumerator SaveTreasureRoutine()
    {
        iTween.ScaleTo(treasure_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1.0f, "time", 0.2f));

        yield return new WaitForSeconds(0.5f);
        // If findOfferModeMB is null nothing is saved, the chest stays and openTreasureSucceed is
        // left unset.
        if (ATDGeneralSingletonMB<GameControllerWorld>.Instance.findOfferModeMB != null)
        {
            ATDGeneralSingletonMB<GameControllerWorld>.Instance.findOfferModeMB.SaveItem(1);
            EndPickUpItem();
        }
    }
}
