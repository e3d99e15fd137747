using UnityEngine;
using Xunit;

[Collection("engine")]
public class RewardPopupTests {
	/// The popup prefab as built: its confirm button carries a SingleButton_Prefab.
	static void GiveConfirmButton(string prefab) {
		var template = (GameObject)Resources.Load("Prefabs/" + prefab);
		var popup = template.GetComponent<CutsceneAnimation>();
		var button = (GameObject)Object.Instantiate(Resources.Load("SingleButton_Prefab"));
		button.name = "ConfirmButton_T";
		button.transform.parent = template.transform;
		Object.DestroyImmediate(popup.ConfirmButton_T.gameObject);
		popup.ConfirmButton_T = button.transform;
	}

	[Fact]
	public void GoldPopupPlaysToItsContinueButtonAndATapEndsIt() {
		EngineHost.Reset();
		GiveConfirmButton("CA_Gold");
		new GameObject("cutscene").AddComponent<CutsceneAnimationController>();
		bool done = false;

		CutsceneAnimationController.CreateGold(500, () => done = true);
		Program.Run(8f);

		Assert.Contains("500 Gold", Program.Screen());
		Assert.Contains("Continue", Program.Screen());
		Assert.False(done);
		Program.Execute("tap ConfirmButton_T");
		Program.Run(2f);

		Assert.True(done);
		Assert.Null(Object.FindObjectOfType<CA_Gold>());
	}
}
