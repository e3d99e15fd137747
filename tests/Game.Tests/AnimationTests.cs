/*
 * Drives the game's animation components through simulated frames and checks where they leave
 * their objects. Each test resets the engine host, then either boots the program or adds a bare
 * UpdateControl hub, and builds objects with Add. It sets the component's fields or calls its
 * Init, advances time with Program.Run, and asserts on transforms, material colours, enabled flags
 * and destroyed objects. Components derived from Ani do nothing until Start hooks their step onto
 * UpdateControl.myEvent. Some tests unhook or restore the static state they changed before
 * returning.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Shares xUnit's "engine" collection, so these tests run one at a time with the other engine-bound
/// test classes rather than in parallel against the shared engine state.
/// </summary>
[Collection("engine")]
public class AnimationTests {
	/// A new object carrying T; with a renderer first when T reads one in Awake.
	static T Add<T>(string name, bool withRenderer = false) where T : Component {
		var go = new GameObject(name);
		if (withRenderer) go.AddComponent<MeshRenderer>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Stores the step as updateFunction and subscribes that same delegate to the static myEvent,
	/// so a later unsubscribe through updateFunction, as at the end of the first test, removes
	/// exactly this handler.
	/// </summary>
	static T Start<T>(T ani, VoidDelegate step) where T : Ani {
		ani.updateFunction = step;
		UpdateControl.myEvent += step;
		return ani;
	}

	[Fact]
	public void AniStepsTickedByTheBootSceneUpdateControlMoveScaleRecolourAndEndAsSet() {
		// Booting supplies the UpdateControl whose event ticks the steps hooked by Start.
		EngineHost.Reset();
		Program.Boot();

		var move = Add<AniOnce_ConstVelocity>("move");
		move.myT = move.transform;
		move.any.nAxis = new Vector3(1, 0, 0);
		move.any.velocity = 0.1f;
		Start(move, move.UpdatePosition);
		bool finished = false;
		// Ends after 0.5 s by destroying the object and calling the callback; after the 2 s run,
		// finished must be true and move must compare equal to null.
		move.CreateEnd(0.5f, AniEndAction.deleteObject, () => finished = true);

		var grow = Add<AnimateScaleOnce_Accelerate>("grow");
		// The scale is sampled after 1 s and again after 2 s; the two samples being equal shows
		// the growth stopped within the first second, above 1.1.
		grow.Init(grow.transform, 0.01f, 0.5f);

		var curve = Add<AniOnce_AniCurve>("curve");
		curve.myT = curve.transform;
		// The curve reaches 2 at time 1 and the ani ends at 1.5 s, after the last key, so the
		// final x is the curve's end value, 2.
		curve.curveX = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 2));
		Start(curve, curve.UpdatePositionX);
		curve.CreateEnd(1.5f);

		var tint = Add<AnimateOnce_ConstVelocityColor>("tint");
		tint.myMat = new Material(Shader.Find("Standard")) { color = new Color(0, 0, 0, 1) };
		tint.any.color = new Vector3(0.1f, 0, 0);
		Start(tint, tint.UpdateSameColor);
		tint.CreateEnd(0.3f);

		var pieces = Add<AnimateOnce_ConstVelocitys>("pieces");
		var piece2 = new GameObject("piece2");
		// Two transforms move along opposite axes; deleteObject at 0.2 s destroys both objects,
		// piece2 included, as the asserts show.
		pieces.myT = new[] { pieces.transform, piece2.transform };
		pieces.any.nAxes = new[] { Vector3.up, Vector3.down };
		pieces.any.velocity = 1;
		Start(pieces, pieces.UpdatePosition);
		pieces.CreateEnd(0.2f, AniEndAction.deleteObject);

		var uv = Add<AniCont_UV>("uv");
		uv.mesh = new Mesh();
		uv.uvArray = new[] { new V2Array(new[] { Vector2.zero }), new V2Array(new[] { Vector2.one }) };
		// The first UV frame lasts 0.1 s and the second 100 s, so after 2 s the mesh shows the
		// second frame's Vector2.one.
		uv.timeInBetween = new[] { 0.1f, 100f };
		Start(uv, uv.UpdateUV);

		Program.Run(1f);
		float grown = grow.transform.localScale.x;
		Program.Run(1f);

		Assert.True(finished);
		// A destroyed object compares equal to null through Unity's overloaded ==, which these
		// asserts rely on.
		Assert.True(move == null);
		Assert.True(pieces == null && piece2 == null);
		Assert.True(grown > 1.1f);
		Assert.Equal(grown, grow.transform.localScale.x);
		Assert.Equal(2f, curve.transform.position.x, 2);
		Assert.InRange(tint.myMat.color.r, 0.5f, 1f);
		Assert.Equal(Vector2.one, uv.mesh.uv[0]);
		// The UV ani was given no end, so its step is unhooked by hand.
		UpdateControl.myEvent -= uv.updateFunction;
	}

	[Fact]
	public void PausedAniHoldsStillUntilResumed() {
		EngineHost.Reset();
		// No boot here: an UpdateControl on a hub object is enough to tick the hooked step.
		new GameObject("hub").AddComponent<UpdateControl>();
		var spin = Add<AniOnce_Accelerate>("spin");
		spin.myT = spin.transform;
		spin.any.nAxis = Vector3.right;
		spin.any.accelerationDeltaV = 0.01f;
		spin.any.accelerationMaxV = 0.05f;
		Start(spin, spin.UpdatePosition);

		Program.Run(0.5f);
		// While paused, the position must be identical after another half second; after Resume it
		// must move more than 0.5 further in the next half second.
		spin.Pause();
		float x = spin.transform.position.x;
		Program.Run(0.5f);
		Assert.Equal(x, spin.transform.position.x);
		spin.Resume();
		Program.Run(0.5f);
		Assert.True(spin.transform.position.x > x + 0.5f);
		spin.End();
	}

	[Fact]
	public void SpringsSettleOnTheirTargetAndKeepOrDestroyAsSet() {
		EngineHost.Reset();
		new GameObject("hub").AddComponent<UpdateControl>();
		var scale = Add<AniOnce_Spring>("scale");
		scale.myT = scale.transform;
		scale.springiness = 0.1f;
		scale.decay = 0.8f;
		// Target and origin are both 1 and the scale is already 1, so the spring must stay at unit
		// scale and end after passing the origin twice.
		scale.targetValue = 1;
		scale.originValue = 1;
		scale.numOfTimePassOriginBeforeEnd = 2;
		Start(scale, scale.UpdateScaleWithCheck);

		AnimateOnceV3_Spring[] springs = new AnimateOnceV3_Spring[2];
		for (int i = 0; i < 2; i++) {
			springs[i] = Add<AnimateOnceV3_Spring>("v3spring" + i);
			springs[i].myT = springs[i].transform;
			springs[i].springiness = 0.1f;
			springs[i].decay = 0.8f;
			springs[i].any.targetValue = springs[i].any.originValue = new Vector3(2, 0, 0);
			springs[i].numOfTimePassOriginBeforeEnd = 1;
			// destroyTime 0 keeps springs[0] at (2, 0, 0), while destroyTime 1 gets springs[1]
			// destroyed within the 3 s run.
			springs[i].destroyTime = i;
			Start(springs[i], springs[i].UpdateLocalPosition);
		}

		var pop = Add<AnimateScaleOnce_Spring>("pop");
		// The second argument, 2, is the scale the pop is asserted to settle on, to two decimals.
		pop.Init(pop.transform, 2, 0.1f, 0.8f, 2.5f);

		Program.Run(3f);
		Assert.Equal(2f, pop.transform.localScale.x, 2);
		Assert.Equal(Vector3.one, scale.transform.localScale);
		Assert.Equal(new Vector3(2, 0, 0), springs[0].transform.localPosition);
		Assert.True(springs[1] == null);
		// A scale written after the spring ended must survive further frames.
		scale.transform.localScale = Vector3.one * 5;
		Program.Run(0.2f);
		Assert.Equal(5f, scale.transform.localScale.x);
	}

	[Fact]
	public void EffectsFadeLoopScaleThrowInShakeAndStopOrDestroyAsSet() {
		EngineHost.Reset();
		Program.Boot();

		var fade = Add<AnimateOnce_Alpha>("fade", true);
		// Fading in over 0.5 s reaches alpha 1, and half a fade-out leaves it near 0.5. Then
		// forcePhaseOut at once zeroes alpha and disables the renderer.
		fade.overHowMuchTime = 0.5f;
		fade.phaseIn();
		Program.Run(0.5f);
		Assert.Equal(1f, fade.renderer.material.color.a);
		fade.phaseOut();
		Program.Run(0.25f);
		Assert.InRange(fade.renderer.material.color.a, 0.4f, 0.6f);
		fade.forcePhaseOut();
		Assert.False(fade.renderer.enabled);
		Assert.Equal(0f, fade.renderer.material.color.a);

		var loop = Add<AnimateLoop_Texture>("loop", true);
		var textures = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		// Three textures 0.3 s apart, so the second one is showing at 0.35 s.
		loop.textures = textures;
		loop.timeInBetween = 0.3f;

		var grow = Add<AnimateOnce_Scale>("grow");
		grow.timeLeft = 0.5f;
		grow.aniEndAction = AniEndAction.deleteObject;

		var throwIn = Add<Animate_ThrowIn>("throwIn");
		throwIn.horizontalDistancePerSecond = 1;
		// Runs 1 s at 1 unit per second sideways; it must end near x = -1 with y back at 0 and its
		// script disabled.
		throwIn.firstPartTime = 0.5f;
		throwIn.timeLeft = 1f;
		throwIn.aniEndAction = AniEndAction.disableScript;

		var rise = Add<Animate_RandomDirection>("rise");
		rise.yVelocity = 2;
		rise.overHowMuchTime = 1;
		rise.timeUntilTurningPoint = 10;
		rise.aniEndAction = AniEndAction.deleteObject;

		var shown = new GameObject("shown");
		// Three renderers start disabled under shown; Animate_GO must have enabled every one of
		// them by the end.
		for (int i = 0; i < 3; i++) {
			var part = Add<MeshRenderer>("part" + i);
			part.transform.parent = shown.transform;
			part.enabled = false;
		}
		shown.AddComponent<Animate_GO>();

		var shake = Add<Animate_Vibrate>("shake");
		shake.timePerPeriod = 0.1f;
		shake.numOfVibration = 5;
		shake.edgeTransformV3s = new Vector3[8];
		shake.maxTransformV3s = new Vector3[8];
		// Eight edges alternate +1 and -1 on x. At 0.35 s the object is mid-swing, with |x|
		// between 0.1 and 0.9, and the script is disabled by the end.
		for (int i = 0; i < 8; i++) shake.maxTransformV3s[i] = new Vector3(i % 2 == 0 ? 1 : -1, 0, 0);
		shake.aniEndAction = AniEndAction.disableScript;

		var path = Add<Animate_Transform>("path");
		path.c1ArrayInFloats = new[] { Vector3.zero, Vector3.one, Vector3.zero };
		path.timeInBetween = 0.2f;
		path.maxCounter = 2;
		path.curveMode = CurveMode.once;
		path.aniEndAction = AniEndAction.deleteObject;

		var whiten = Add<Animate_ColorWithoutAlpha>("whiten", true);
		// Starting from black at alpha 0.5, red must reach about 1 while alpha stays 0.5.
		whiten.renderer.material.color = new Color(0, 0, 0, 0.5f);
		whiten.timeInBetween = 0.5f;
		whiten.maxCounter = 1;
		whiten.curveMode = CurveMode.once;
		whiten.aniEndAction = AniEndAction.disableScript;

		Program.Run(0.35f);
		Assert.Same(textures[1], loop.renderer.material.mainTexture);
		Assert.InRange(Mathf.Abs(shake.transform.localPosition.x), 0.1f, 0.9f);
		Program.Run(1.2f);

		Assert.True(grow == null);
		Assert.True(rise == null);
		Assert.True(path == null);
		Assert.InRange(throwIn.transform.localPosition.x, -1.1f, -0.9f);
		Assert.Equal(0f, throwIn.transform.localPosition.y);
		Assert.False(throwIn.enabled);
		Assert.All(shown.GetComponentsInChildren<MeshRenderer>(), r => Assert.True(r.enabled));
		Assert.False(shake.enabled);
		Assert.InRange(whiten.renderer.material.color.r, 0.99f, 1f);
		Assert.Equal(0.5f, whiten.renderer.material.color.a);
		Assert.False(whiten.enabled);
	}

	[Fact]
	public void EffectsTurnFollowBounceStepKeyedValuesAndDestroyOnTime() {
		EngineHost.Reset();
		Program.Boot();
		// A turned camera gives face a non-identity rotation to reach; face must end matching it
		// exactly, with its script disabled.
		Camera.main.transform.rotation = Quaternion.Euler(0, 30, 0);

		var face = Add<AnimateOnce_Rotation_Target>("face");
		face.aniEndAction = AniEndAction.disableScript;
		var swing = Add<Animate_PeriodicRotation>("swing");
		// A constant 45 on the z curve leaves swing at Euler(-90, 0, 45), as asserted.
		swing.curveZ = new AnimationCurve(new Keyframe(0, 45), new Keyframe(10, 45));

		Add<GBhackSkill>("hack").timeToShow = 0.5f;
		// follow must end on the camera's world point for this touch; the static touch is cleared
		// at the end of the test.
		UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(10, 20) };
		var follow = Add<Animate_MoveToward>("follow");
		follow.Init(new Vector3(50, 0, 0));

		var shoot = Add<Animate_ShootIn>("shoot");
		var holder = new GameObject("holder");
		holder.transform.parent = shoot.transform;
		for (int i = 0; i < 2; i++) new GameObject("g" + i).transform.parent = holder.transform;
		// The shoot-in object, with its holder of two children, and the letter, which names its
		// own object for EnableScriptS, must both be destroyed by the end.
		var letter = Add<AnimateLetter_Scale>("letter");
		letter.EnableScriptS = letter.gameObject;
		letter.time = 1;

		var jump = Add<PrivateAnimate_ObjectJump>("jump");
		jump.transform.localPosition = new Vector3(0, 1, 0);
		// Starting at y = 1, the jump must come to rest at y = 0 with its script disabled.
		jump.Init(0.1f, 0.01f, 1);

		var tinted = new GameObject("tinted");
		new GameObject("sprite").AddComponent<tk2dSprite>().transform.parent = tinted.transform;
		var tint = tinted.AddComponent<Animate_TKSpriteColor>();
		// Red, green and blue, 0.2 s apart. At 0.3 s the child sprite's blue is between 0.3 and
		// 0.7, and after the run it is red with the script disabled.
		tint.c3BArray = new[] { new C3B(255, 0, 0), new C3B(0, 255, 0), new C3B(0, 0, 255) };
		tint.timeInBetween = 0.2f;
		tint.maxCounter = 2;
		tint.curveMode = CurveMode.once;
		tint.aniEndAction = AniEndAction.disableScript;

		var appear = Add<AutoAlpha>("appear", true);
		// Alpha goes from 0 to 1 over 0.5 s: partway at 0.3 s and exactly 1 at the end.
		appear.time = 0.5f;
		appear.alpha_from = 0;
		appear.alpha_to = 1;

		Program.Run(0.3f);
		Color mid = tinted.GetComponentInChildren<tk2dSprite>().color;
		Assert.InRange(mid.b, 0.3f, 0.7f);
		Assert.InRange(appear.renderer.material.color.a, 0.3f, 0.9f);
		Program.Run(7.5f);

		Assert.True(Camera.main.transform.rotation == face.transform.rotation);
		Assert.False(face.enabled);
		Assert.True(Quaternion.Euler(-90, 0, 45) == swing.transform.rotation);
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector2(10, 20)), follow.transform.position);
		Assert.True(shoot == null && letter == null);
		Assert.Equal(0f, jump.transform.localPosition.y);
		Assert.False(jump.enabled);
		Assert.Equal(Color.red, tinted.GetComponentInChildren<tk2dSprite>().color);
		Assert.False(tint.enabled);
		Assert.Equal(1f, appear.renderer.material.color.a);
		UICamera.currentTouch = null;
	}

	[Fact]
	public void ColourStepKeepsAlphaScalesStopAtTheirEndSpinTurnsOnAndDelaysHold() {
		EngineHost.Reset();
		Program.Boot();

		var tint = Add<AniOnce_AccelerateColor>("tint");
		// Alpha starts at 0.5 and must still be 0.5 after the colour step has run for a second.
		tint.myMat = new Material(Shader.Find("Standard")) { color = new Color(0, 0, 0, 0.5f) };
		tint.any.nAxis = Vector3.right;
		tint.any.accelerationDeltaV = 0.01f;
		tint.any.accelerationMaxV = 0.05f;
		Start(tint, tint.UpdateColor);

		var pop = Add<AnimateOnceSimple_Scale>("pop");
		pop.timeLeft = 0.2f;
		// doNothing leaves the scale where it stopped: pop ends between 1.7 and 2 with its script
		// disabled, and grow ends between 1.19 and 1.24.
		pop.enlargeRate = 1.1f;
		pop.aniEndAction = AniEndAction.doNothing;
		var grow = Add<AnimateOnce_Scale>("grow");
		grow.timeLeft = 0.2f;
		grow.aniEndAction = AniEndAction.doNothing;

		var spin = Add<AnimateOnce_Rotation>("spin");
		spin.transform.parent = new GameObject("tilted").transform;
		// spin sits under a parent tilted 90 degrees on x; its local z angle must be 110 to 120
		// after 1 s.
		spin.transform.parent.rotation = Quaternion.Euler(90, 0, 0);

		var shown = new GameObject("shown");
		// The object stays inactive while its two parts are added and disabled and Animate_GO gets
		// gaps of 0 s and 5 s. It is then activated, and after 1 s only the first part is shown.
		shown.SetActive(false);
		for (int i = 0; i < 2; i++) Add<MeshRenderer>("part" + i).transform.parent = shown.transform;
		var parts = shown.GetComponentsInChildren<MeshRenderer>(true);
		foreach (var r in parts) r.enabled = false;
		shown.AddComponent<Animate_GO>().timeInBetweens = new[] { 0f, 5f };
		shown.SetActive(true);

		Program.Run(1f);
		tint.End();
		Assert.Equal(0.5f, tint.myMat.color.a);
		Assert.InRange(pop.transform.localScale.x, 1.7f, 2f);
		Assert.False(pop.enabled);
		Assert.InRange(grow.transform.localScale.x, 1.19f, 1.24f);
		Assert.InRange(spin.transform.localEulerAngles.z, 110f, 120f);
		Assert.True(parts[0].enabled);
		Assert.False(parts[1].enabled);
	}

	[Fact]
	public void ShootInGrowsAndShrinksBackToItsSize() {
		EngineHost.Reset();
		Program.Boot();
		var shoot = Add<Animate_ShootIn>("shoot");
		var holder = new GameObject("holder");
		holder.transform.parent = shoot.transform;
		var piece = new GameObject("g0").transform;
		piece.parent = holder.transform;
		new GameObject("g1").transform.parent = holder.transform;

		// At 6 s the piece is enlarged to about 1.2, and 0.9 s later it is back to about 1.
		Program.Run(6f);
		Assert.InRange(piece.localScale.x, 1.15f, 1.25f);
		Program.Run(0.9f);
		Assert.InRange(piece.localScale.x, 0.98f, 1.02f);
	}

	[Fact]
	public void ChangeElementWaitsOutItsPowerFillsAndRunsAgainOnInit() {
		EngineHost.Reset();
		Program.Boot();
		new GameObject("colours").AddComponent<RendererV3Cont>();
		var change = new GameObject("changeElement");
		var shape = new GameObject("EffectS_yAnimation").AddComponent<EffectSAnimation>();
		shape.transform.parent = new GameObject("EffectS").transform;
		shape.transform.parent.parent = change.transform;
		var effect = change.AddComponent<Animate_ChangeElementAnimation>();
		effect.Init(1);

		// At 0.85 s the colour slot for element 1 (MAX_ELEMENT_NUM + 1) has red below 1; Init(2)
		// then reruns the effect, and element 2's slot must end on PowerIncrease.
		Program.Run(0.85f);
		Assert.True(RendererV3Cont.instance.colors[RendererV3Cont.MAX_ELEMENT_NUM + 1].r < 1);
		Program.Run(0.5f);
		effect.Init(2);
		Program.Run(1.2f);
		// Delegate equality holds when target and method match, here the static PowerIncrease.
		Assert.Equal(new Color3f.Function(Color3f.PowerIncrease), RendererV3Cont.instance.rendererUpdateFunctions[RendererV3Cont.MAX_ELEMENT_NUM + 2]);
	}

	[Fact]
	public void ABounceOnFastFramesEndsAtUnitScaleAndStops() {
		EngineHost.Reset();
		new GameObject("hub").AddComponent<UpdateControl>();
		new GameObject("ui").AddComponent<UI2DRoot>();
		// Time.fixedDeltaTime is static, so the larger step set here is put back to 0.02 at the
		// end.
		Time.fixedDeltaTime = 0.05f;
		CreateDestroy.Create_Bounce(new GameObject("created"));
		// The bounce object is read back as the UI root's first child.
		Transform bounce = UI2DRoot.instance.transform.GetChild(0);
		new GameObject("text").AddComponent<tk2dTextMesh>().transform.parent = bounce;
		Program.Run(0.2f);
		// After 0.2 s the bounce sits at unit scale, and a scale set afterwards holds, so the
		// bounce has stopped.
		Assert.Equal(Vector3.one, bounce.localScale);
		bounce.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		Program.Run(0.2f);
		Assert.Equal(0.5f, bounce.localScale.x);
		Time.fixedDeltaTime = 0.02f;
	}
}
