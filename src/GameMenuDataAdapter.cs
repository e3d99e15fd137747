/*
 * A class whose only member is an empty constructor.
 */
using UnityEngine;

public class GameMenuDataAdapter
{
    public GameMenuDataAdapter()
    {
    }
}
