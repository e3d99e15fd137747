using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dungeon's menu bar over the battle: the player's diamonds and the menu button, which pauses
/// the battle and opens the in-dungeon main menu. The bar hides while the menu is open and shows
/// again when the menu is left.
/// </summary>
public class DiamondMenu_View : MonoBehaviour
{
	public TextMesh diamond_TM;
	public Button menu_Btn;

	void Awake()
	{
		AppView.instance.diamondMenu_Instance = this;
		menu_Btn.AddCallback(_OpenMainMenu);
		Setup();
	}

	public void Setup()
	{
		diamond_TM.text = ServerCom.user.diamond.ToString();
	}

	public void Reveal()
	{
		gameObject.SetActive(true);
	}

	void _OpenMainMenu()
	{
		PauseManager.RegisterPause("MainMenu");
		gameObject.SetActive(false);
		ViewController.instance.PushView(ViewIndex.OVERLAY_GAMEPLAY_MAINMENU);
	}

	/// <summary>
	/// The dungeon goes on: the menus opened over the battle leave the way back, so that the next
	/// step back is to the battle, and the battle's pause is lifted.
	/// </summary>
	public static void InvokeStartDungeon(object data)
	{
		OverlayStackManager.OverlayStack stack = OverlayStackManager.instance.getStack();
		foreach (ViewIndex vi in new List<ViewIndex>(stack.getElements()))
		{
			if (vi == ViewIndex.POPEYE_INDEX)
				break;
			stack.Pop();
		}
		PauseManager.instance.UnPause();
	}
}
