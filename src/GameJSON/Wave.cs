namespace GameJSON
{
    /// One wave of a stage: its enemies, each a monster of the book at a level with its loot.
    public class Wave
    {
        public bool alert;
        public Enemy[] enemies;

        public class Enemy
        {
            public int monsterId;
            public int level;
            public LootItem loot;
        }
    }
}
