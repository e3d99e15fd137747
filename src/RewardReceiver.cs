using LitJson;
using UnityEngine;

/// <summary>
/// The reward of a floor won, as the server gave it: the stage-clear popup (ObjRoot.stageClear)
/// shows its loot, coins and exp in the reward overlay over the play scene; a tap on the popup (or
/// back) ends it, and the dungeon is left for the world map.
/// </summary>
public static class RewardReceiver
{
	public static void StageClear(JsonData reward)
	{
		string message = I2.Loc.ScriptLocalization.LOOT + ":";
		for (int i = 0; i < reward["loot"].Count; i++)
			message += " " + (string)reward["loot"][i]["type"] + " x" + (int)reward["loot"][i]["amount"];
		message += "\n" + I2.Loc.ScriptLocalization.COIN + ": +" + (int)reward["coin"] + "\n" + I2.Loc.ScriptLocalization.EXP + ": +" + (int)reward["exp"];

		StageClearAnimation stageClear = Object.Instantiate(Resources.Load<GameObject>("StageClearAnimation")).GetComponent<StageClearAnimation>();
		ObjRoot.stageClear = stageClear.gameObject;
		stageClear.PlayStep1(() => ViewController.currentView.BackPressed(), I2.Loc.ScriptLocalization.STAGE_CLEAR, message);
		ViewController.SwitchView(ViewIndex.OVERLAY_GAMEPLAY_REWARDS);
	}

	/// <summary>
	/// The reward's dialog closes and the play scene is left, once the step back the overlay's exit
	/// queued has run.
	/// </summary>
	public static void AfterStageClear()
	{
		DialogBuilder.Hide();
		Loom.DispatchToMainThread(Core.instance._GamePlayExit);
	}
}
