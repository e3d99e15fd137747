using System.Collections;
using System.Collections.Generic;
using System;

public delegate ActiveSkill ActiveSkillDelegate();
/// <summary>
/// A field left at its default holds destroyGO, the zero member.
/// </summary>
public enum AniEndAction
{
    destroyGO,
    destroyScript,
    disableGO,
    disableScript,
    disableR,
    doNothing,
    deleteObject
}
public enum AnimateType
{
    Translate, Scale, Rotation
}
public delegate bool BoolDelegate();
public delegate bool BoolDelegateT(UnityEngine.Transform t);
public enum CurveMode
{
    vertical, linear, normalCurve, smoothDampY, pulse, once
}
/// <summary>
/// This is a struct, so items read from a list or array are copies and changes must be written
/// back.
/// </summary>
public struct DialogBuilderButton
{
    public string label;

    public Action action;

    public bool isLighten;

    public bool shouldHide;

    public float CD;

    public bool isCounting;

    public int counter;

    public bool isBlocked;

    public bool isOneShot;

    public string alternativeButtonName;

    public DialogBuilderButton(string label, Action action, bool isLighten, bool shouldHide, float CD, bool isCounting, int counter, string alternativeButtonName, bool isBlocked, bool isOneShot)
    {
        this.label = label; this.action = action; this.isLighten = isLighten; this.shouldHide = shouldHide; this.CD = CD;
        this.isCounting = isCounting; this.counter = counter; this.alternativeButtonName = alternativeButtonName; this.isBlocked = isBlocked; this.isOneShot = isOneShot;
    }
}
public enum DialogType
{
    NORMAL,

    OWL,

    AVG,

    STORY
}
public enum DisplaySize
{
    /// <summary>
    /// Values are explicit and start at 1, so default(DisplaySize) names no size. size1030 and
    /// size3035 come last, so value order does not follow the names.
    /// </summary>
    size1010 = 1,
    size1020 = 2,
    size1515 = 3,
    size1520 = 4,
    size1525 = 5,
    size1530 = 6,
    size2020 = 7,
    size2025 = 8,
    size2030 = 9,
    size2040 = 10,
    size2520 = 11,
    size2525 = 12,
    size2530 = 13,
    size2540 = 14,
    size3030 = 15,
    size3535 = 16,
    size3040 = 17,
    size4040 = 18,
    size4545 = 19,
    size5040 = 20,
    size6040 = 21,
    size1030 = 22,
    size3035 = 23,
}
public class Enemy : Monster
{
    public int level;

    public Enemy child;

    public Loot lootItem;

    public Characteristic characteristic;

    /// <summary>
    /// Its traits as the floor gives them: each trait's kind, then its values (EnemyInstance reads
    /// them).
    /// </summary>
    public int[] traits;

    public bool steadyAttackDuration;

    private int _overrideHP;

    private int _overrideAttack;

    private int _overrideDefense;

    private int _overrideAttackDuration;

    /// <summary>
    /// An enemy of a wave: its monster's data as the server sends it.
    /// </summary>
    public Enemy(GameJSON.Monster monsterData) : base(monsterData)
    {
    }

    public int race
    {
        get { return (int)type; }
    }

    public enum Characteristic
    {
        /// <summary>
        /// None is 0, so it is the default for a new Enemy.
        /// </summary>
        None,

        OnlyLv2CanDamage,

        AllDamage1ExceptRecover,

        CanDamageWithOppositeElementOnly,

        CannotDamageIfHasChild,

        MustKillTogether,

        /// <summary>
        /// The other attributes, each by its class (EnemyAttribute.initEnemyAttribute makes them).
        /// </summary>
        CanDamageWithOppositeElementOnlyV2,

        DamageWithFixedCombo,

        DamageWithFixedComboV2,

        IncreaseAttackWhenLowHP,

        MultiAttack,

        Poison,

        Retribute
    }
}
public delegate EnemyAttribute EnemyAttributeDelegate();
public delegate void EnemyTraitDelegate(EnemyTrait newTrait, int[] saveArray, ref int saveArrayCounter);
public delegate float FloatDelegateFloat(float a);
public delegate FloorAttribute FloorAttributeDelegate(int arg);
public enum GUIDepthLayer
{
    /// <summary>
    /// Unlisted members count up from the last explicit one: background2 -13, monsterFace -12,
    /// nonBatched -9, playerFace -7, then on to scaledTextLayer 0, puzzleGemBottom 1 and puzzleGem
    /// 2. Inserting a member shifts every implicit value after it.
    /// </summary>
    droppedCard = -14,

