namespace GameJSON
{
    /// One of the player's cards: its monster with the card's own state.
    public class Card : Monster
    {
        public int cardId;
        public int exp;
        public int level;
        public int skillLevel;
        public int bonus;
        public bool bookmark;
        public bool viewed;
        public int created;
        public int expireTimeStampInSec;
    }
}
