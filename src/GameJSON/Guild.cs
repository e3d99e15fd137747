/*
 * Server data for a guild: id, name, description, member players and messages.
 */
namespace GameJSON
{
    public class Guild
    {
        public int gid;
        public string name;
        public string description;
        public User[] members;
        public string[] messages;
    }
}
