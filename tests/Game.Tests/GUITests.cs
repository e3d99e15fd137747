/*
 * Builds an inactive GUI camera, attaches the GUI components and only then activates it, so their
 * Awake runs once all are present. It then checks GUILib's layout numbers for a fixed-ratio area,
 * group offsets, layer depths and group visibility. Last, it drives touches through EngineHost to
 * check button down and up events against nested disable and enable calls.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GUITests {
	[Fact]
	public void TheGUILibLaysOutItsGroupsInLayersAndShowsAndHidesThem() {
		EngineHost.Reset();
		var cameraGO = new GameObject("guiCamera");
		cameraGO.SetActive(false);
		var camera = cameraGO.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = 4.8f;
		cameraGO.AddComponent<DetectGUIButton>();
		cameraGO.AddComponent<GUILib>();
		cameraGO.AddComponent<TmpInitGUILib>();
		cameraGO.SetActive(true);

		// A 640 by 960 screen is 6.4 by 9.6 here; a 1:1 area takes its width, in the middle.
		GUILib.FixedRatio(1, 1);
		Assert.Equal(6.4f, GUILibObject.height, 4);
		Assert.Equal(3.2f, GUILibObject.top, 4);
		// The 6.4-unit area centred in a 9.6-unit screen leaves (9.6 - 6.4) / 2 = 1.6 units below
		// it, which is 160 pixels at 960 / 9.6 = 100 pixels per unit.
		Assert.Equal(160f, GUILibObject.bottomInPixel, 3);
		GUILib.startGUILayer(3);
		GUILib.beginGroup(0.5f, 0.25f, 0.5f, 0.5f);
		GUILib.beginGroup(0, 0.5f);
		Assert.Equal(0f, GUILibObject.subGroupLeft, 4);
		Assert.Equal(0f, GUILibObject.subGroupTop, 4);
		Assert.Equal(-3.2f, GUILibObject.subGroupBottom, 4);
		var item = new GameObject("okBtn").transform;
		item.parent = GUILib.myT.Find("GUIGroup");
		item.localPosition = new Vector3(GUILibObject.subGroupLeft, GUILibObject.subGroupTop, GUILibObject.depth - GUILibObject.depthPerGUIItem);
		GUILib.endGroup();
		Assert.Equal(1.6f, GUILibObject.subGroupTop, 4);
		GUILib.end(true);
		GUILib.endGUILayer();
		// The item sits at z -6.0001 on layer 3 and at -2.0001 on layer 1, 2 units per layer.
		Assert.Equal(-6.0001f, item.localPosition.z, 4);
		GUILib.changeLayer(item, 1);
		Assert.Equal(-2.0001f, item.localPosition.z, 4);
		Assert.True(item.gameObject.activeInHierarchy);

		// A group ended without enable stays hidden.
		GUILib.beginGroup(0, 0);
		GUILib.end();
		Assert.False(GUILib.myT.GetChild(1).gameObject.activeSelf);
		GUILib.disableAll();
		Assert.False(item.gameObject.activeInHierarchy);

		// A touch on a button: down on it, lifted on it; the buttons answer only once enabled as
		// often as they were disabled.
		var ok = new GameObject("ok");
		ok.AddComponent<BoxCollider>().size = new Vector3(1, 1, 1);
		ok.transform.position = new Vector3(1, 1, 0);
		cameraGO.transform.position = new Vector3(0, 0, -10);
		var button = ok.AddComponent<GUI_Button>();
		int downs = 0, ups = 0, globalUps = 0;
		button.buttonDownEvent += () => downs++;
		button.buttonUpEvent += () => ups++;
		VoidDelegate onGlobalUp = () => globalUps++;
		DetectGUIButton.globalMouseUpEvent += onGlobalUp;
		// Screen point (420, 580) falls on the collider at world (1, 1) seen from z -10, while
		// (100, 100) misses it.
		Vector3 onOk = new Vector3(420, 580, 0), beside = new Vector3(100, 100, 0);
		void Touch(Vector3 down, Vector3 up) {
			EngineHost.SetMouse(down, true);
			Program.Run(0.05f);
			EngineHost.SetMouse(up, false);
			Program.Run(0.05f);
		}
		// The first touch gives a down and an up, the second a down only because it lifts off the
		// button, and the third, made while disabled, gives nothing on the button; globalUps ends
		// at 2 over the three touches.
		Touch(onOk, onOk);
		Touch(onOk, beside);
		GUILibObject.DisableGUIButton();
		GUILibObject.DisableGUIButton();
		GUILibObject.EnableGUIButton();
		Touch(onOk, onOk);
		DetectGUIButton.globalMouseUpEvent -= onGlobalUp;
		Assert.Equal(2, downs);
		Assert.Equal(1, ups);
		Assert.Equal(2, globalUps);
		// A second enable balances the two disables and turns detection back on.
		GUILibObject.EnableGUIButton();
		Assert.True(GUILibObject.detectGUIButton.enabled);
	}
}