    background2,

    monsterFace,

    monsterFaceEffect = -10,

    nonBatched,

    worldAreaMask = -8,
    playerFace,
    playerFaceEffect1,
    playerFaceEffect2,
    playerFaceEffect3, // Fire/Bullet
    background,

    // Above puzzle gem
    logonTarget,
    textLayer,
    scaledTextLayer,

    // Puzzle Gem
    puzzleGemBottom,
    puzzleGem,
    /// <summary>
    /// puzzleGem + 9 is 11, the same value as inactiveMask (puzzleGemBottom + 10).
    /// </summary>
    fakePuzzleGem = puzzleGem + 9,
    /// <summary>
    /// The explicit 3 lies between puzzleGem and currentGem, so listing order is not value order
    /// here. timeBar is 6 and projectile 7.
    /// </summary>
    puzzleGemMask = 3,

    // Above Puzzle gem
    currentGem = 5,
    timeBar,
    projectile,

    dialogBlockControlMask = 10,
    inactiveMask = puzzleGemBottom + 10,
    /// <summary>
    /// tutorialPic and onScreenKeyBoard share 10 with dialogBlockControlMask. A switch cannot list
    /// them as separate cases, and ToString may return any of the three names.
    /// </summary>
    tutorialPic = dialogBlockControlMask,
    onScreenKeyBoard = dialogBlockControlMask,
    dialogBoxLayer = 27,
    blackBorder = 12
}
public delegate System.Collections.IEnumerator IEnumeratorDelegate();
/// <summary>
/// Interface_ manager.
/// </summary>
/// 管理目標物件的範本
public interface IManager
{
    void Init();
    void MUpdate(float deltaTime);
    void SaveAllToDisk();
    void LoadAllFromDisk();
    MainController.Flag GetFlag();
    Type ClassType();
}
//SetAnchor(屬性);那個就是對齊方式，敘述如下
//    1.UpperLeft 靠上靠左
//UpperCenter 靠上水平置中
//    UpperRight 靠上靠右
//        2.MiddleLeft 垂直置中靠左
//MiddleCenter 垂直水平置中
//MiddleRight 垂直置中靠右
//3.LowerLeft 靠下靠左
//LowerCenter 靠下水平置中
//LowerRight 靠下靠右
//而使用時候，是「圖片->元件」一個一個往上掛，所以掛「圖片物件」在元件上面時，才有調整的依據
public enum IconAnchor
{
    /// <summary>
    /// Row-major 3 × 3: value / 3 gives the row (upper, middle, lower) and value % 3 the column.
    /// </summary>
    UpperLeft,
    UpperCenter,
    UpperRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    LowerLeft,
    LowerCenter,
    LowerRight
}
/// <summary>
/// Icon tagging Index.
/// <remarks>圖標標記索引</remarks>
/// </summary>
public enum IconIndex
{
    /// <summary>
    /// NONE is 0, so each ICONnnn has the value nnn, e.g. ICON150 is 150. Inserting a member
    /// renumbers all that follow.
    /// </summary>
    NONE,
    ICON001,//血
    ICON002,//劍
    ICON003,//symbol - 星星
    ICON004,//symbol - 心（紅）
    ICON005,//symbol - 心（粉紅）
    ICON006,//symbol - 驚嘆號
    ICON007,//symbol - 問號
    ICON008,//symbol - 愛心右上
    ICON009,//symbol - 愛心右上
    ICON010,//symbol - 愛心右上
    ICON011,//symbol - 愛心右上
    ICON012,//symbol - 愛心右上
    ICON013,//symbol - 愛心右上
    ICON014,//symbol - 愛心右上
    ICON015,//symbol - 愛心右上
    ICON016,//symbol - 愛心右上
    ICON017,//symbol - 愛心右上
    ICON018,//symbol - 愛心右上
    ICON019,//symbol - 驚嘆號
    ICON020,//symbol - 問號
    ICON021,//symbol - 鹿角
    ICON022,//symbol - 禁止進入
    ICON023,//symbol - 愛心右上半
    ICON024,//星星
    ICON025,//星星 十字
    ICON026,//星星 打圈
    ICON027,//愛心 打圈
    ICON028,//驚嘆號 打圈
    ICON029,//驚嘆號 黑正三角
    ICON030,//問號 打圈
    ICON031,//魔法球
    ICON032,//魔法陣
    ICON033,//聖杯怪
    ICON034,//骷髏怪
    ICON035,//心 - 血量
    ICON036,//元素 - 水
    ICON037,//元素 - 風
    ICON038,//元素 - 地
    ICON039,//元素 - 火
    ICON040,//元素 - 暗
    ICON041,//元素 - 光
    ICON042,//劍 - 攻擊
    ICON043,//符文 - 防禦
    ICON044,//珠子 - 回復
    ICON045,//愛心 - 心
    ICON046,//防毒面具
    ICON047,//劍盾
    ICON048,//三叉戟
    ICON049,//棍
    ICON050,//權杖
    ICON051,//杯子
    ICON052,//星星
    ICON053,//石化
    ICON054,//眼珠
    ICON055,//測量
    ICON056,//疑問
    ICON057,
    ICON058,
    ICON059,
    ICON060,
    ICON061,
    ICON062,
    ICON063,
    ICON064,
    ICON065,
    ICON066,
    ICON067,
    ICON068,
    ICON069,
    ICON070,
    ICON071,
    ICON072,
    ICON073,
    ICON074,
    ICON075,
    ICON076,
    ICON077,
    ICON078,
    ICON079,
    ICON080,
    ICON081,
    ICON082,
    ICON083,
    ICON084,
    ICON085,
    ICON086,
    ICON087,
    ICON088,
    ICON089,
    ICON090,
    ICON091,
    ICON092,
    ICON093,
    ICON094,
    ICON095,
    ICON096,
    ICON097,
    ICON098,
    ICON099,
    ICON100,//封禁圖標_安全出口
    ICON101,//玩家最愛 - 薩拉伊甸迪亞
    ICON102,
    ICON103,
    ICON104,
    ICON105,
    ICON106,
    ICON107,
    ICON108,
    ICON109,
    ICON110,
    ICON111,
    ICON112,
    ICON113,
    ICON114,
    ICON115,
    ICON116,
    ICON117,
    ICON118,
    ICON119,
    ICON120,
    ICON121,
    ICON122,
    ICON123,
    ICON124,
    ICON125,
    ICON126,
    ICON127,
    ICON128,
    ICON129,
    ICON130,
    ICON131,
    ICON132,
    ICON133,
    ICON134,
    ICON135,
    ICON136,
    ICON137,
    ICON138,
    ICON139,
    ICON140,
    ICON141,
    ICON142,
    ICON143,
    ICON144,
    ICON145,
    ICON146,
    ICON147,
    ICON148,
    ICON149,
    ICON150
}
/// <summary>
/// Icon preset scale type.
/// <remarks>圖標預設比例類型</remarks>
/// </summary>
public enum IconPresetScaleType
{
    GAMEPLAY_UI_CORNER,
    GAMEPLAY_PLAYER_STATUS,
    GAMEPLAY_ENEMY_STATUS,
    GAMEPLAY_ENEMY_SKILL,
    GAMEPLAY_ATTACK_HINT,
    GAMEPLAY_BOSSDESCRIPION
}
public delegate bool IntDelegate();
public delegate bool IntDelegateT(UnityEngine.Transform t);
/// <summary>
/// A sub view that a dialog lays out in a line; a component on the sub view's object.
/// </summary>
public class LinearSubView : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject go;

    public Action action;

    public bool isPreSelected;

    public bool isCenter;

    public bool isBlocked;

    public Action blockAction;

    public Button button;

    public void SetTouchHighlight(bool highlight) { isPreSelected = highlight; }

    public void Block(Action onBlocked) { isBlocked = true; blockAction = onBlocked; }
}
public delegate void OnWaveClearEvent();
public delegate PartySkill PartySkillDelegate();
public delegate PassiveSkill2 PassiveSkillDelegate();
//Quest Type
public enum QuestType
{
    /// <summary>
    /// REWARD is 1, MISSION 2 and PROMOTION 3.
    /// </summary>
    NONE = 0,
    REWARD,//活動獎勵
    MISSION,//狀態任務
    PROMOTION,//自由任務
}
/// <summary>
/// Reward display type.
/// </summary>
public enum RewardDisplayType
{
    BASIC,
    DIAMOND_REWARD
}
public enum SortCardsFor
{
    NONE,
    INVENTORY,
    SET_TEAM,
    SET_HELPER,
    SELL,
    LEVEL_UP,
    GALLERY
}
public enum SortType
{
    /// <summary>
    /// The unlisted members run 0 to 21 in order; NONE is set apart at 99.
    /// </summary>
    IN_USED, NEW_GET, ATTRIBUTE, ATTACK, HP, RECOVER, PLUS, FAVOUR, RARITY, LEVEL, LAST_ONLINE, ANONYMOUS, MONSTERID, CARDID, CANUPGRADE, CANEVOLVE, SELL_COIN, MERGE_EXP, USED_TIME, RACE, RECOMMAND_MERGE, ID, NONE = 99,
    // The friends' ranking's sorts: by the floor reached, the rounds taken, the attack.
    SortType_None = NONE, SortType_SortByFloor = 100, SortType_SortByRound, SortType_SortByAtk
}
/// <summary>
/// Denotes a method is a Status delegate
/// </summary>
/// <returns>Status based on the situation</returns>
public delegate Status StatusDelegate(int[] saveArray, ref int saveArrayCounter);
public delegate string StringDelegateFloat(float inVal);
public enum TapjoyDisplayAdSize
{
    /// <summary>
    /// The Description text holds the size as width x height, and reading it takes reflection.
    /// </summary>
    [System.ComponentModel.Description("320x50")]
    SIZE_320X50,
    [System.ComponentModel.Description("640x100")]
    SIZE_640X100,
    [System.ComponentModel.Description("768x90")]
    SIZE_768X90
} ;
    public enum TapjoyViewType
    {
        OFFERWALL,
        FULL_SCREEN_AD,
        DAILY_REWARD_AD,
        VIDEO_AD
    } ;
