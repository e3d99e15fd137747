/*
 * Holds references to dialog, scroll, button, loading and progress prefabs and two fonts, which
 * other code reaches through the static instance. Beside them sit static flags that several
 * scripts read and write.
 */
using UnityEngine;

public class Boot_Prefab_Library : MonoBehaviour
{
    public static Boot_Prefab_Library instance = null;
    
    public GameObject p_characterStoryPanel;
    
    public GameObject Dialog_Top;
    public GameObject Dialog;
    public GameObject Dialog_Owl;
    public GameObject Dialog_Story;
    public GameObject Dialog_Progress;
    public GameObject Dialog_AVG;
    public GameObject DialogTextMesh;
    public GameObject Name_AVG;
    public GameObject ScrollBarDialog;
    public GameObject ScrollBar;
    public GameObject ScrollMessage;
    public GameObject SingleButton;
    public GameObject p_LoadingImage;
    public GameObject p_ProgressPart;

    public static string str;
    public Font font_Arial;
    public Font font_Special;

    //Load
    public static bool GetZone = false;
    public static bool ResetZone = false;
    public static bool HandleIsAvailable = false;

    //BG
    public static bool ShowNew = false;
    public static bool ShowBouns = false;
    public static bool ShowSpecial = false;
    public static bool ShowStory = false;
    public static bool RunCloudController = false;
    public static bool PlayAudio = false;
    public static bool SetBG = false;
    public static bool DestroyNewAndBouns = false;
    public static bool CoreLogic = false;
    public static bool FadeIn = false;
    public static bool RunPrewalkIn = false;
    public static bool LoopContent = false;

    private void Awake()
    {
        // Whichever instance runs Awake last replaces the reference, and until one does, instance
        // is null.
        instance = this;
    }
}
