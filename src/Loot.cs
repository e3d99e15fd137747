using System;
using System.Collections.Generic;
using GameJSON;

public class Loot
{
    public enum Type
    {
        NONE, COIN, DIAMOND, MONSTER, ITEM
    };

    public Type type;
    public Card card;
    public int itemId;
    public int amount;

    private static Dictionary<string, int> TYPE_DICT;

    public Loot(Type type, int id)
    {
    }

    public Loot(LootItem json)
    {
    }
}