/// <summary>
/// Each group starts at an explicit base, and unlisted members count up from it: WORLDMAP_STAGE is
/// 10002, SHOP_GACHA_MENU 50010 and SOCIAL_CHAT 130006. Inserting a member shifts the rest of its
/// group up to the next explicit value.
/// </summary>
public enum ViewIndex
{
    //Landing
    LANDING_START = 5001,
    //Maincity
    WORLDMAP_WORLD_MAP = 10001,
    WORLDMAP_STAGE,
    WORLDMAP_FLOOR,
    WORLDMAP_HELPER_SELECTION,
    WORLDMAP_PLAY_CONFIRM,
    WORLDMAP_GAME_PLAY,
    WORLDMAP_GAME_PLAY_RESULT,
    WORLDMAP_STORYLIST,
    //Preferences
    PREFERENCES_MAINMENU = 30001,
    PREFERENCES_SETTING,
    PREFERENCES_GALLERY,
    PREFERENCES_CHANGE_NAME,
    PREFERENCES_GAME_MANUAL,
    PREFERENCES_CREDITS,
    PREFERENCES_PRIVACY_POLICY,
    PREFERENCES_GAME_MANUAL_CONTENT,
    PREFERENCES_GAME_MANUAL_SUB,
    PREFERENCES_GAMECENTER,
    //改成社交綁定
    PREFERENCES_SOCIAL_BINDING,
    PREFERENCES_CONTACT,
    PREFERENCES_CONTACT_CONTENT,
    PREFERENCES_EMAIL_BINDING,
    //Shop
    SHOP_MENU = 50000,
    SHOP_EXTEND_MENU = 50009,
    SHOP_GACHA_MENU,
    SHOP_DIAMOND_MENU,
    SHOP_DRAWCARDS_RESULT,//這推在這以後的號碼可以選自己喜歡的，不受排序影響，看起來舒服就好

