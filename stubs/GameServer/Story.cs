// Stand-in for the game's server, its story call: the monster table, which monster tells each
// story at each stage, its name and its words.
using LitJson;

public static partial class GameServer {
	static string StoryMonsters() {
		JsonData answer = new JsonData();
		answer["monsters"] = JsonMapper.ToObject(state["storyMonsters"].ToJson());
		return Answer(answer);
	}
}
