/*
 * One piece of loot (coins, diamonds, a monster card or an item), built from a type and an id or
 * from server JSON.
 */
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

    private static Dictionary<string, int> TYPE_DICT = new Dictionary<string, int>
    {
        {"coin", (int)Type.COIN},
        {"diamond", (int)Type.DIAMOND},
        {"monster", (int)Type.MONSTER},
        {"item", (int)Type.ITEM}
    };

    /// A monster loot is a new card of the monster id; an item loot is the item id.
    public Loot(Type type, int id)
    {
        this.type = type;
        // For MONSTER and ITEM the id names the thing and amount stays 1; for other types the id
        // is the amount, so Loot(Type.COIN, 500) gives 500 coins.
        amount = 1;
        if (type == Type.MONSTER)
            card = new Card(id, false);
        else if (type == Type.ITEM)
            itemId = id;
        else
            amount = id;
    }

    public Loot(LootItem json)
    {
        int lootType;
        // A null or unknown type string leaves lootType at 0, which is NONE.
        TYPE_DICT.TryGetValue(json.type ?? "", out lootType);
        type = (Type)lootType;
        itemId = json.id;
        amount = json.amount;
        if (json.card != null)
            card = new Card(json.card);
    }
}
