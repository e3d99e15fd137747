/*
 * Static state shared by GUILib and the two button detectors. It holds the GUI camera, the screen
 * and the current area in world units and in pixels, the stack of nested group rectangles, the
 * list of shown groups, and a counter that gates button detection. GUILib.Init fills most of it
 * and must run before anything reads it. GUILib's area, layer and group calls keep top, left,
 * depth and the subGroup fields in step with each other.
 */
using UnityEngine;

/// <summary>
/// The GUILib Public Object
/// </summary>
public class GUILibObject : MonoBehaviour {

	#region Constant
	public const int maxNumOfWordForAutoAlignText = 35;
	/// <summary>
	/// At most this many groups may be shown, and this many beginGroup calls nested, at once, since
	/// Init makes every array this long.
	/// </summary>
	public const int maxNumOfEnabledGUIGroup = 10;
	public const int maxNumOfItemPerGUIGroup = 100;
	public const int maxNumOfWordPerAutoAlignText = 60;
	public const float depthPerGUIItem = 0.0001f;
	/// <summary>
	/// World Z step between GUI layers: startGUILayer puts layer n at depth -2n, so layer 3 sits at
	/// z -6.
	/// </summary>
	public const int depthPerLayer = 2;
	#endregion
	#region public Data Member

	/// <summary>
	/// World units per screen pixel, set by Init. Example: orthographic size 5 on a 1000 by 500
	/// screen gives a 20 by 10 world screen and 0.02 for both ratios.
	/// </summary>
	public static float widthRatio;
	public static float heightRatio;
	public static DetectGUIButton detectGUIButton;
	public static DetectGUIButton1 detectGUIButton1;
	
	public static Collider blockControlMaskC;
	
	public static Camera scrollViewCamera;
	public static Transform scrollViewCameraT;
	
	public static float widthToHeight;
	public static float heightToWidth;
	
	/// <summary>
	/// Edges of the current area in the GUI camera's world, centred on zero: SetArea makes top half
	/// the height and left minus half the width.
	/// </summary>
	public static float top;
	public static float bottom;
	public static float left;
	public static float right;
	public static float halfWidth;
	public static float width;							
	public static float height;	
	public static float halfHeight;
	
	/// <summary>
	/// The part of the area that beginGroup narrows and endGroup restores; the fractions beginGroup
	/// takes are measured from subGroupLeft and subGroupTop, with y going down.
	/// </summary>
	public static float subGroupTop;
	public static float subGroupBottom;
	public static float subGroupLeft;
	public static float subGroupRight;
	public static float subGroupHalfWidth;
	public static float subGroupWidth;
	public static float subGroupHeight;
	public static float subGroupHalfHeight;
	public static Transform subGroupParent;
	
	/// <summary>
	/// The whole screen in world units, from the camera's orthographic size and centred on zero;
	/// unlike the area fields, FixedRatio leaves these as they are.
	/// </summary>
	public static float wholeScreenWidth;
	public static float wholeScreenHalfWidth;
	public static float wholeScreenTop;
	public static float wholeScreenBottom;
	public static float wholeScreenLeft;
	public static float wholeScreenRight;
	public static float wholeScreenHeight;
	public static float wholeScreenHalfHeight;	
	/// <summary>
	/// Screen.width and Screen.height as read by Init; these do not follow a later resize.
	/// </summary>
	public static float wholeScreenWidthInPixel;
	public static float wholeScreenHeightInPixel;
	
	/// <summary>
	/// The current area in pixels, measured from the screen's bottom left; leftInPixel is the
	/// distance from the screen's left edge to the area's.
	/// </summary>
	public static float widthInPixel;
	public static float heightInPixel;
	public static float topInPixel;
	public static float leftInPixel;
	
	public static float bottomInPixel;
	public static float rightInPixel;
	
	public static float scrollViewTop;
	public static float scrollViewBottom;
	public static float scrollViewLeft;
	public static float scrollViewRight;
	public static float scrollViewWidth;
	public static float scrollViewHeight;
	

	public static JText jTextPrefab;
	public static JTextSeparate jTextSeparatePrefab;
	public static GameObject textPrefab;
	public static tk2dTextMesh TKTextMesh;
	public static tk2dTextMesh TKSpecialTextMesh;
	public static TextMesh textMesh;
	public static Renderer textRenderer;
	
