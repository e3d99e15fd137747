/*
 * Drives the dungeon's in-battle menu and its outcomes: pausing with tips, resume and a confirmed
 * quit, and the sound settings across a restart. It also covers the team info, a won floor's
 * reward screen, the treasure room's chest, and the music and effects channels. BattleTests enters
 * the first floor and EnterTreasureFloor the second, while WinWaves finishes a battle by moves.
 * Dispose reboots after each test.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DungeonMenuTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	/// The second floor of the first stage, as BattleTests enters the first: its first room is a
	/// treasure room.
	static Labyrinth EnterTreasureFloor() {
		WorldMapTests.SignIn();
		return BattleTests.EnterFloorFromWorldMap(1);
	}

	/// Wins the waves left: each enemy at 1 hp, and a line of water.
	internal static void WinWaves(Labyrinth lab) {
		// Makes at most three moves and stops as soon as the battle stops playing. Each move sets
		// every enemy to 1 hp, loads the water-line board, drags gem8 onto gem2 and lets 3 seconds
		// run.
		for (int wave = 0; wave < 3 && lab.isPlaying; wave++) {
			foreach (EnemyInstance enemy in lab.battleScene.enemyInstances)
				enemy.enemyData.hp = 1;
			BattleTests.SetBoard(lab, BattleTests.WaterLineBoard);
			Program.Execute("drag gem8 gem2");
			Program.Run(3);
		}
	}

	static List<string> Names(List<AudioClip> clips) {
		// The names let clip lists be compared as plain strings.
		return clips.ConvertAll(clip => clip.name);
	}

	[Fact]
	public void TheMenuPausesTheBattlePagesTheTipsResumesOrQuitsAfterAConfirmationWithTheFloorLost() {
		Labyrinth lab = BattleTests.EnterFloor();
		int coin = ServerCom.user.coin;
		Program.Execute("tap menu_Btn");
		var menu = Assert.IsType<Overlay_GamePlay_MainMenu_View>(ViewController.currentView);
		Assert.Equal("Floor:1", menu.floorName_TM.text);
		Assert.Equal("Waves:2", menu.battleName_TM.text);
		Assert.False(lab.diamondMenu.gameObject.activeSelf);
		// Paused: the board takes no move.
		BattleTests.SetBoard(lab, BattleTests.WaterLineBoard);
		// While the menu pauses the battle the drag changes nothing, so the first enemy's hp stays
		// at 300.
		Program.Execute("drag gem8 gem2");
		Assert.Equal(300, lab.battleScene.enemyInstances[0].enemyData.hp);

		// The tips: next up to the last, then back.
		for (int i = 0; i < 3; i++)
			Program.Execute("tap nextButton");
		// Three taps from the first tip stop at the last: 0, 1, 2, 2. Back then gives 1.
		Assert.Equal(2, menu.topTips.currentIndex);
		Program.Execute("tap backButton");
		Assert.Equal(1, menu.topTips.currentIndex);

		Program.Execute("tap Resume");
		Assert.IsType<Empty_View>(ViewController.currentView);
		Assert.False(PauseManager.instance.isPaused);
		// The diamond menu, hidden under the pause menu, returns on resume.
		Assert.True(lab.diamondMenu.gameObject.activeSelf);

		// Quitting asks first; cancelled, the menu stays.
		Program.Execute("tap menu_Btn");
		Program.Execute("tap Quit");
		Assert.Equal("Quit the dungeon?", PopUpDialog.instance.title_TM.text);
		// Middle cancels the quit prompt, and Left confirms it. A confirmed quit ends the floor
		// lost, with the coins unchanged.
		Program.Execute("tap Middle");
		Assert.IsType<Overlay_GamePlay_MainMenu_View>(ViewController.currentView);
		Program.Execute("tap Quit");
		Program.Execute("tap Left");
		Assert.Null(GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Assert.Equal(DungeonBattle.Phase.LOSE, DungeonBattleModel.instance.battle.phase);
		Assert.Equal(coin, ServerCom.user.coin);
		// The way back is to before the dungeon: the helper pick.
		Program.Execute("back");
		Assert.IsType<Inventory_HelperSelection_View>(ViewController.currentView);
	}

	[Fact]
	public void TheSettingsTurnTheMusicAndTheSoundAtOnceAndARestartKeepsThem() {
		BattleTests.EnterFloor();
		AudioSource music = AudioController.bgm.source, effects = AudioController.sfx.source;
		Program.Execute("tap menu_Btn");
		Program.Execute("tap Settings");
		var settings = Assert.IsType<Overlay_GamePlay_Setting_View>(ViewController.currentView);
		Program.Execute("tap musicDown_Btn");
		Program.Execute("tap musicDown_Btn");
		// Two steps down from 1 give 1 − 2 × 0.1 = 0.8, compared to 3 decimals to allow for float
		// rounding.
		Assert.Equal(0.8f, music.volume, 3);
		Program.Execute("tap musicSwitch_Btn");
		Assert.False(music.isPlaying);
		Program.Execute("tap musicSwitch_Btn");
		Assert.True(music.isPlaying);
		// Switching the sound off mutes the effects but keeps their volume, which the label still
		// shows as 100%.
		Program.Execute("tap soundSwitch_Btn");
		Assert.True(effects.mute);
		Assert.Equal("Sound: off 100%", settings.optionDialog_GO.GetComponent<OptionDialog_Prefab>().sound_TM.text);
		Program.Execute("back");
		Assert.IsType<Overlay_GamePlay_MainMenu_View>(ViewController.currentView);

		PlayerDataTests.Reboot();
		Program.Boot();
		// After the reboot the music keeps 0.8 and stays on, having been switched off and back on,
		// while the effects stay off.
		Assert.Equal(0.8f, AudioController.bgm.defaultVolume, 3);
		Assert.True(AudioController.bgm.enabled);
		Assert.False(AudioController.sfx.enabled);
	}

	[Fact]
	public void TheTeamInfoShowsTheTeamsCardsAndSkillsAndGoesBackIntoTheDungeon() {
		Labyrinth lab = BattleTests.EnterFloor();
		Program.Execute("tap menu_Btn");
		Program.Execute("tap Team");
		var info = Assert.IsType<Overlay_GamePlay_TeamInfo_View>(ViewController.currentView);
		// The first team's two cards, then empty slots; the helper's slot.
		Assert.NotNull(info.transform.Find("Decks/PositionRoot_2").GetComponentInChildren<CardIcon>());
		Assert.Null(info.transform.Find("Decks/PositionRoot_3").GetComponentInChildren<CardIcon>());
		Assert.Equal("Lv.1", info.helperItem.addOn.BotText_TC.text);
		// With two cards or more the helper's skills fill the labels: its leader skill first.
		Card helper = GameDynamicData.data.userInfo.helperCard;
		Assert.Equal("Pup's Call", info.mySkillName.TextField.text);
		// The expected leader text is built from the helper's own description with a [Leader]
		// prefix, not from a fixed string.
		Assert.Equal("[Leader] " + helper.GetSkill2Desc(), info.mySkillDesc.TextField.text);
		Assert.Equal("Tide Turn", info.friendSkillName.TextField.text);
		Assert.Equal("[Active] Turns the gems of one element into another", info.friendSkillDesc.TextField.text);

		Program.Execute("tap menuBtn_R");
		// menuBtn_R returns straight to play, unpaused.
		Assert.IsType<Empty_View>(ViewController.currentView);
		Assert.False(PauseManager.instance.isPaused);
		Assert.True(lab.isPlaying);
	}

	[Fact]
	public void AFloorWonShowsItsLootCoinsAndExpInTheStageClearThenTheWorldMap() {
		Labyrinth lab = BattleTests.EnterFloor();
		int coin = ServerCom.user.coin, exp = ServerCom.user.accumulativeLevelExp;
		// Marks the first floor not cleared on the server, so the win must set the flag again.
		GameServer.state["world"]["floors"][0]["cleared"] = false;
		WinWaves(lab);
		Assert.IsType<Overlay_GamePlay_Reward_View>(ViewController.currentView);
		Assert.Equal(DungeonBattle.Phase.WIN, DungeonBattleModel.instance.battle.phase);
		StageClearAnimation stageClear = ObjRoot.stageClear.GetComponent<StageClearAnimation>();
		Assert.Equal("Stage clear", stageClear.title_TM.text);
		Assert.Equal("Loot: coin x50\nCoins: +63\nExp: +30", stageClear.message_TM.text);
		// The client's coins and total exp grow by the figures in the message, 63 and 30.
		Assert.Equal(coin + 63, ServerCom.user.coin);
		Assert.Equal(exp + 30, ServerCom.user.accumulativeLevelExp);
		Assert.True((bool)GameServer.state["world"]["floors"][0]["cleared"]);

		Program.Execute("tap tapDetection_Btn");
		// A second after the tap, the world map is up, the play scene is gone, no pop-up remains
		// and the music has stopped.
		Program.Run(1);
		Assert.IsType<WorldMap_WorldMap_View>(ViewController.currentView);
		Assert.Null(GameObject.Find(Core.Config.SceneName.GAMEPLAY_SCENE));
		Assert.Null(PopUpDialog.instance);
		Assert.False(AudioController.bgm.source.isPlaying);
	}

	[Fact]
	public void TheTreasureRoomsChestIsEatenOnATapAndItsCoinsCountInTheFloorsLoot() {
		Labyrinth lab = EnterTreasureFloor();
		TreasureController chest = TreasureController.instance;
		// The chest holds one of four coin amounts and shows it as "+" and the amount. The room
		// starts with no enemies.
		Assert.Contains(chest.money, new[] { 10, 5, 3, 1 });
		Assert.Equal("+" + chest.money, chest.text_GO.GetComponent<TextMesh>().text);
		Assert.Empty(lab.battleScene.enemyInstances);

		// Eating the chest removes the room and adds its coins to the floor's count without
		// counting a saved chest. It also brings in the enemies.
		Program.Execute("tap treasure_GO");
		Assert.Null(GameObject.Find("treasureRoom"));
		FindOfferModeMB treasure = lab.world.findOfferModeMB;
		Assert.Equal(chest.money, treasure.coins);
		Assert.Equal(0, treasure.savedChests);
		Assert.NotEmpty(lab.battleScene.enemyInstances);

		WinWaves(lab);
		// The floor's loot line lists the chest's coins after the other loot.
		Assert.StartsWith("Loot: coin x80 coin x" + chest.money + "\n", ObjRoot.stageClear.GetComponent<StageClearAnimation>().message_TM.text);
	}

	[Fact]
	public void AChestKeptForTheDisplayCountsItsCoinsToo() {
		Labyrinth lab = EnterTreasureFloor();
		// A chest kept for display counts as saved and still adds its coins.
		TreasureController.instance.SaveTreasureForDisplay();
		Program.Run(1);
		Assert.Equal(1, lab.world.findOfferModeMB.savedChests);
		Assert.Equal(TreasureController.instance.money, lab.world.findOfferModeMB.coins);
		Assert.Null(GameObject.Find("treasureRoom"));
	}

	[Fact]
	public void TheBattlePlaysItsMusicAndTheEffectsOfItsRoundsOnTheAudioChannels() {
		Labyrinth lab = BattleTests.EnterFloor();
		AudioSource music = AudioController.bgm.source, effects = AudioController.sfx.source;
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("BATTLE", music.clip.name);
		Assert.Equal(1f, music.volume);
		// Cleared so that only the move's effects are listed; the gem-eating sound must come
		// first.
		effects.played.Clear();
		BattleTests.SetBoard(lab, BattleTests.WaterLineBoard);
		Program.Execute("drag gem8 gem2");
		Program.Run(5);
		List<string> played = Names(effects.played);
		Assert.Equal("eatGemClip", played[0]);
		Assert.Contains("hitMonster", played);
		Assert.Contains("monsterAttack", played);
		string screen = Program.Screen();
		Assert.Contains("[music BATTLE, volume 1]", screen);
		// The screen dump carries one line for each audio channel.
		Assert.Contains("[volume 1, effects eatGemClip hitMonster", screen);
	}

	[Fact]
	public void TheMusicFadesPausesAndResumesInPlaceWhereAStopRewindsAndTheEffectsPlayNoClipTwiceAtOnce() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		AudioController.BGM bgm = AudioController.bgm;
		AudioController.setVolume("BGM", 0);
		AudioController.PlayMusic(TOS.BgmId.BATTLE);
		Program.Run(0.5f);
		// From volume 0 the music fades in: between 0.3 and 0.7 after half a second, and full
		// after 1.5 seconds.
		Assert.InRange(bgm.source.volume, 0.3f, 0.7f);
		Program.Run(1);
		Assert.Equal(1f, bgm.source.volume);

		bgm.Pause();
		float at = bgm.source.time;
		Program.Run(1);
		bgm.Resume();
		// Resume continues from where Pause left off, to within two decimals.
		Assert.Equal(at, bgm.source.time, 2);
		Program.Run(1);
		// The track playing goes on; a stop rewinds it.
		AudioController.PlayMusic(TOS.BgmId.BATTLE);
		// Playing the track that is already playing doesn't restart it, so after another second
		// its time is past at + 0.9.
		Assert.True(bgm.source.time > at + 0.9f);
		bgm.Stop();
		Assert.Equal(0f, bgm.source.time);
		bool faded = false;
		AudioController.PlayMusic(TOS.BgmId.BOSS);
		Program.Run(1.5f);
		// The fade-out starts 1.5 seconds into BOSS. Within 1.5 seconds it reaches 0 and calls
		// back, and the clip stays loaded.
		bgm.FadeOut(() => faded = true);
		Program.Run(1.5f);
		Assert.Equal("BOSS", bgm.source.clip.name);
		Assert.True(faded);
		Assert.Equal(0f, bgm.source.volume);

		AudioController.SFX sfx = AudioController.sfx;
		sfx.Play(TOS.SfxId.SE_MONEY_CLICK);
		// The same clip asked for twice at once is played once. The call 0.5 seconds later plays
		// it again, so the list holds two SE_MONEY_CLICK entries.
		AudioController.Play(AudioLibrary.MONEY_CLICK);
		Program.Run(0.5f);
		AudioController.Play(AudioLibrary.MONEY_CLICK);
		sfx.PlayPitch(TOS.SfxId.SE_MONEY_LAST, 1.5f);
		// PlayAfter waits its second, so SE_RECRUIT appears as the fourth entry only after the
		// 1.5-second run.
		sfx.PlayAfter(TOS.SfxId.SE_RECRUIT, 1);
		Assert.Equal(new List<string> { "SE_MONEY_CLICK", "SE_MONEY_CLICK", "SE_MONEY_LAST" }, Names(sfx.source.played));
		Assert.Equal(1.5f, sfx.source.pitch);
		Program.Run(1.5f);
		Assert.Equal("SE_RECRUIT", sfx.source.played[3].name);
	}
}
