/*
 * A View subclass that adds no members of its own.
 */
using UnityEngine;

public class MonsterSelectionTemplate : View
{
}
