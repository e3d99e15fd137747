namespace GameJSON
{
    /// A server answer: its code (0 is success), its message and the player it carries.
    public class BaseJson
    {
        public int code;
        public string message;
        public User user;
    }
}
