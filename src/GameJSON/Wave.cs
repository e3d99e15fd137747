namespace GameJSON
{
    /// One wave of a stage: its enemies, each a monster of the book (its data, as the battle gets
    /// it) at a level with its loot.
    public class Wave
    {
        public bool alert;
        public Enemy[] enemies;

        public class Enemy : Monster
        {
            public int level;
            public LootItem loot;
            /// Its attribute (Enemy.Characteristic) and its traits, if it has any.
            public int characteristic;
            public int[] traits;
        }
    }
}
