/*
 * Tests the scenery components in a running engine. It covers the background that follows the
 * device tilt and eases toward its target, and the cameras whose field of view and dialog height
 * follow the screen width. It also covers a scrolling background whose travelled distance is
 * measured in its parent's space.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BackgroundTests {
	[Fact]
	public void TheBackgroundFollowsTheTiltAndTheCamerasTheScreen() {
		EngineHost.Reset();
		Input.acceleration = new Vector3(0.2f, -1, 0);
		var background = new GameObject("background");
		// The object is inactive while imageLenght is set, so the component is enabled only after
		// the length is in place.
		background.SetActive(false);
		var shift = background.AddComponent<BackgroundShift>();
		shift.imageLenght = 1024;
		background.SetActive(true);
		Program.Run(0.1f);
		// 0.2 g is 60% of the way: 0.6 of the 128 spare either way, against the tilt.
		Assert.Equal(-76.8f, background.transform.localPosition.x, 3);
		Input.acceleration = new Vector3(-1, 0, 0);
		Program.Run(0.1f);
		float eased = background.transform.localPosition.x;
		Assert.True(eased > -76.8f && eased < 128f);
		// forceUpdate places the background at the full tilt target straight away: 128 for a full
		// tilt to the left.
		shift.forceUpdate();
		Assert.Equal(128f, background.transform.localPosition.x, 3);

		Screen.width = 480;
		var camera = new GameObject("camera").AddComponent<Camera>();
		camera.gameObject.AddComponent<CameraAdjust>();
		Program.Run(0.1f);
		Assert.Equal(28.07f, camera.fieldOfView);
		Assert.Equal(0.5f, CameraAdjust.screenRatio);

		var dialogCamera = new GameObject("dialogCamera").AddComponent<Camera>();
		dialogCamera.transform.position = new Vector3(0, 0, -10);
		var dialogAdjust = dialogCamera.gameObject.AddComponent<CameraAdjust_Dialog>();
		Program.Run(0.1f);
		// The screen's half height at the dialogs' plane, 10 in front of the camera.
		Assert.Equal(10 * Mathf.Tan(28.07f / 2 * Mathf.Deg2Rad), dialogAdjust.height, 3);
		// Puts the screen width back to 640 for the later tests in the collection.
		Screen.width = 640;
	}

	[Fact]
	public void AScrollingBackgroundUnderAnOffsetParentMeasuresItsOwnMove() {
		EngineHost.Reset();
		var parent = new GameObject("scenery").transform;
		parent.position = new Vector3(5, 0, 0);
		var background = new GameObject("background").AddComponent<moveBackground>();
		background.transform.parent = parent;
		background.transform.localPosition = new Vector3(1, 0, 0);
		background.Mystart(1, 10, 0, 0);
		Program.Run(0.5f);
		// The parent sits at x 5, so the check uses the change in local x, not world x.
		Assert.Equal(1 - background.transform.localPosition.x, background.distance, 4);
	}
}
