namespace GameJSON
{
    /// A server answer: its code (0 is success), its message, the player it carries and its time.
    public class BaseJson
    {
        public int code;
        public string message;
        public User user;
        /// The server's time of the answer (unix seconds).
        public int serverTime;
    }
}
