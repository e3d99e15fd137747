using UnityEngine;
using Xunit;

[Collection("engine")]
public class DialogTests {
	[Fact]
	public void DialogShowsItsTextsAndATappedButtonRunsItsActionAndHidesTheDialog() {
		EngineHost.Reset();
		string tapped = null;
		var db = new DialogBuilder("Restore", "Continue the battle?");
		db.AddButton("Continue", () => tapped = "Continue");
		db.AddButton("Give up", () => tapped = "Give up");
		db.Show();
		Program.Run(0.1f);

		string screen = Program.Screen();
		Assert.Contains("\"Restore\"", screen);
		Assert.Contains("\"Continue the battle?\"", screen);
		Assert.Contains("\"Give up\"", screen);

		Program.Execute("tap Middle");
		Assert.Equal("Give up", tapped);
		Assert.DoesNotContain("Continue the battle?", Program.Screen());
	}
}
