namespace GameJSON
{
    /// A floor of a stage: the stamina it costs, the star level it suggests, its boss, its bonus
    /// (extra waves, and the items' merge rate in hundredths), its waves of enemies, and the
    /// player's entries left and whether the player has cleared it. A floor with a parent floor
    /// belongs to it.
    public class Floor
    {
        public int floorId;
        public int stageId;
        public int floorParentId;
        public int stamina;
        public int suggestStar;
        public string boss;
        public Bonus bonus;
        public Wave[] waves;
        public int floorRemainCount;
        public bool cleared;

        public class Bonus
        {
            public int wave;
            public int merge;
        }
    }
}
