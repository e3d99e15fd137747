/*
 * Checks three dialog parts: a detail dialog filled from a calendar item, DialogBoxItem hiding and
 * restoring its parts' alpha, and SubDialogObject stacking parts into the current box.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DialogBoxTests {
	[Fact]
	public void DetailDialogShowsTheItemAndItsButtonHidesIt() {
		EngineHost.Reset();
		var dialog = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("ShowDetailDialog"))).GetComponent<ShowDetailDialog>();
		dialog.itemTemplate = (GameObject)Object.Instantiate(Resources.Load<GameObject>("CalendarItem"));
		// The template instance is parented under the dialog, so it is drawn and destroyed with
		// it.
		dialog.itemTemplate.transform.parent = dialog.transform;
		dialog.SetupDetailDialog(new CalendarItemData(0, "Day 3", rewardType: Reward.Type.CAPSULE_MONSTER,
			itemState: CalendarItem.ITEM_STATE.ENABLE, rewardValue: 12500, title: "Capsule monster"));
		Program.Run(0.1f);
		string screen = Program.Screen();
		Assert.Contains("\"Capsule monster\"", screen);
		// The reward value 12500 is expected with a thousands separator and an x prefix.
		Assert.Contains("\"x12,500\"", screen);

		Program.Execute("tap buttonL");
		Assert.DoesNotContain("Capsule monster", Program.Screen());
	}

	[Fact]
	public void DialogBoxItemRestoresEachTextsAlphaWhenPartsWithoutTextComeFirst() {
		EngineHost.Reset();
		var plain = new GameObject("plain");
		plain.AddComponent<MeshRenderer>();
		var label = new GameObject("label");
		label.AddComponent<MeshRenderer>();
		var text = label.AddComponent<tk2dTextMesh>();
		text.color = new Color(1, 1, 1, 0.5f);
		// The part without text comes first, so the label sits at index 1 in myT, myR and myAlpha
		// alike. myAlpha holds one value per renderer.
		var box = new DialogBoxItem {
			myT = new[] { plain.transform, label.transform }, myTCounter = 2,
			myR = new Renderer[] { plain.GetComponent<MeshRenderer>(), label.GetComponent<MeshRenderer>() },
			myAlpha = new[] { 1f, 0.8f }
		};

		box.DeActivate_Alpha();
		Assert.False(label.activeSelf);
		// Reactivating must give the label's renderer its own entry, 0.8, and leave the text mesh
		// at the 0.5 it was set to.
		box.finishCreation(true);
		Assert.True(label.activeSelf);
		Assert.Equal(0.8f, label.GetComponent<MeshRenderer>().material.color.a);
		Assert.Equal(0.5f, text.color.a);
	}

	[Fact]
	public void SubDialogObjectStacksPartsDownTheCurrentBox() {
		EngineHost.Reset();
		var box = new GameObject("box").AddComponent<DialogBox>();
		box.iconManager = new GameObject("icons").transform;
		var first = new GameObject("first").transform;
		var second = new GameObject("second").transform;

		// AddGO is static and uses the current box, here the DialogBox just created. Each part
		// goes under its iconManager, lower than the part before.
		SubDialogObject.AddGO(first);
		SubDialogObject.AddGO(second);
		Assert.Equal(box.iconManager, second.parent);
		Assert.True(second.localPosition.y < first.localPosition.y);
	}
}
