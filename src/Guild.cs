/*
 * Builds a guild from its JSON: members become User objects, messages go into a queue in their
 * given order, and the build time is kept as the last message update.
 */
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
        gid = json.gid;
        name = json.name;
        description = json.description;
        members = new List<User>();
        foreach (GameJSON.User member in json.members ?? new GameJSON.User[0])
        {
            // User takes a BaseJson, so each member is wrapped in one first; null member or
            // message arrays give empty collections.
            GameJSON.BaseJson memberJson = new GameJSON.BaseJson();
            memberJson.user = member;
            members.Add(new User(memberJson));
        }
        _messages = new Queue<String>(json.messages ?? new string[0]);
        lastMessageUpdate = DateTime.UtcNow;
    }
}
