/*
 * A basic title row under its own type, adding no members.
 */
using UnityEngine;

public class ScrollMenuOptionCardOption : ScrollMenuOptionBasic
{
}
