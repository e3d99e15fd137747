using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static tutorial state: one step index shared by every screen, moved forward or back by counts.
/// </summary>
public class TutorialController
{
	public enum Step
	{
		PHASE1_SELECT_TOWER,
		PHASE1_PLAY_CONFIRM,
		PHASE1_GAMEPLAY,
		PHASE1_PLAY_RESULT,
		
		PHASE2_STORY,
		PHASE2_REGISTER,
		PHASE2_SELECT_TOWER,
		PHASE2_SELECT_STAGE,
		PHASE2_SELECT_FLOOR,
		PHASE2_SELECT_HELPER,
		PHASE2_CONFIRM_HELPER,
		PHASE2_PLAY_CONFIRM,
		PHASE2_GAMEPLAY,
		PHASE2_PLAY_RESULT,
		PHASE2_PLAY_FRIEND_POINT,
		
		PHASE3_SELECT_INVENTORY,
		PHASE3_INVENTORY,
		PHASE3_SELECT_BASE_MONSTER,
		PHASE3_UPGRADE_MULTI_BUTTON,
		PHASE3_UPGRADE_SELECTION_MULTI,
		PHASE3_CONFIRM_ADD_MULTI_MONSTER,
		PHASE3_UPGRADE_AFTER_SELECTION,
		PHASE3_UPGRADE_BEFORE_SERVER,
		
		PHASE3_UPGRADE_RESULT,
		PHASE3_UPGRADE_AFTER_RESULT,
		
		PHASE3_EVOLVE,
		PHASE3_EVOLVE_BEFORE_SERVER,
		PHASE3_INVENTORY_AFTER_ANIM,
		
		PHASE4_SELECT_SHOP,
		PHASE4_SHOP,
		PHASE4_LUCKYDRAW_MENU,
		PHASE4_BEFORE_SERVER,
		PHASE4_LUCKYDRAW_MENU_AFTER_ANIM,
		
		PHASE4_1_SELECT_HELPER,
		PHASE4_1_SELECT_HELPER_BOX,
		PHASE4_1_CHOOSE_HELPER,
		PHASE4_1_CONFIRM_HELPER,
		
		PHASE4_1_SELECT_WORLDMAP,

		PHASE5_SELECT_BOX,
		PHASE5_SELECT_REWARD_TAB,
		PHASE5_REWARD,

		PHASE5_SELECT_WORLDMAP,

		PHASE6_SELECT_TOWER,
		PHASE6_SELECT_STAGE,
		PHASE6_SELECT_FLOOR,
		PHASE6_SELECT_HELPER,
		PHASE6_CONFIRM_HELPER,
		PHASE6_CONFIRM_FLOOR,
		PHASE6_GAMEPLAY,
		PHASE6_PLAY_RESULT,
		PHASE6_WORLDMAP_ANNOUNCEMENT,
		PHASE6_END,

		PHASE_SPECIAL_BOSS1,
		PHASE_SPECIAL_BOSS2,
		PHASE_SPECIAL_BOSS3,
		PHASE_SPECIAL_BOSS4,
		PHASE_SPECIAL_BOSS5,
		PHASE_SPECIAL_BOSS6,
		PHASE_SPECIAL_BOSS7,
		PHASE_SPECIAL_BOSS8,
		PHASE_SPECIAL_BOSS9,
		PHASE_SPECIAL_BOSS10,
		PHASE_SPECIAL_BOSS11,
		PHASE_SPECIAL_BOSS12,
		PHASE_SPECIAL_BOSS13,
		PHASE_SPECIAL_BOSS14,
		PHASE_SPECIAL_BOSS15,
		PHASE_SPECIAL_BOSS16,
		PHASE_SPECIAL_BOSS17,
		PHASE_SPECIAL_BOSS18,
		PHASE_SPECIAL_BOSS19,
		PHASE_SPECIAL_BOSS20,
		PHASE_SPECIAL_BOSS21,
		PHASE_SPECIAL_BOSS22,
		PHASE_SPECIAL_BOSS23,
		PHASE_SPECIAL_BOSS24,
		PHASE_SPECIAL_BOSS25,
		PHASE_SPECIAL_BOSS26,
		PHASE_SPECIAL_BOSS27,
		PHASE_SPECIAL_BOSS28,
		PHASE_SPECIAL_BOSS29,
		PHASE_SPECIAL_BOSS30,
		PHASE_SPECIAL_BOSS31,
		PHASE_SPECIAL_BOSS32,
		PHASE_SPECIAL_BOSS33,
		PHASE_SPECIAL_BOSS34,
		PHASE_SPECIAL_BOSS35,
		PHASE_SPECIAL_BOSS36,
		PHASE_SPECIAL_BOSS37,
		PHASE_SPECIAL_BOSS38,

