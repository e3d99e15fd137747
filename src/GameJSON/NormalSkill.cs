/*
 * A skill's data with no logic: its id, current and maximum level, and cooldown bounds.
 */
namespace GameJSON
{
    public class NormalSkill
    {
        public int skillId;
        public int maxLevel;
        public int minCoolDown;
        public int maxCoolDown;
        public int level;
    }
}
