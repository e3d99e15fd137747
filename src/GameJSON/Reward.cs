/*
 * Data for one reward with no logic: its id, category, type and text, whether it is new, claimed
 * or locked, its values, and two lock counters.
 */
namespace GameJSON
{
    public class Reward
    {
        public int rewardId;
        public string category;
        public int rewardType;
        public string title;
        public string message;
        public bool isNew;
        public bool claimed;
        public int rewardValue;
        public int extraValue;
        public bool isLocked;
        public int lockedCurrent;
        public int lockedTarget;
    }
}