		PHASE_OVER
	}

	/// <summary>
	/// Static, so it survives scene changes until reset elsewhere.
	/// </summary>
	public static bool isShownAnnouncement = false;

	/// <summary>
	/// Set while a tutorial step holds the battle paused: lightening the board then leaves it
	/// paused.
	/// </summary>
	public static bool PauseEnabled;

	private static bool _tutorialMode;
	private static int _currentStepIndex = PlayerPrefs.GetInt(STEP_KEY);
	public static List<Step> steps;

	/// <summary>
	/// Where the step reached is kept on the device.
	/// </summary>
	const string STEP_KEY = "tutorialStep";

	/// <summary>
	/// The view each step is done on in this build. A step with an object there (in _targets) is a
	/// tap on it; a step with none is the end of a part that is no tap (the floor entered, the
	/// battle won, its reward left, which ends the story told over the floor too, a server's
	/// answer), reached as its view is entered. A step in neither table, which no screen of this build has (the register, the
	/// friend points, the announcement, the end and the special bosses), moves on by itself.
	/// </summary>
	static readonly Dictionary<Step, ViewIndex> _views = new Dictionary<Step, ViewIndex> {
		{ Step.PHASE1_SELECT_TOWER, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE1_PLAY_CONFIRM, ViewIndex.INVENTORY_HELPERSELECTION },
		{ Step.PHASE1_GAMEPLAY, ViewIndex.OVERLAY_GAMEPLAY_REWARDS },
		{ Step.PHASE1_PLAY_RESULT, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE2_STORY, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE2_SELECT_TOWER, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE2_SELECT_STAGE, ViewIndex.WORLDMAP_STAGE },
		{ Step.PHASE2_SELECT_FLOOR, ViewIndex.WORLDMAP_FLOOR },
		{ Step.PHASE2_SELECT_HELPER, ViewIndex.INVENTORY_HELPERSELECTION },
		{ Step.PHASE2_CONFIRM_HELPER, ViewIndex.POPEYE_INDEX },
		{ Step.PHASE2_PLAY_CONFIRM, ViewIndex.POPEYE_INDEX },
		{ Step.PHASE2_GAMEPLAY, ViewIndex.OVERLAY_GAMEPLAY_REWARDS },
		{ Step.PHASE2_PLAY_RESULT, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE3_SELECT_INVENTORY, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE3_INVENTORY, ViewIndex.INVENTORY_TAB_LIST },
		{ Step.PHASE3_SELECT_BASE_MONSTER, ViewIndex.INVENTORY_TAB_LIST },
		{ Step.PHASE3_UPGRADE_MULTI_BUTTON, ViewIndex.INVENTORY_UPGRADE },
		{ Step.PHASE3_UPGRADE_SELECTION_MULTI, ViewIndex.INVENTORY_UPGRADE_SELECTION_MULTI_VIEW },
		{ Step.PHASE3_CONFIRM_ADD_MULTI_MONSTER, ViewIndex.INVENTORY_UPGRADE_SELECTION_MULTI_VIEW },
		{ Step.PHASE3_UPGRADE_AFTER_SELECTION, ViewIndex.INVENTORY_UPGRADE },
		{ Step.PHASE3_UPGRADE_BEFORE_SERVER, ViewIndex.INVENTORY_UPGRADE_ANIM },
		{ Step.PHASE3_UPGRADE_RESULT, ViewIndex.INVENTORY_UPGRADE_ANIM },
		{ Step.PHASE3_UPGRADE_AFTER_RESULT, ViewIndex.INVENTORY_UPGRADE_RESULT },
		{ Step.PHASE3_EVOLVE, ViewIndex.INVENTORY_EVOLVE },
		{ Step.PHASE3_EVOLVE_BEFORE_SERVER, ViewIndex.INVENTORY_EVOLVE_ANIM },
		{ Step.PHASE3_INVENTORY_AFTER_ANIM, ViewIndex.INVENTORY_TAB_LIST },
		{ Step.PHASE4_SELECT_SHOP, ViewIndex.INVENTORY_TAB_LIST },
		{ Step.PHASE4_SHOP, ViewIndex.SHOP_MENU },
		{ Step.PHASE4_LUCKYDRAW_MENU, ViewIndex.SHOP_GACHA_MENU },
		{ Step.PHASE4_BEFORE_SERVER, ViewIndex.SHOP_DRAWCARDS_RESULT },
		{ Step.PHASE4_LUCKYDRAW_MENU_AFTER_ANIM, ViewIndex.SHOP_DRAWCARDS_RESULT },
		{ Step.PHASE4_1_SELECT_HELPER, ViewIndex.SHOP_GACHA_MENU },
		{ Step.PHASE4_1_SELECT_HELPER_BOX, ViewIndex.TEAM_SELECTION_MULTI },
		{ Step.PHASE4_1_CHOOSE_HELPER, ViewIndex.TEAM_SELECTION_MULTI },
		{ Step.PHASE4_1_CONFIRM_HELPER, ViewIndex.TEAM_SELECTION_MULTI },
		{ Step.PHASE4_1_SELECT_WORLDMAP, ViewIndex.TEAM_SELECTION_MULTI },
		{ Step.PHASE5_SELECT_BOX, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE5_SELECT_REWARD_TAB, ViewIndex.SOCIAL_MENU },
		{ Step.PHASE5_REWARD, ViewIndex.SOCIAL_REWARD },
		{ Step.PHASE5_SELECT_WORLDMAP, ViewIndex.SOCIAL_REWARD },
		{ Step.PHASE6_SELECT_TOWER, ViewIndex.WORLDMAP_WORLD_MAP },
		{ Step.PHASE6_SELECT_STAGE, ViewIndex.WORLDMAP_STAGE },
		{ Step.PHASE6_SELECT_FLOOR, ViewIndex.WORLDMAP_FLOOR },
		{ Step.PHASE6_SELECT_HELPER, ViewIndex.INVENTORY_HELPERSELECTION },
		{ Step.PHASE6_CONFIRM_HELPER, ViewIndex.POPEYE_INDEX },
		{ Step.PHASE6_CONFIRM_FLOOR, ViewIndex.POPEYE_INDEX },
		{ Step.PHASE6_GAMEPLAY, ViewIndex.OVERLAY_GAMEPLAY_REWARDS },
		{ Step.PHASE6_PLAY_RESULT, ViewIndex.WORLDMAP_WORLD_MAP },
	};

