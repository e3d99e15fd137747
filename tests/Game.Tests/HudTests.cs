/*
 * Enters a floor and checks the battle's displays: the move timer, the damage and heal numbers,
 * the hp bar, the skill info box, the combo text, the skill and element effects, the ball tank
 * shader and the numbers' scaling step. Enemy hp is raised to 100000 so the team's hits cannot end
 * the wave while the test waits for the enemies' attack. Several pieces are built by hand as bare
 * GameObjects holding only the components the checked code uses.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class HudTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void TheBarsTimerAndNumbersFollowTheRoundAndTheBoxesShowAndHide() {
		Labyrinth lab = BattleTests.EnterFloor();
		Assert.Equal(0.5f, lab.bottomGradient.sprite.color.a);
		float full = lab.hpBar.hp_9Sprtie.dimensions.x;
		foreach (EnemyInstance enemy in lab.battleScene.enemyInstances)
			enemy.enemyData.hp = 100000;

		ActiveSkillTests.SetBoard(lab);
		// The move timer shrinks while a gem is held.
		EngineHost.SetMouse(Camera.main.WorldToScreenPoint(lab.puzzleManager.gems[0].myT.position), true);
		Program.Run(TimeConfig.TIMEBAR_COUNTDOWNTIME / 2);
		Assert.Equal(0.5f, lab.timeBar.myT.localScale.x, 1);
		EngineHost.SetMouse(Vector3.zero, false);

		// The enemies hit the team: the number counts up to the damage, rises and fades; the hp bar
		// shrinks to the hp left over some frames.
		for (int i = 0; i < 100 && lab.hp == lab.maxHp; i++)
			Program.Run(0.1f);
		Program.Run(2);
		Assert.Equal(60, lab.maxHp - lab.hp);
		Assert.Equal("60", lab.playerGetDamageDisplay.myText._text);
		Assert.True(lab.playerGetDamageDisplay.transform.localPosition.y > 0);
		Assert.True(lab.playerGetDamageDisplay.GetComponent<AnimateOnce_Alpha>().enabled);
		// target is the full width scaled by hp / maxHp; _finalValue holds it at once while the
		// sprite's width is still between target and full, and it has reached target a second
		// later.
		float target = full * lab.hp / lab.maxHp;
		Assert.Equal(target, lab.hpBar._finalValue, 3);
		Assert.InRange(lab.hpBar.hp_9Sprtie.dimensions.x, target, full);
		Program.Run(1);
		Assert.Equal(target, lab.hpBar.hp_9Sprtie.dimensions.x, 3);

		lab.playerGetHealDisplay.GetHeal(45);
		Program.Run(2);
		Assert.Equal("45", lab.playerGetHealDisplay.myText._text);

		// The skill box shows the monster and its skill, and fades away.
		ActiveSkillInfoBox.Display(lab.playerMonsterInstArray[0]);
		// After 0.3 s the box is shown at full alpha; UnDisplay plus another 0.3 s deactivates it
		// and clears displayed.
		Program.Run(0.3f);
		Transform box = lab.activeSkillInfoBox.transform;
		Assert.True(box.gameObject.activeSelf);
		Assert.Equal("260", box.Find("attack").GetComponent<TextMesh>().text);
		Assert.Equal("Turns the gems of one element into another", box.Find("skillName1").GetComponent<TextMesh>().text);
		Assert.Equal(1f, box.GetComponent<tk2dSlicedSprite>().color.a);
		ActiveSkillInfoBox.UnDisplay();
		Program.Run(0.3f);
		Assert.False(box.gameObject.activeSelf);
		Assert.False(ActiveSkillInfoBox.displayed);
	}

	[Fact]
	public void TheComboTextTheSkillEffectAndTheElementEffectPlay() {
		Labyrinth lab = BattleTests.EnterFloor();

		var comboPrefab = new GameObject("addCombo");
		comboPrefab.AddComponent<Animate_ThisComboText>();
		new GameObject("number").AddComponent<tk2dTextMesh>().transform.parent = comboPrefab.transform;
		var combo = new GameObject("combo").AddComponent<TextEffect_Combo>();
		combo.addComboPFBs = new[] { comboPrefab, comboPrefab };
		combo.comboPos = combo.transform;
		combo.maxComboForAnimation = 2;
		combo.UnDisplay();
		lab.combo = 1;
		combo.Display();
		// Update(7) increments lab.combo from 1 to 2 and writes 7 into the number of the first
		// spawned copy.
		combo.Update(7);
		Assert.Equal(2, lab.combo);
		Assert.Equal("7", combo.transform.GetChild(0).GetChild(0).GetComponent<tk2dTextMesh>().text);

		var effect = new GameObject("bigEffect");
		effect.AddComponent<MeshRenderer>();
		lab.skillEffect.bigEffect = new[] { effect };
		lab.skillEffect.SendMessage("Awake");
		// largeEffect(0, 2) puts one copy under Ground with _Element 2 on its material, and it is
		// gone once LONG_SKILLEFFECT has passed.
		lab.skillEffect.largeEffect(0, 2);
		Assert.Equal(1, lab.skillEffect.Ground.childCount);
		Assert.Equal(2f, lab.skillEffect.Ground.GetChild(0).GetComponent<Renderer>().material.GetFloat("_Element"));
		Program.Run(TimeConfig.LONG_SKILLEFFECT + 0.1f);
		Assert.Equal(0, lab.skillEffect.Ground.childCount);

		lab.gameObject.AddComponent<RendererV3Cont>();
		var change = new GameObject("changeElement");
		var shape = new GameObject("EffectS_yAnimation").AddComponent<EffectSAnimation>();
		shape.transform.parent = new GameObject("EffectS").transform;
		shape.transform.parent.parent = change.transform;
		change.AddComponent<Animate_ChangeElementAnimation>().Init(1);
		Program.Run(1.2f);
		// The update functions are read at slot and at 2 × MAX_ELEMENT_NUM + slot, after 1.2 s of
		// the change animation.
		int slot = RendererV3Cont.MAX_ELEMENT_NUM + 1;
		Assert.Equal(5f, shape.GetComponent<Renderer>().material.GetFloat("_ENLARGE_TIME"));
		Assert.Equal(new Color3f.Function(Color3f.PowerIncrease), RendererV3Cont.instance.rendererUpdateFunctions[slot]);
		Assert.Equal(new Color3f.Function(Color3f.Combine), RendererV3Cont.instance.rendererUpdateFunctions[2 * RendererV3Cont.MAX_ELEMENT_NUM + slot]);
		Assert.True(RendererV3Cont.instance.colors[slot].r > 1);

		var tank = new GameObject("tank");
		tank.AddComponent<MeshRenderer>();
		// A fill of 1.5 is held to 1 in _UpperLimit.
		tank.AddComponent<BallTankShaderControl>().AjustFilledPercent(1.5f);
		Assert.Equal(1f, tank.GetComponent<Renderer>().material.GetFloat("_UpperLimit"));
	}

	[Fact]
	public void TheHpSpriteKeepsItsPlaceAndANumbersLastScalingStepAddsAtMostItsAim() {
		Labyrinth lab = BattleTests.EnterFloor();
		// The start sets the bar full at once: only its width changes.
		Assert.Equal(0f, lab.hpBar.hp_9Sprtie.transform.localPosition.x);

		// A step past the scaling time left (0.05 s, then none) adds the aim once, no more.
		PlayerGetDamageDisplay damage = lab.playerGetDamageDisplay;
		float before = damage.aimDisplay;
		damage.aimScaling = 30;
		damage.scalingCount = 0.05f;
		// scalingCount 0.05 is shorter than the 0.1 step, yet aimDisplay rises by exactly
		// aimScaling, 30; the heal display, with a count equal to the step, rises by the same 30.
		damage.UpdateScaling(0.1f);
		Assert.Equal(before + 30, damage.aimDisplay);
		PlayerGetHealDisplay heal = lab.playerGetHealDisplay;
		before = heal.aimDisplay;
		heal.aimScaling = 30;
		heal.scalingCount = 0.1f;
		heal.UpdateScaling(0.1f);
		Assert.Equal(before + 30, heal.aimDisplay);
	}
}
