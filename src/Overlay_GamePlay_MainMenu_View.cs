/*
 * The in-dungeon pause menu shows the stage, the floor and the assault's battle count. It builds
 * one button per option unless this object is already the stored instance. Resume restarts the
 * dungeon and exits, Team and Settings push overlays, and Quit goes through BackPressed.
 * BackPressed leaves at once after a won battle and logs leaving the floor with true. Otherwise it
 * asks for confirmation, logs leaving with false on yes, and calls ExitToCity by name when the
 * prompt closes. Once the exit finishes, the diamond menu is set up and revealed again.
 */
using UnityEngine;
using I2.Loc;
using System;

public class Overlay_GamePlay_MainMenu_View : View 
{
	/// <summary>
	/// A button's label and the action its tap runs.
	/// </summary>
	public class Option
	{
		public Action action;
		public string title;
		
		public Option(string title, Action action)
		{
			this.title = title;
			this.action = action;
		}
	}
	
	/// <summary>
	/// The menu whose buttons were built last; it lets _SetupOptions skip a second build on the
	/// same object.
	/// </summary>
	private static Overlay_GamePlay_MainMenu_View _instance = null;
	
	public GameObject attributeRestraint_GO;

	public GameObject contentContainer_GO;
	public GameObject cardInfoContainer_GO;
	public GameObject optionsContainer_GO;

	public TextMesh stageName_TM;
	public TextMesh floorName_TM;
	public TextMesh battleName_TM;

	public float cardOptionPadding;

	/// <summary>
	/// The tips the menu pages through: their pictures' names.
	/// </summary>
	public Overlay_GamePlay_MainMenu_TopTips topTips;
	/// <summary>
	/// Handed to topTips in _SetupOptions, replacing the sprite names it had.
	/// </summary>
	private static readonly string[] TIPS = { "tips_01", "tips_02", "tips_03" };

	public override void WillEnter()
	{
		base.WillEnter();
		Tracking.Log.ModelLog.LogMissionStageFloorIn (AppModel.instance.currentArea.areaId, DungeonBattleModel.instance.assault.missionStage.no, DungeonBattleModel.instance.assault.missionFloor.no);
	}
	
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		stageName_TM.text = I2.Loc.ScriptLocalization.STAGE + ":" + DungeonBattleModel.instance.assault.missionStage.no;
		floorName_TM.text = I2.Loc.ScriptLocalization.FLOOR + ":" + DungeonBattleModel.instance.assault.missionFloor.no;
		// The wave line shows battles.Length, the number of battles in the assault.
		battleName_TM.text = I2.Loc.ScriptLocalization.WAVE + ":" + DungeonBattleModel.instance.assault.battles.Length;
		_SetupOptions();
	}

	/// <summary>
	/// Once for the menu: the tips, and the options, a button each, cardOptionPadding apart: back
	/// into the dungeon, the team's info, the settings, and quitting.
	/// </summary>
	private void _SetupOptions()
	{
		// A repeated Setup on the same object returns here, so no duplicate buttons are added.
		if(_instance == this)
			return;
		_instance = this;
		topTips.spritesName = TIPS;
		Option[] options = {
			new Option(ScriptLocalization.RESUME, delegate { DiamondMenu_View.InvokeStartDungeon(null); Exit(); }),
			new Option(ScriptLocalization.TEAM, delegate { ViewController.instance.PushView(ViewIndex.OVERLAY_GAMEPLAY_TEAM_INFO, new View.ViewData(null, DungeonBattleModel.instance.assault)); }),
			new Option(ScriptLocalization.SETTINGS, delegate { ViewController.instance.PushView(ViewIndex.OVERLAY_GAMEPLAY_SETTING); }),
			new Option(ScriptLocalization.QUIT, BackPressed)
		};
		for(int i = 0; i < options.Length; ++i)
		{
			GameObject option_GO = new GameObject(options[i].title);
			option_GO.transform.parent = transform;
			// Buttons go downward from the menu's origin. With a padding of 40, their y values are
			// 0, -40, -80 and -120.
			option_GO.transform.localPosition = new Vector3(0, -i * cardOptionPadding, 0);
			option_GO.AddComponent<TextMesh>().text = options[i].title;
			option_GO.AddComponent<Button>().AddCallback(options[i].action);
		}
	}

	/// <summary>
	/// Quits the dungeon, as the quit prompt confirms: the floor is lost, back to the world map.
	/// </summary>
	private void ExitToCity()
	{
		Core.GamePlayDefeat();
	}

	private void _QuitGameConfirmation()
	{
		PromptBG promptBG = PromptBG.PromptGeneric();
		// The yes callback only logs leaving the floor; the exit itself happens through ExitToCity
		// once the prompt closes.
		promptBG.SetupGeneric(ScriptLocalization.CONFIRM_QUIT_TITLE, ScriptLocalization.CONFIRM_QUIT_DESC, ScriptLocalization.YES, delegate {
			Tracking.Log.ModelLog.LogMissionStageFloorOut (AppModel.instance.currentArea.areaId, DungeonBattleModel.instance.assault.missionStage.no, DungeonBattleModel.instance.assault.missionFloor.no, false);
		});
		promptBG.targetObject = gameObject;
		promptBG.targetCloseMethod = "ExitToCity";
	}
	
	public override void OnExitDidFinish()
	{
		base.OnExitDidFinish();
		AppView.instance.diamondMenu_Instance.Setup();
		AppView.instance.diamondMenu_Instance.Reveal();
	}
	
	public override void BackPressed()
	{
		// Ignored while the view is already exiting, so repeated presses open no second prompt and
		// pop nothing twice.
		if(exiting == false)
		{
			if(DungeonBattleModel.instance.battle.phase == DungeonBattle.Phase.WIN){
				Tracking.Log.ModelLog.LogMissionStageFloorOut (AppModel.instance.currentArea.areaId, DungeonBattleModel.instance.assault.missionStage.no, DungeonBattleModel.instance.assault.missionFloor.no, true);
				// Exit runs first, then the view is popped.
				Exit();
				ViewController.instance.PopView();
			}else{
				_QuitGameConfirmation();
			}
		}
	}
}