	/// <summary>
	/// The object on screen that a step asks the player to tap, by its name: the tower is the
	/// world's first zone (WATER), where the tutorial's floors are; the stage, floor and helper the
	/// first rows; the card upgraded the box's second (the first is fed to it, the Aqua Pup then
	/// evolves with the other Ember Seed, whose options the box shows after the animation: exit
	/// closes them); the draw the diamond draw; the helpers the team's, the card drawn put in the
	/// first team; the reward the first; the others are footer buttons.
	/// </summary>
	static readonly Dictionary<Step, string> _targets = new Dictionary<Step, string> {
		{ Step.PHASE1_SELECT_TOWER, "WATER" },
		{ Step.PHASE1_PLAY_CONFIRM, "ListView[Item 0]" },
		{ Step.PHASE2_SELECT_TOWER, "WATER" },
		{ Step.PHASE2_SELECT_STAGE, "ListView[Item 0]" },
		{ Step.PHASE2_SELECT_FLOOR, "ListView[Item 0]" },
		{ Step.PHASE2_SELECT_HELPER, "ListView[Item 0]" },
		{ Step.PHASE3_SELECT_INVENTORY, "inventoryBtn" },
		{ Step.PHASE3_INVENTORY, "ListView[Item 1]" },
		{ Step.PHASE3_SELECT_BASE_MONSTER, "Upgrade" },
		{ Step.PHASE3_UPGRADE_MULTI_BUTTON, "slot1" },
		{ Step.PHASE3_UPGRADE_SELECTION_MULTI, "ListView[Item 0]" },
		{ Step.PHASE3_CONFIRM_ADD_MULTI_MONSTER, "menuBtn_R" },
		{ Step.PHASE3_UPGRADE_AFTER_SELECTION, "menuBtn_R" },
		{ Step.PHASE3_UPGRADE_RESULT, "clickDection_Btn" },
		{ Step.PHASE3_UPGRADE_AFTER_RESULT, "wholeScreen" },
		{ Step.PHASE3_EVOLVE, "button01" },
		{ Step.PHASE3_INVENTORY_AFTER_ANIM, "exit" },
		{ Step.PHASE4_SELECT_SHOP, "shopBtn" },
		{ Step.PHASE4_SHOP, "ListView[Item 4]" },
		{ Step.PHASE4_LUCKYDRAW_MENU, "ListView[Item 0]" },
		{ Step.PHASE4_LUCKYDRAW_MENU_AFTER_ANIM, "touchDectection" },
		{ Step.PHASE4_1_SELECT_HELPER, "teamBtn" },
		{ Step.PHASE4_1_SELECT_HELPER_BOX, "team_1" },
		{ Step.PHASE4_1_CHOOSE_HELPER, "ListView[Item 2]" },
		{ Step.PHASE4_1_CONFIRM_HELPER, "menuBtn_R" },
		{ Step.PHASE4_1_SELECT_WORLDMAP, "worldMapBtn" },
		{ Step.PHASE5_SELECT_BOX, "socialBtn" },
		{ Step.PHASE5_SELECT_REWARD_TAB, "ListView[Item 3]" },
		{ Step.PHASE5_REWARD, "ListView[Item 0]" },
		{ Step.PHASE5_SELECT_WORLDMAP, "worldMapBtn" },
		{ Step.PHASE6_SELECT_TOWER, "WATER" },
		{ Step.PHASE6_SELECT_STAGE, "ListView[Item 0]" },
		{ Step.PHASE6_SELECT_FLOOR, "ListView[Item 0]" },
		{ Step.PHASE6_SELECT_HELPER, "ListView[Item 0]" },
	};

