/*
 * Wraps the option dialog for in-game settings. Setup finds the dialog on optionDialog_GO and sets
 * it up, both buttons go back, and the volume is recorded once the exit finishes.
 */
using UnityEngine;

public class Overlay_GamePlay_Setting_View : View
{
	public GameObject optionDialog_GO;
	private OptionDialog_Prefab _optionDialog;

	public ContainerObject titleDialog_CO;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		_optionDialog = optionDialog_GO.GetComponent<OptionDialog_Prefab>();
		_optionDialog.Setup();
	}
	
	public override void RightPressed()
	{
		base.BackPressed();
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	public override void OnExitDidFinish()
	{
		_optionDialog.RecordVolume();
	}
}
