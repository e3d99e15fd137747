/*
 * Tags a prefab with a Type chosen in the inspector. Menu option kinds number from 1001, the audio
 * source template is 8001, and NONE is 0.
 */
using UnityEngine;

public class PrefabIdentifier : MonoBehaviour
{
    public Type type;

    void Awake()
    {
    }

    public enum Type
    {
        NONE = 0,
        MENU_OPTION_DUNGEON = 1001,
        MENU_OPTION_STAGE = 1002,
        MENU_OPTION_BASIC = 1003,
        MENU_OPTION_CARD = 1004,
        MENU_OPTION_PLAYER = 1005,
        AUDIO_SOURCE_TEMPLATE = 8001,
    }
}