    //DrawCard
    DRAWCARD_FRIEND_DRAW = 160001,
    //Inventory
    INVENTORY_TAB_LIST = 100001,
    INVENTORY_UPGRADE = 100003,
    INVENTORY_UPGRADE_SELECTION_SINGLE_VIEW = 100004,
    INVENTORY_UPGRADE_SELECTION_MULTI_VIEW = 100005,
    INVENTORY_EVOLVE = 100006,
    INVENTORY_HELPERSELECTION = 100007,
    INVENTORY_UPGRADE_ANIM = 100009,
    INVENTORY_EVOLVE_ANIM = 100010,
    INVENTORY_UPGRADE_RESULT = 100011,
    INVENTORY_SELL = 100012,
    //Register
    REGISTER_TYPESELECTION = 110001,
    REGISTER_PARTNERSELECTION,
    REGISTER_NAMEINPUT,
    REGISTER_PARTNERCONFIRM,
    REGISTER_EMAIL,
    //Team
    TEAM_TAB_TEAM = 120001,
    TEAM_SELECTION_SINGLE = 120002,
    TEAM_SELECTION_MULTI = 120004,
    TEAM_SELECTION_LEADER = 120005,
    //Social
    SOCIAL_ID = 130001,
    SOCIAL_FRIENDLIST,
    SOCIAL_FRIENDCONFIRM = 130004,
    SOCIAL_MENU = 130005,
    SOCIAL_CHAT,
    SOCIAL_REWARD = 130008,
    //Empty
    EMPTY_VIEW = 140001,
    ANNOUNCEMENT_VIEW = 140002,
    MESSAGE_VIEW,
    //Overlay
    OVERLAY_CARD_INFO = 150001,
    OVERLAY_CARD_OPTIONS,
    OVERLAY_GAMEPLAY_MAINMENU = 150010,
    OVERLAY_GAMEPLAY_REWARDS,
    OVERLAY_GAMEPLAY_SETTING = 150013,
    OVERLAY_GAMEPLAY_DIAMOND_MENU = 150014,
    OVERLAY_GAMEPLAY_TEAM_INFO = 150015,
    Overlay_Optimize_Result,
    Overlay_Card_Detail_Info_Normal,
    Overlay_Card_Detail_Info_For_Option,
    //General
    GENERAL_BOXFULL = 170001,
    GENERAL_DOWNLOADCONTENT = 170002,
    //Leader Board
    LEADER_BOARD = 180002,
    LEADER_BOARD_INBOX = 180003,
    LEADER_BOARD_PROFILE = 180004,
    //Text Viewer
    TEXT_VIEWER = 190001,
    //Quest
    QUEST_MENU = 200001,
    //社交
    SOCIAL_MENU_TC = 210001,
    SOCIAL_MENU_TC_FRIEND = 210002,
    //Messages shown over the current view
    POPEYE_INDEX = 220001,
    PERSONAL_MESSAGE,
    DAILY_MESSAGE,
    NIGHT_MESSAGE,
    LUCKY_DRAW,
    STAGE_MESSAGE,
    FRIEND_REQUEST,
    REWARD,

