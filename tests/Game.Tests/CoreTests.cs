using Xunit;

[Collection("engine")]
public class CoreTests : System.IDisposable {
	public void Dispose() {
		PlayerDataTests.Reboot();
	}

	[Fact]
	public void StaminaRechargesOverTimeUpToTheMost() {
		PlayerDataTests.ResetGame();
		Program.Boot();
		Program.Execute("tap background_GO");
		Assert.Equal(18, ServerCom.user.currentStamina);

		Program.Run(610);
		Assert.Equal(20, ServerCom.user.currentStamina);

		Program.Run(300 * 12);
		Assert.Equal(30, ServerCom.user.currentStamina);
	}

	[Fact]
	public void RechargeCountsOnlyThePastSpanAndNeverOverfills() {
		GameDynamicData.data = new GameDynamicData();
		GameDynamicData.data.userInfo.stamina = 25;
		GameDynamicData.data.userInfo.maxStamina = 30;
		int stamina = (int)Resource.STAMINA;
		Assert.Equal(0, Core.GetRechargableAmount(300, 900f, 999, stamina));
		Assert.Equal(0, Core.GetRechargableAmount(300, -299f, 999, stamina));
		Assert.Equal(3, Core.GetRechargableAmount(300, -900f, 999, stamina));
		Assert.Equal(5, Core.GetRechargableAmount(300, -9000f, 999, stamina));
		Assert.Equal(2, Core.GetRechargableAmount(300, -9000f, 2, stamina));
	}
}
