using System.Collections.Generic;
using GameJSON;
using GameDataEditor;
using ICSharpCode.SharpZipLib.BZip2;

public class Inventory
{
    public Dictionary<int, Card> cards;
    public Dictionary<string, int> items;
    public int maxCapacity;

    public Inventory(int maxCapacity)
    {
    }

    public void SetCapacity(int _maxCapacity)
    {
    }
}
