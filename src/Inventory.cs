/*
 * Holds cards keyed by card id and item amounts keyed by item id, plus a capacity that is only
 * stored.
 */
using System.Collections.Generic;
using GameJSON;
using ICSharpCode.SharpZipLib.BZip2;

public class Inventory
{
    public Dictionary<int, Card> cards;
    public Dictionary<string, int> items;
    public int maxCapacity;

    public Inventory(int maxCapacity)
    {
        cards = new Dictionary<int, Card>();
        items = new Dictionary<string, int>();
        this.maxCapacity = maxCapacity;
    }

    public void SetCapacity(int _maxCapacity)
    {
        maxCapacity = _maxCapacity;
    }
}
