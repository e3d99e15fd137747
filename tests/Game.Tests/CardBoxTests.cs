using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class CardBoxTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	static JsonData ServerUser {
		get { return GameServer.state["user"]; }
	}

	/// Signed in, on the world map.
	static void SignIn() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
	}

	[Fact]
	public void HelperPickListsTheFriendsHelperCardsAndHandsOnTheOneTapped() {
		SignIn();
		Card picked = null;
		ControlCardSelectHelper.dictHelperSelectState[Card.Monster.Steps.STEP2_SELECT_HELPER] = () => picked = Managers.LobbyScene.selectedCard;
		ViewController.SwitchView(ViewIndex.INVENTORY_HELPERSELECTION);
		Program.Run(1);
		Assert.Contains("\"Lv.15\"", Program.Screen());
		Assert.Null(GameObject.Find("ListView[Item 1]"));

		Program.Execute("tap ListView[Item 0]");
		Assert.Equal(9001, picked.cardId);
		Assert.True(picked.isHelperCard);
		Assert.Equal("Aqua Hound", picked.cardName);
	}
}
