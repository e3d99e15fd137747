/*
 * Tests the board's gems in an entered floor: gem levels and the bomb, the darken and lighten
 * pause, and dragging a gem under the mouse. It also covers the row slide, driven by static fields
 * that the test sets itself, the flight of converted gems to their targets, and the way a border
 * joins its two points.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BoardPieceTests : System.IDisposable {
	/// <summary>
	/// The darken pauses the game, so each test ends unpaused before the reboot.
	/// </summary>
	public void Dispose() {
		PauseManager.instance.UnPause();
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void AGemLevelsUpToTheBombTheHeldGemFollowsTheFingerAndAPauseDarkensTheBoard() {
		Labyrinth lab = BattleTests.EnterFloor();
		PuzzleGem gem = lab.puzzleManager.gems[0];
		gem.changeElement(2);
		Assert.Equal(2, gem.element);
		// Four more levels bring the gem to 5, the level at which endCurrentGem below turns it
		// into the bomb.
		for (int i = 0; i < 4; i++)
			gem.AddLv();
		Assert.Equal(5f, gem.myR.material.GetFloat("_Level"));
		Assert.Equal(2f, gem.myR.material.GetFloat("_Element"));
		bool exploded = false;
		// A handler for element -1 records the bomb's effect. The finally block removes it, so
		// later matches never call it.
		MatchElementController.elementHandlers[-1] = o => exploded = true;
		try {
			gem.endCurrentGem(0);
		} finally {
			MatchElementController.elementHandlers.Remove(-1);
		}
		Assert.Equal(-1, gem.element);
		Assert.True(exploded);

		// A pause (the enemies' round) darkens the board; lightening it lifts the pause.
		InactivatePuzzle.StartDarken();
		// Long enough for the darken to finish, after which the gems' colours carry the 0.7 blend.
		Program.Run(1.2f);
		Assert.True(PauseManager.instance.isPaused);
		Assert.Equal(0.7f, CustomBlendColor.instance.value, 3);
		Assert.Equal(0.7f, lab.puzzleManager.gems[8].GetComponent<Renderer>().material.color.r, 3);
		InactivatePuzzle.StartLighten();
		Program.Run(0.2f);
		Assert.False(PauseManager.instance.isPaused);
		Assert.Equal(1f, CustomBlendColor.instance.value, 3);

		// Pressed on gem7 and moved onto gem8: the marker shows the held gem under the finger with
		// its time bar shrinking, and a fake gem turns the displaced one onto gem7's cell.
		Transform gem7 = lab.puzzleManager.gems[7].myT, gem8 = lab.puzzleManager.gems[8].myT;
		Transform marker = lab.puzzleManager.transform.Find("followMouse");
		// Presses the mouse at gem7's screen position, with the button held down.
		EngineHost.SetMouse(Camera.main.WorldToScreenPoint(gem7.position), true);
		Program.Run(0.5f);
		Assert.True(Vector3.Distance(gem7.position, marker.position) < 0.01f);
		Assert.False(gem7.GetComponent<Renderer>().enabled);
		Assert.True(marker.Find("timeBar/myT2").localScale.x < 1);
		EngineHost.SetMouse(Camera.main.WorldToScreenPoint(gem8.position), true);
		Program.Run(0.1f);
		// The transform that was gem8's cell now carries the name gem7, so the two gems have
		// swapped places.
		Assert.Equal("gem7", gem8.name);
		Assert.True(lab.puzzleManager.transform.Find("fakePuzzleGem0").GetComponent<RotateAround>().enabled);
		// Releasing the button drops the held gem, and its renderer shows again.
		EngineHost.SetMouse(Camera.main.WorldToScreenPoint(gem8.position), false);
		Program.Run(0.1f);
		Assert.True(gem7.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void ARowOfGemsSlidesToItsPlaceConvertedGemsFlyAwayAndBordersJoinTheirPoints() {
		Labyrinth lab = BattleTests.EnterFloor();
		var row = new GameObject("row").transform;
		// MovePuzzleGem reads its work from static fields: one row, accelerating at 20 over a half
		// distance of 1 from rest.
		MovePuzzleGem.gem = new[] { row };
		MovePuzzleGem.posCounter = 1;
		MovePuzzleGem.acceleration = 20;
		MovePuzzleGem.halfDistance = new[] { 1f };
		MovePuzzleGem.velocityLastFrame = new[] { 0f };
		MovePuzzleGem.travelledDistance = new[] { 0f };
		MovePuzzleGem.timePassed = new[] { 0f };
		MovePuzzleGem.checkDetectWhenFinish = false;
		MovePuzzleGem slide = new GameObject("slide").AddComponent<MovePuzzleGem>();
		Program.Run(2);
		// The row stops between 1 and 1.5 along x.
		Assert.InRange(row.localPosition.x, 1f, 1.5f);
		// When the slide is done, checkDetectWhenFinish is set and the component is disabled,
		// while the game stays paused.
		Assert.True(MovePuzzleGem.checkDetectWhenFinish);
		Assert.False(slide.enabled);
		Assert.True(PauseManager.instance.isPaused);

		var converted = new GameObject("converted").transform;
		converted.localPosition = new Vector3(2, 2, 0);
		MoveToTargetPos fly = new GameObject("fly").AddComponent<MoveToTargetPos>();
		fly.Init(new[] { converted }, new[] { Vector3.zero }, 1);
		Assert.Equal(1, fly.posCounter);
		Program.Run(3);
		// Unity's equality treats destroyed objects as null, so these checks show that the flight
		// destroyed both the gem and the mover.
		Assert.True(converted == null);
		Assert.True(fly == null);

		var border = new GemBorder(1);
		var top = new GemBorderPoint(1, new int[2]);
		var bottom = new GemBorderPoint(2, new int[2]);
		// The first point added becomes the top-left connection and the second the bottom-right.
		border.AddPoint(top);
		border.AddPoint(bottom);
		Assert.Same(top, border.topLeftConnection);
		Assert.Same(bottom, border.bottomRightConnection);
		Assert.Equal(2, top.gemBorder.Length);
	}

	[Fact]
	public void AConvertedGemFliesAlongTheLineToItsTarget() {
		EngineHost.Reset();
		Program.Run(0.1f);
		var converted = new GameObject("converted").transform;
		converted.localPosition = new Vector3(2, 0, 0);
		MoveToTargetPos fly = new GameObject("fly").AddComponent<MoveToTargetPos>();
		Vector3 end = Vector3.one;
		// Records where the gem is when the flight ends.
		fly.eventCalledWhenEnd += () => end = converted.localPosition;
		fly.Init(new[] { converted }, new[] { Vector3.zero }, 1);
		Program.Run(3);
		// Pulled back to x 3, it comes along the x axis toward the target at 0.
		Assert.Equal(0f, end.y, 3);
		Assert.True(end.x < 3);
	}
}
