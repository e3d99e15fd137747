using System.Collections.Generic;

/// The monsters' master table: which monster each story shows at each stage, its name and what it
/// tells.
public static class MonsterTable {
	public static List<Monster> monsters = new List<Monster>();

	public class Monster {
		public int monsterId;
		public int storyId;
		public int stage;
		public string name;
		public string story;
	}
}