	public static bool tutorialMode {
		get { return _tutorialMode; }
	}

	public static Step currentStep {
		get { return (Step)_currentStepIndex; }
	}

	/// <summary>
	/// The view the current step is done on; None when this build has none for it.
	/// </summary>
	public static ViewIndex currentView {
		get {
			ViewIndex view;
			return _views.TryGetValue(currentStep, out view) ? view : ViewIndex.None;
		}
	}

	/// <summary>
	/// The name of the object the current step asks the player to tap; null when it names none.
	/// </summary>
	public static string currentTarget {
		get {
			string target;
			return _targets.TryGetValue(currentStep, out target) ? target : null;
		}
	}

	/// <summary>
	/// Only switches tutorial mode on; the step index is left as it was, so calling this again does
	/// not restart the steps.
	/// </summary>
	public static void Init()
	{
		_tutorialMode  = true;
	}


	/// <summary>
	/// The step reached. Every Continue and StepBack variant pushes the new index through this
	/// setter after changing it: the step is kept on the device, and once the steps are over the
	/// tutorial mode is off and the owl leaves.
	/// </summary>
	public static int currentStepIndex 
	{
		get
		{
			return _currentStepIndex;
		}
		set
		{
			PlayerPrefs.SetInt(STEP_KEY, value);
			PlayerPrefs.Save();
			if (_tutorialMode && value >= (int)Step.PHASE_OVER)
			{
				_tutorialMode = false;
				Owl owl = Object.FindObjectOfType<Owl>();
				if (owl != null)
					Object.Destroy(owl.gameObject);
			}
		}
	}

	public static void Continue ()
	{
		// No upper bound: the index can run past PHASE_OVER, so callers must stop advancing at the
		// end.
		_currentStepIndex++ ;
		// A step no screen of this build has moves on by itself.
		while (_currentStepIndex < (int)Step.PHASE_OVER && currentView == ViewIndex.None)
			_currentStepIndex++ ;
		TutorialController.currentStepIndex = _currentStepIndex;
	}

	public static void StepBack ()
	{
		// No lower bound: stepping back from 0 gives a negative index.
		_currentStepIndex-- ;

		TutorialController.currentStepIndex = _currentStepIndex;
	}

	/// <summary>
	/// Moves several steps at once, e.g. index 3 plus 2 lands on 5 (PHASE1_PLAY_CONFIRM to
	/// PHASE2_STORY would be 1 plus 3).
	/// </summary>
	public static void Continue (int stepCount)
	{
		_currentStepIndex += stepCount ;
		TutorialController.currentStepIndex = _currentStepIndex;
	}

	/// <summary>
	/// Same as StepBack but by a count; the result is not clamped either.
	/// </summary>
	public static void StepBack (int stepCount)
	{
		_currentStepIndex -= stepCount ;
		TutorialController.currentStepIndex = _currentStepIndex;
	}
}