    /// <summary>
    /// The view on screen now; switching to it changes nothing.
    /// </summary>
    Current = -1,

    /// <summary>
    /// None is 0 though it is listed last; declaration order is not numeric order.
    /// </summary>
    None = 0
}
public delegate void VoidDelegate();
public delegate void VoidDelegateActiveSkill(ActiveSkill activeSkill);
public delegate void VoidDelegateEIBoolRefFloat(EnemyInstance enemyInstance, ref bool performAttack, ref float a);
public delegate void VoidDelegateEIFI(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType);
public delegate void VoidDelegateEII(EnemyInstance ei, int element);
public delegate void VoidDelegateF(float a);
public delegate void VoidDelegateFF(float a, float b);
public delegate void VoidDelegateGetHurt2(EnemyInstance enemyInstance, float damage, int element);
public delegate void VoidDelegateIntInt(int a, int b);
public delegate void VoidDelegateObj(object obj);
public delegate void VoidDelegateRefBool(ref bool b);
public delegate void VoidDelegateRefFloat(ref float a);
public delegate void VoidDelegateRefFloatBool(ref float a, bool b);
/// <summary>
/// MB0 passes the three ignore flags by ref, so a handler can change them for the caller; MB1
/// passes copies.
/// </summary>
public delegate void VoidDelegateRefFloatMB0(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, ref int ignoreReduceDamage, ref bool ignoreIncreaseDamage, ref bool ignoreSideEffect, bool isTesting); //MB for marcro
public delegate void VoidDelegateRefFloatMB1(ref float damage, EnemyInstance enemyInstance, int element, bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting);
public delegate void VoidDelegateRefFloatPI(ref float a, PlayerMonsterInstance playerMonsterInstance);
public delegate void VoidDelegateRefFloatS(PlayerMonsterInstance attacker, ref float damage, int elemet, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType);
public delegate void VoidDelegateRefFloatS1(PlayerMonsterInstance attacker, float oriDamage, ref float damage, int elemet, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType);
public delegate void VoidDelegateRefFloatSS(PlayerMonsterInstance attacker, ref float damage, ref float oDamage, int elemet, EnemyInstance enemyInstance, bool isTesting, int attackType);
public delegate void VoidDelegateRefInt(ref int a);
public delegate void VoidDelegateT();
