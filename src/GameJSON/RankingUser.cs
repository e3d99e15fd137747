namespace GameJSON
{
    /// A player as the friends' ranking shows them: best attack, rounds and the floor reached.
    public class RankingUser : BaseUser
    {
        public int maxAttack;
        public int rounds;
        public string currentFormattedFloor;
        public bool notifyDisabled;
    }
}