	#endregion


	
	
	#region data member
	public static Shader currentGUIShader;
	/// <summary>
	/// The layer new GUI items go in; startGUILayer sets it and derives depth from it.
	/// </summary>
	public static int currentGUILayer;
	public static float doubleCameraSize;
	protected static Shader staticGUIShader;
	
	protected static Shader pureColorShader;
	
	/// <summary>
	/// How many DisableGUIButton calls still wait for an EnableGUIButton; buttons answer only at 0.
	/// </summary>
	public static int _enableGUIButtonCounter;
	
	
	/// <summary>
	/// The group being filled from the first beginGroup until end.
	/// </summary>
	protected static GUIGroup currentGUIGroup;
	/// <summary>
	/// The shown groups, packed into the first enabledGUIGroupsCounter slots; each group's
	/// enabledArrayPos points back at its own slot.
	/// </summary>
	protected static GUIGroup[] enabledGUIGroups;
	
	protected static int enabledGUIGroupsCounter;
	
	/// <summary>
	/// Z of new items in the current layer: -currentGUILayer × depthPerLayer.
	/// </summary>
	public static float depth;

	public static Transform myT;
	/// <summary>
	/// True from the first beginGroup until end, so nested beginGroup calls do not make another
	/// GUIGroup.
	/// </summary>
	protected static bool isWithinGUIGroup;
	
	protected static Renderer blackMaskR;
	protected static Renderer blackMaskR2;
	
	
	/// <summary>
	/// A stack of saved group rectangles, one per open beginGroup, with tmpSubGroupCounter as its
	/// height; only Top, Left, Width and Height are filled.
	/// </summary>
	protected static float[] tmpSubGroupTop;
	protected static float[] tmpSubGroupBottom;
	protected static float[] tmpSubGroupLeft;
	protected static float[] tmpSubGroupRight;
	protected static float[] tmpSubGroupHalfWidth;
	protected static float[] tmpSubGroupWidth;
	protected static float[] tmpSubGroupHeight;
	protected static float[] tmpSubGroupHalfHeight;
	
	protected static int tmpSubGroupCounter;
	
	
	/// <summary>
	/// The camera on GUILib's object, set by Init; both detectors cast their rays from it.
	/// </summary>
	public static Camera guiCamera;
	protected static Bounds tmpBounds;
	
	public static Transform tmpT;
	/// <summary>
	/// Shared scratch values; GUILib.end uses i as its loop index.
	/// </summary>
	protected static int i, tmpInt, tmp2Int;
	protected static bool tmpBool;
	protected static Rigidbody tmpRB;
	protected static float tmpFloat;
	protected static Transform[] tmpTArray;
	public static GameObject tmpGO;
	public static TextMesh tmpTextMesh;
	public static Renderer tmpR;
	public static JText tmpJText;
	public static JTextSeparate tmpJTextSeparate;
	protected static GUI_Button tmpMyGUIButton;
	
	public static tk2dTextMesh currentTKTextMesh;

	public static float currentFontBoundSizeOffsetY = 0;
	
	#endregion
	
	#region Static Function
	/// <summary>
	/// The buttons stop answering until as many EnableGUIButton calls have come.
	/// </summary>
	public static void DisableGUIButton()
	{
		// Counting first means two callers that each disable and then enable keep buttons off
		// until both have enabled.
		_enableGUIButtonCounter++;
		// detectGUIButton comes from GUILib.Init, so this fails before Init. Only DetectGUIButton
		// is switched off; DetectGUIButton1 keeps taking taps.
		detectGUIButton.enabled = false;
	}

	public static void EnableGUIButton()
	{
		// Never below 0, so an extra call just turns detection on. Example: two disables then one
		// enable leave 1, and the detector stays off.
		_enableGUIButtonCounter = Mathf.Max(_enableGUIButtonCounter - 1, 0);
		detectGUIButton.enabled = _enableGUIButtonCounter == 0;
	}

	public static void ForceEnableGUIButton()
	{
		
	}
	
	public static void DisableGUIButtonWithoutCount()
	{
		
	}
	
	public static void EnableGUIButton2()
	{	
		
	}

	public static void DisableGUIButton2()
	{		
	
	}
	
	#endregion

}
