/*
 * The base class for many effect scripts, with shared static references and scratch fields. Being
 * static, tmpT, tmpInt and the loop counters i through c are shared by every subclass instance. A
 * method looping with one of them must not call another that uses the same one inside that loop.
 * floorAttribute and floorAttributeArg keep the current floor values.
 */
using UnityEngine;

public class JO : MonoBehaviour {
    protected static AssetBank assetBank;
    protected static GamePlay gamePlay;
    protected static Puzzle puzzle;
    public static Transform tmpT;
    protected static int tmpInt,
        tmp2Int;
    protected static bool tmpBool;
    protected static Renderer tmpR;
    protected static Rigidbody tmpRB;
    protected static float tmpFloat;
    protected static Transform[] tmpTArray;
    public static GameObject tmpGO;
    protected static TextMesh tmpTextMesh;
    protected static Renderer tmpRenderer;
    protected static GUI_Button tmpMyGUIButton;
    protected static int i,
        j,
        k,
        a,
        b,
        c;
    protected static Shader pureColorShader;
    public static int floorAttribute; // a variable to remember current floorAttribute
    public static int floorAttributeArg; // a variable to remember current floorAttributeArg
    private static bool alreadyHaveDuckSound = false;
}
