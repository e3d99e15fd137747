using UnityEngine;
using Xunit;

[Collection("engine")]
public class CharacterStoryPanelTests {
	[Fact]
	public void ShowPutsTheStoryAndTheMonsterOnTheScreenAndKillRemovesThem() {
		EngineHost.Reset();
		var parent = new GameObject("StoryRoot");
		var panel = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("CharacterStoryPanel"))).GetComponent<CharacterStoryPanel>();
		panel.base_GO.AddComponent<MeshRenderer>();
		panel.Show(new Card(2, false), "A knight of the old keep.", parent.transform);
		Program.Run(0.5f);

		Assert.Contains("\"A knight of the old keep.\"", Program.Screen());
		Assert.True(panel.texture_GO.activeSelf);
		Assert.Equal("2", panel.base_GO.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal(0.25f, panel.base_GO.transform.localScale.x);

		panel.Kill();
		Program.Run(0.5f);
		Assert.DoesNotContain("A knight of the old keep.", Program.Screen());
	}
}
