/*
 * Holds what ViewController needs for each ViewIndex: the prefab path it loads under
 * Resources/Views/Prefabs, whether the index falls in the town-block range, the local z of its
 * layer, and whether it names no view at all. FilePath reads a fixed table and falls back to the
 * enum name for any index the table lacks. Several indices share Empty/Empty_View, so they load
 * the same prefab. viewBelongToTownBLock compares enum values, so its result follows the order in
 * which ViewIndex declares its members.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// What ViewController needs to know about each view.
/// </summary>
public static class ViewIndexExtension {
	/// <summary>
	/// The prefab path under Resources/Views/Prefabs of each view: its folder and its class.
	/// </summary>
	static readonly Dictionary<ViewIndex, string> _filePaths = new Dictionary<ViewIndex, string> {
		{ ViewIndex.LANDING_START, "Landing/Landing_TouchScreenToStartView" },
		{ ViewIndex.WORLDMAP_WORLD_MAP, "WorldMap/WorldMap_WorldMap_View" },
		{ ViewIndex.PREFERENCES_MAINMENU, "Preferences/Preferences_MainMenu_View" },
		{ ViewIndex.WORLDMAP_STAGE, "WorldMap/WorldMap_Stage_View" },
		{ ViewIndex.WORLDMAP_FLOOR, "WorldMap/WorldMap_Floor_View" },
		{ ViewIndex.PREFERENCES_GALLERY, "Preferences/Preferences_Gallery_View" },
		{ ViewIndex.PREFERENCES_CHANGE_NAME, "Preferences/Preferences_ChangeName_View" },
		{ ViewIndex.PREFERENCES_GAME_MANUAL, "Preferences/Preferences_GameManual_View" },
		{ ViewIndex.PREFERENCES_CREDITS, "Preferences/Preferences_Credits_View" },
		{ ViewIndex.PREFERENCES_GAME_MANUAL_CONTENT, "Preferences/Preferences_GameManualContent_View" },
		{ ViewIndex.PREFERENCES_GAME_MANUAL_SUB, "Preferences/Preferences_GameManual_Sub_View" },
		{ ViewIndex.PREFERENCES_GAMECENTER, "Preferences/Preferences_GameCenter_View" },
		{ ViewIndex.PREFERENCES_CONTACT, "Preferences/Preferences_Contact_View" },
		{ ViewIndex.PREFERENCES_CONTACT_CONTENT, "Preferences/Preferences_ContactContent_View" },
		{ ViewIndex.PREFERENCES_EMAIL_BINDING, "Preferences/Preferences_EMailBinding_View" },
		{ ViewIndex.SHOP_MENU, "Shop/Shop_Menu_View" },
		{ ViewIndex.SHOP_GACHA_MENU, "Shop/Shop_Gacha_Menu_View" },
		{ ViewIndex.SHOP_DRAWCARDS_RESULT, "Shop/Shop_DrawCardsResult_View" },
		{ ViewIndex.DRAWCARD_FRIEND_DRAW, "DrawCard/DrawCard_FriendDraw_View" },
		{ ViewIndex.INVENTORY_TAB_LIST, "Inventory/Inventory_Inventory_View" },
		{ ViewIndex.INVENTORY_UPGRADE, "Inventory/Inventory_Upgrade_View" },
		{ ViewIndex.INVENTORY_UPGRADE_SELECTION_SINGLE_VIEW, "Inventory/Inventory_Upgrade_Selection_Single_View" },
		{ ViewIndex.INVENTORY_UPGRADE_SELECTION_MULTI_VIEW, "Inventory/Inventory_Upgrade_Selection_Multi_View" },
		{ ViewIndex.INVENTORY_EVOLVE, "Inventory/Inventory_Evolve_View" },
		{ ViewIndex.INVENTORY_HELPERSELECTION, "Inventory/Inventory_HelperSelection_View" },
		{ ViewIndex.INVENTORY_UPGRADE_ANIM, "Inventory/Inventory_Upgrade_ResultV2" },
		{ ViewIndex.INVENTORY_EVOLVE_ANIM, "Inventory/EvolveAnimation_View" },
		{ ViewIndex.INVENTORY_UPGRADE_RESULT, "Inventory/Inventory_Upgrade_Result" },
		{ ViewIndex.INVENTORY_SELL, "Inventory/Inventory_Sell_View" },
		{ ViewIndex.TEAM_SELECTION_SINGLE, "Team/Team_SetSingleTeammate_View" },
		{ ViewIndex.TEAM_SELECTION_MULTI, "Team/Team_SetMultiTeammate_View" },
		{ ViewIndex.SOCIAL_ID, "Social/Social_ID_View" },
		{ ViewIndex.SOCIAL_FRIENDLIST, "Social/Social_FriendList_View" },
		{ ViewIndex.SOCIAL_FRIENDCONFIRM, "Social/Social_FriendConfirm_View" },
		{ ViewIndex.SOCIAL_MENU, "Social/Social_Menu_View" },
		{ ViewIndex.SOCIAL_REWARD, "Social/Social_Reward_View" },
		{ ViewIndex.EMPTY_VIEW, "Empty/Empty_View" },
		{ ViewIndex.POPEYE_INDEX, "Empty/Empty_View" },
		{ ViewIndex.ANNOUNCEMENT_VIEW, "Empty/Announcement_View" },
		{ ViewIndex.MESSAGE_VIEW, "Empty/Message_View" },
		{ ViewIndex.PERSONAL_MESSAGE, "Empty/Empty_View" },
		{ ViewIndex.DAILY_MESSAGE, "Empty/Empty_View" },
		{ ViewIndex.NIGHT_MESSAGE, "Empty/Empty_View" },
		{ ViewIndex.LUCKY_DRAW, "Empty/Empty_View" },
		{ ViewIndex.STAGE_MESSAGE, "Empty/Empty_View" },
		{ ViewIndex.FRIEND_REQUEST, "Empty/Empty_View" },
		{ ViewIndex.REWARD, "Empty/Empty_View" },
		{ ViewIndex.OVERLAY_GAMEPLAY_MAINMENU, "Overlay/Overlay_GamePlay_MainMenu_View" },
		{ ViewIndex.OVERLAY_GAMEPLAY_REWARDS, "Overlay/Overlay_GamePlay_Reward_View" },
		{ ViewIndex.OVERLAY_GAMEPLAY_SETTING, "Overlay/Overlay_GamePlay_Setting_View" },
		{ ViewIndex.OVERLAY_GAMEPLAY_DIAMOND_MENU, "Overlay/Overlay_GamePlay_DiamondMenu_View" },
		{ ViewIndex.OVERLAY_GAMEPLAY_TEAM_INFO, "Overlay/Overlay_GamePlay_TeamInfo_View" },
		{ ViewIndex.GENERAL_BOXFULL, "General/General_BoxFull" },
		{ ViewIndex.GENERAL_DOWNLOADCONTENT, "General/General_DownloadContent_View" },
		{ ViewIndex.LEADER_BOARD, "LeaderBoard/LeaderBoard" },
		{ ViewIndex.LEADER_BOARD_INBOX, "LeaderBoard/LeaderBoardInBox" },
		{ ViewIndex.LEADER_BOARD_PROFILE, "LeaderBoard/View_RankingMonsterProfile" },
	};

	/// <summary>
	/// The view's prefab path under Resources/Views/Prefabs; a view not in the table goes by its name.
	/// </summary>
	public static string FilePath(this ViewIndex vi) {
		// TryGetValue returns false for an index the table lacks, so the lookup never throws and
		// the fallback can take over.
		string path;
		// For example, WORLDMAP_STAGE gives "WorldMap/WorldMap_Stage_View", which ViewController
		// prefixes to load "Views/Prefabs/WorldMap/WorldMap_Stage_View". An index missing from the
		// table gives its own enum name, so its prefab must lie directly under Views/Prefabs under
		// exactly that name, or Resources.Load finds nothing.
		return _filePaths.TryGetValue(vi, out path) ? path : vi.ToString();
	}

	/// <summary>
	/// The views inside the main city's blocks (stage, floor ... story list); the world map
	/// itself is the home (e_PlayerBehavior.HOME), loaded like any view.
	/// </summary>
	public static bool viewBelongToTownBLock(this ViewIndex vi) {
		// This compares underlying enum values, so the block is every index declared after
		// WORLDMAP_WORLD_MAP, up to and including WORLDMAP_STORYLIST. WORLDMAP_WORLD_MAP itself
		// gives false. Inserting or reordering ViewIndex members changes which views count as part
		// of the block.
		return vi > ViewIndex.WORLDMAP_WORLD_MAP && vi <= ViewIndex.WORLDMAP_STORYLIST;
	}

	/// <summary>
	/// The local z of the view's layer; all views share one layer.
	/// </summary>
	public static float viewZValue(this ViewIndex vi) {
		// Every index gives 0, so the argument has no effect and all views sit at the same local
		// depth.
		return 0f;
	}

	/// <summary>
	/// Enumerates every declared ViewIndex, including None and Current, which name no view;
	/// isViewNullAtStart tells them apart.
	/// </summary>
	public static IEnumerable<ViewIndex> allViewIndex {
		// Enum.GetValues returns an untyped Array, and the cast turns it into a typed ViewIndex
		// array that satisfies IEnumerable of ViewIndex.
		get { return (ViewIndex[])Enum.GetValues(typeof(ViewIndex)); }
	}

	/// <summary>
	/// Indices that name no view, so there is no prefab to load at start.
	/// </summary>
	public static bool isViewNullAtStart(ViewIndex vi) {
		// Only these two markers return true. Every other index, including one missing from the
		// file table, counts as a view whose prefab may be loaded.
		return vi == ViewIndex.None || vi == ViewIndex.Current;
	}
}
