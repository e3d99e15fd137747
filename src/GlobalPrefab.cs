/*
 * A serializable bag of prefab references grouped by screen area: cards, menu parts, scroll menu
 * option rows, grids, lists, popups, story (AVG) elements and leaderboard items. Because it is a
 * plain [Serializable] class, Unity shows it as a nested block in the inspector of whichever
 * component holds it. Core holds it as importGlobalPrefab.
 */
using System;

/// <summary>
/// Intended use to access the Game and View Elements.
/// </summary>
[Serializable]
public class GlobalPrefab
{
    //Card
    public UnityEngine.GameObject CardIcon;
    public UnityEngine.GameObject CardInfoOption;

    //Menu Objects
    public UnityEngine.GameObject MenuTitleBar;
    public UnityEngine.GameObject MenuBackButton;
    public UnityEngine.GameObject MenuTitleBarSize;
    public UnityEngine.GameObject menuBtn_Left;
    public UnityEngine.GameObject menuBtn_Right;
    public UnityEngine.GameObject MenuIcon;
    public UnityEngine.GameObject StoryPanel;

    /// <summary>
    /// Each scroll menu option variant has a field of its own.
    /// </summary>
    public UnityEngine.GameObject ScrollMenuOptionPanel;
    public UnityEngine.GameObject ScrollMenuOptionWithIcon;
    public UnityEngine.GameObject ScrollMenuOptionBasic;
    public UnityEngine.GameObject ScrollMenuOptionStage;
    public UnityEngine.GameObject ScrollMenuOptionFloor;
    public UnityEngine.GameObject ScrollMenuOptionReward;
    public UnityEngine.GameObject ScrollMenuOptionHelper;
    public UnityEngine.GameObject ScrollMenuOptionBuyDiamond;
    public UnityEngine.GameObject ScrollMenuOptionAccountInfo;

    public UnityEngine.GameObject GridPrefab;
    public UnityEngine.GameObject GridViewGalleryItem;
    public UnityEngine.GameObject GridViewDataCardIcon;

    public UnityEngine.GameObject ListPrefab;

    public UnityEngine.GameObject SingleButton;

    //Popup
    public UnityEngine.GameObject Name_Prefab_Dialog;
    public UnityEngine.GameObject ScrollMessage_Small;
    public UnityEngine.GameObject ScrollMessage_Big;
    public UnityEngine.GameObject SettingDialog;

    //AVG
    public UnityEngine.GameObject Arrow;
    public UnityEngine.GameObject Owl;
    public UnityEngine.GameObject Finger;
    public UnityEngine.GameObject BottomGradient;
    public UnityEngine.GameObject StoryIconBorder;
    public UnityEngine.GameObject GameplayMonsterIcon;

    //LeaderBoard
    public UnityEngine.GameObject Icon;
    public UnityEngine.GameObject LeaderBoardItem;
    public UnityEngine.GameObject LeaderBoardInBoxItem;

    public UnityEngine.GameObject NewCardIcon;
    public UnityEngine.GameObject tapSprite;
}
