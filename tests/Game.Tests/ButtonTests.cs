/*
 * Builds button prefabs on a reset engine and drives them with tap commands, counting the taps
 * that reach their actions as the buttons are disabled, enabled or hidden.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ButtonTests {
	static T Make<T>(string name) where T : Component {
		// A prefab named exactly like the component type must sit in a Resources folder. The cast
		// is needed because this Instantiate overload returns Object.
		var go = (GameObject)Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name));
		// Renamed because tap commands and the screen dump find objects by name.
		go.name = name;
		return go.GetComponent<T>();
	}

	[Fact]
	public void SingleButtonShowsItsLabelAndAnswersATapOnlyWhileEnabled() {
		EngineHost.Reset();
		var button = Make<SingleButton_Prefab>("OK_Button");
		int taps = 0;
		button.SetInfo("OK", () => taps++);
		Program.Run(0.1f);
		Assert.Contains("OK_Button", Program.Screen());
		Assert.Contains("\"OK\"", Program.Screen());

		Program.Execute("tap OK_Button");
		button.Disable();
		Program.Execute("tap OK_Button");
		Assert.Equal(1, taps);
		button.Enable();
		Program.Execute("tap OK_Button");
		Assert.Equal(2, taps);

		button.Hide();
		Assert.DoesNotContain("OK_Button", Program.Screen());
	}

	[Fact]
	public void TitleBarButtonShowsItsTitleAndActsOnlyWhenItsClickIsAccepted() {
		EngineHost.Reset();
		var bar = Make<MenuTitleBar>("TitleBar");
		int hits = 0;
		bar.EnableButton("Sort", MenuTitleBar.ButtonType.LIST, () => hits++);
		bar.buttonTitle.Refresh("Sort by level");
		Program.Run(0.1f);
		Assert.Contains("\"Sort by level\"", Program.Screen());

		Program.Execute("tap button");
		Assert.Equal(1, hits);
		// Turns off the component, not its GameObject, so the button stays on screen while its
		// click is refused.
		bar.button.enabled = false;
		Program.Execute("tap button");
		Assert.Equal(1, hits);

		bar.buttonTitle.Hide();
		Assert.DoesNotContain("Sort by level", Program.Screen());
	}
}
