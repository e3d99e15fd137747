using System;
using System.Collections.Generic;

public class Guild
{
    public int gid;
    public string name;
    public string description;
    public List<User> members;

    private Queue<String> _messages;
    private DateTime lastMessageUpdate;

    public Guild(GameJSON.Guild json)
    {
    }
}
