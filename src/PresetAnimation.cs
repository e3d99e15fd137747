/*
 * Holds shared presets for looping interface animations: text meshes for beat effects, an update
 * rate, tk2d sprites, and materials for card icon backgrounds, with serializable preset and store
 * entries edited in the inspector. Static members such as enable, ChangeFont, updateSeed and
 * overlayShinningPlatimun_M are declared next to a private static __instance field. Nested helpers
 * cover text color changes, toggling text between two strings, and heartbeats on sprites or game
 * objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PresetAnimation : MonoBehaviour
{
    private bool _enable;
    public TextMesh heartBeatText_TM;
    public TextMesh redBeatText_TM;
    public TextMesh greenBeatText_TM;
    public TextMesh blueYellowBeatText_TM;
    public static float updateSeed;
    public int updatePerSecond;
    private int selectedUpdateCursor;
    public tk2dSprite trueColorAdditve_Sprite;
    public tk2dSprite trueColorFade_Sprite;
    public Material cardIconBackground_MaterialSample;
    public Material cardIconBackground_MaterialNone;
    /// <summary>
    /// Arrays of serializable entries, so each element's fields appear in the inspector.
    /// </summary>
    public CardIconBackgroundPreset[] cardIconBackgroundPresets;
    public CardIconBackgroundStore[] cardIconBackgroundStores;
    public Material overlayShinningTemplate_M;
    public static Material overlayShinningPlatimun_M;
    public Material upgradeBonus_Material;

    private static PresetAnimation __instance = null;

    void Init()
    {
    }

    /// <summary>
    /// Has only a setter, so callers can switch it but never read it back.
    /// </summary>
    public static bool enable
    {
        set
        {
        }
    }

    void Update()
    {
    }

    void _LoopAnimation()
    {
    }

    public static void ChangeFont(TextMesh tm)
    {
    }

    void _CardIconBackground_Start()
    {
    }

    void _CardIconCreateMaterial(int index)
    {
    }

    public class RedBeatText
    {
        public RedBeatText(TextMesh textMesh)
        {
        }
    }

    public class GreenBeatText
    {
        public GreenBeatText(TextMesh textMesh)
        {
        }
    }

    public class BlueYellowBeatText
    {
        public BlueYellowBeatText(TextMesh textMesh)
        {
        }
    }

    public class HeartBeatText
    {
        public TextMesh heartBeatText_TM;

        public HeartBeatText(TextMesh heartBeatText_TM)
        {
        }
    }

    public class TextColorChange
    {
        public static void Start(TextContent textContentObject, Color colorFrom, Color colorTo)
        {
        }

        public static void Stop(TextContent textContentObject)
        {
        }

        public static void Stop(TextContent textContentObject, Color color)
        {
        }
    }

    public class TextToggle
    {
        /// <summary>
        /// Starts null, so any reader has to check it before use.
        /// </summary>
        public static List<Sample> samples = null;

        public static void Start(TextContent textContentObject, string textA, string textB)
        {
        }

        public static void Stop(TextContent textContentObject, string textA = null)
        {
        }

        /// <summary>
        /// One toggle entry: the text object plus the two strings it alternates between.
        /// </summary>
        public class Sample
        {
            public TextContent textContentObject;
            public string textA;
            public string textB;

            public Sample(TextContent textContentObject, string textA, string textB)
            {
            }
        }
    }

    public class HeartBeat
    {
        public static void Start(tk2dSprite sprite)
        {
        }

        public static void Stop(tk2dSprite sprite)
        {
        }

        public static void Start(GameObject gameobject)
        {
        }

        public static void Stop(GameObject gameobject)
        {
        }

        public static void _Stop(GameObject gameobject)
        {
        }

        /// <summary>
        /// Callers pass onChange, which decides how each changing value is applied to the target.
        /// </summary>
        static void _Start(GameObject gameobject, Action<float> onChange)
        {
        }
    }

    /// <summary>
    /// [Serializable] lets Unity show these fields inside the cardIconBackgroundPresets array.
    /// </summary>
    [Serializable]
    public class CardIconBackgroundPreset
    {
        public string name;
        public float speed;
        public Texture2D mainTexture;
        public Texture2D maskTexture;
    }

    /// <summary>
    /// Bundles four material variants, normal, dim, transparent and overlay, with a speed.
    /// </summary>
    [Serializable]
    public class CardIconBackgroundStore
    {
        public Material material;
        public Material material_dim;
        public Material material_transparent;
        public Material material_overlay;
        public float speed;
    }
}
