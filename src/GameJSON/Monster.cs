/*
 * A plain data holder of public fields with no methods or checks, which GameJSON.Card extends with
 * a card's own state; any field never set keeps its type's default (0, false or null).
 */
namespace GameJSON
{
    /// A monster of the monster book as the server sends it.
    public class Monster
    {
        public int monsterId;
        public string name;
        public int seriesId;
        public int levelType;
        public int type;
        public int attribute;
        public int star;
        public int rare;
        public int size;
        public double width;
        public double height;
        public int maxLevel;
        public int expType;
        public int attackDuration;
        public int leaderSkillId;
        public int partySkillId;
        public NormalSkill normalSkill;
        public int baseMergeExp;
        public int incMergeExp;
        public int baseSellCoin;
        public int incSellCoin;
        public int baseKillCoin;
        public int incKillCoin;
        public int baseEvolveCoin;
        /// <summary>
        /// Card figures come as minimum and maximum pairs, while the enemy figures below pair a
        /// minimum with an increment instead.
        /// </summary>
        public int minCardHP;
        public int maxCardHP;
        public int minCardAttack;
        public int maxCardAttack;
        public int minCardRecover;
        public int maxCardRecover;
        public int minEnemyHP;
        public int incEnemyHP;
        public int minEnemyAttack;
        public int incEnemyAttack;
        public int minEnemyDefense;
        public int incEnemyDefense;
        public int evolveMonsterId;
        /// <summary>
        /// As an array this may be null or empty when nothing sets it.
        /// </summary>
        public int[] evolutionRule;
        public int shadowOffsetX;
        public int shadowOffsetY;
        public int shadowType;
        public int groupId;
        public int flags;
        public bool isUltimateEvolvable;
        public string appearFloor;
    }
}
