/*
 * The last instance to run Awake becomes _monLib, which exposes template monsters and icon
 * textures set in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterLibrary : MonoBehaviour
{
    public static MonsterLibrary _monLib;
    public List<Monster> templateMonster;

    public Texture2D[] mon_icon;
    public Texture2D remove_icon;

    public bool dirty=false;

    public void Awake()
    {
        _monLib = this;
    }
}
