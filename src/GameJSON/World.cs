namespace GameJSON
{
    /// The world the player plays, with the player's progress: the zones (rows: zone id, which is
    /// its Zone.Type, and name), the stages (rows, see Stage), the floors, and the monster table's
    /// rows (monster id, story id, stage) that the game shows on entering a dungeon.
    public class World
    {
        public string[][] zones;
        public string[][] stages;
        public Floor[] floors;
        public int[][] monsterTable;
    }
}
