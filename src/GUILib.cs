using UnityEngine;

public class GUILib : GUILibObject {

	protected static float scaleByX;
	protected static float scaleByY;

	private static int currentTextColor;
	

	private static int tmpGUILayer;
	
	/// <summary>
	/// Sets the library up on this object, the GUI camera (orthographic): the whole screen in its
	/// world and in pixels, no layer, no group, the area free.
	/// </summary>
	public void Init()
	{
		myT = transform;
		guiCamera = GetComponent<Camera>();
		detectGUIButton = GetComponent<DetectGUIButton>();
		detectGUIButton1 = GetComponent<DetectGUIButton1>();
		doubleCameraSize = guiCamera.orthographicSize * 2;
		wholeScreenWidthInPixel = Screen.width;
		wholeScreenHeightInPixel = Screen.height;
		wholeScreenHeight = doubleCameraSize;
		wholeScreenWidth = doubleCameraSize * Screen.width / Screen.height;
		wholeScreenHalfWidth = wholeScreenWidth / 2;
		wholeScreenHalfHeight = wholeScreenHeight / 2;
		wholeScreenTop = wholeScreenHalfHeight;
		wholeScreenBottom = -wholeScreenHalfHeight;
		wholeScreenLeft = -wholeScreenHalfWidth;
		wholeScreenRight = wholeScreenHalfWidth;
		widthRatio = wholeScreenWidth / wholeScreenWidthInPixel;
		heightRatio = wholeScreenHeight / wholeScreenHeightInPixel;
		enabledGUIGroups = new GUIGroup[maxNumOfEnabledGUIGroup];
		enabledGUIGroupsCounter = 0;
		tmpSubGroupTop = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupBottom = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupLeft = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupRight = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupHalfWidth = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupWidth = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupHeight = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupHalfHeight = new float[maxNumOfEnabledGUIGroup];
		tmpSubGroupCounter = 0;
		currentGUILayer = 0;
		depth = 0;
		FreeRatio();
	}

	/// <summary>
	/// The area is the largest of x by y shape in the middle of the screen; scaleByX and scaleByY are
	/// a unit of x and of y in the world.
	/// </summary>
	public static void FixedRatio(float x, float y)
	{
		if (wholeScreenWidth / wholeScreenHeight > x / y)
			SetArea(wholeScreenHeight * x / y, wholeScreenHeight);
		else
			SetArea(wholeScreenWidth, wholeScreenWidth * y / x);
		scaleByX = width / x;
		scaleByY = height / y;
	}
	
	/// <summary>
	/// The area is the whole screen.
	/// </summary>
	public static void FreeRatio()
	{
		SetArea(wholeScreenWidth, wholeScreenHeight);
		scaleByX = scaleByY = 1;
	}

	/// <summary>
	/// The area, width by height in the middle of the screen (in the world and in pixels), with no
	/// group begun in it.
	/// </summary>
	static void SetArea(float areaWidth, float areaHeight)
	{
		width = areaWidth;
		height = areaHeight;
		halfWidth = width / 2;
		halfHeight = height / 2;
		top = halfHeight;
		bottom = -halfHeight;
		left = -halfWidth;
		right = halfWidth;
		widthInPixel = width / widthRatio;
		heightInPixel = height / heightRatio;
		leftInPixel = (left - wholeScreenLeft) / widthRatio;
		rightInPixel = leftInPixel + widthInPixel;
		bottomInPixel = (bottom - wholeScreenBottom) / heightRatio;
		topInPixel = bottomInPixel + heightInPixel;
		widthToHeight = width / height;
		heightToWidth = height / width;
		tmpSubGroupCounter = 0;
		SetSubGroup(left, top, width, height);
	}

	static void SetSubGroup(float groupLeft, float groupTop, float groupWidth, float groupHeight)
	{
		subGroupLeft = groupLeft;
		subGroupTop = groupTop;
		subGroupWidth = groupWidth;
		subGroupHeight = groupHeight;
		subGroupHalfWidth = groupWidth / 2;
		subGroupHalfHeight = groupHeight / 2;
		subGroupRight = groupLeft + groupWidth;
		subGroupBottom = groupTop - groupHeight;
	}

	/// <summary>
	/// What is made from here on stands in that layer, in front of the lower ones (depth, toward the
	/// camera), until endGUILayer.
	/// </summary>
	public static void startGUILayer(int guiLayer)
	{
		tmpGUILayer = currentGUILayer;
		currentGUILayer = guiLayer;
		depth = -guiLayer * depthPerLayer;
	}
	
	public static void endGUILayer()
	{
		currentGUILayer = tmpGUILayer;
		depth = -currentGUILayer * depthPerLayer;
	}
	
	public static void startUsePureColorShader()
	{
		
	}
	
	public static void startUseGUIShader(Shader shader)
	{
		
	}
	
	public static void endUseGUIShader()
	{		
	}

	/// <summary>
	/// Begins a part of the current area: x and y place its top left, and width and height its size,
	/// all as fractions of the current area. The default of 1 fills it. The first group begun makes
	/// a GUI group (currentGUIGroup), whose objects are those made under its parentT until end.
	/// </summary>
	public static void beginGroup(float x, float y, float widthPercent = 1, float heightPercent = 1)
	{
		if (!isWithinGUIGroup)
		{
			currentGUIGroup = new GUIGroup();
			currentGUIGroup.parentGO = new GameObject("GUIGroup");
			currentGUIGroup.parentT = currentGUIGroup.parentGO.transform;
			currentGUIGroup.parentT.parent = myT;
			currentGUIGroup.parentT.localPosition = Vector3.zero;
			currentGUIGroup.enabledArrayPos = -1;
			isWithinGUIGroup = true;
		}
		tmpSubGroupTop[tmpSubGroupCounter] = subGroupTop;
		tmpSubGroupLeft[tmpSubGroupCounter] = subGroupLeft;
		tmpSubGroupWidth[tmpSubGroupCounter] = subGroupWidth;
		tmpSubGroupHeight[tmpSubGroupCounter] = subGroupHeight;
		tmpSubGroupCounter++;
		SetSubGroup(subGroupLeft + x * subGroupWidth, subGroupTop - y * subGroupHeight, subGroupWidth * widthPercent, subGroupHeight * heightPercent);
	}
	
	/// <summary>
	/// Back to the part the group was begun in.
	/// </summary>
	public static void endGroup()
	{
		tmpSubGroupCounter--;
		SetSubGroup(tmpSubGroupLeft[tmpSubGroupCounter], tmpSubGroupTop[tmpSubGroupCounter], tmpSubGroupWidth[tmpSubGroupCounter], tmpSubGroupHeight[tmpSubGroupCounter]);
	}
	
	public static void endAllGroup()
	{		
		while (tmpSubGroupCounter > 0)
			endGroup();
	}

	/// <summary>
	/// Ends the GUI group: its objects are taken in, and it is shown (enable) or kept hidden.
	/// </summary>
	public static void end(bool enable = false)
	{
		endAllGroup();
		isWithinGUIGroup = false;
		GUIGroup guiGroup = currentGUIGroup;
		guiGroup.gameObjectsCounter = guiGroup.parentT.childCount;
		guiGroup.gameObjects = new GameObject[guiGroup.gameObjectsCounter];
		for (i = 0; i < guiGroup.gameObjectsCounter; i++)
			guiGroup.gameObjects[i] = guiGroup.parentT.GetChild(i).gameObject;
		guiGroup.isEnabled = true;
		if (enable)
			GUILib.enable(guiGroup);
		else
			disable(guiGroup);
	}
	
	
	
	/// <summary>
	/// Hides the group's objects and takes it off the shown groups (the last shown one fills its
	/// place).
	/// </summary>
	public static void disable(GUIGroup guiGroup)
	{
		if (!guiGroup.isEnabled)
			return;
		guiGroup.isEnabled = false;
		guiGroup.parentGO.SetActive(false);
		if (guiGroup.enabledArrayPos < 0)
			return;
		enabledGUIGroupsCounter--;
		enabledGUIGroups[guiGroup.enabledArrayPos] = enabledGUIGroups[enabledGUIGroupsCounter];
		enabledGUIGroups[guiGroup.enabledArrayPos].enabledArrayPos = guiGroup.enabledArrayPos;
		enabledGUIGroups[enabledGUIGroupsCounter] = null;
		guiGroup.enabledArrayPos = -1;
	}

	public static void disableAll()
	{
		while (enabledGUIGroupsCounter > 0)
			disable(enabledGUIGroups[0]);
	}
	
	public static void disableAllExcept(GUIGroup guiGroup)
	{
		
	}

	/// <summary>
	/// Shows the group's objects; at most maxNumOfEnabledGUIGroup groups are shown at once.
	/// </summary>
	public static void enable(GUIGroup guiGroup)
	{
		if (guiGroup.isEnabled && guiGroup.enabledArrayPos >= 0)
			return;
		guiGroup.isEnabled = true;
		guiGroup.parentGO.SetActive(true);
		guiGroup.enabledArrayPos = enabledGUIGroupsCounter;
		enabledGUIGroups[enabledGUIGroupsCounter++] = guiGroup;
	}
	
	public static void delete(GUIGroup guiGroup)
	{
		
	}

	/// <summary>
	/// Moves t (made in one layer) to another, keeping its depth within the layer.
	/// </summary>
	public static void changeLayer(Transform t, int newGUILayer)
	{
		Vector3 position = t.localPosition;
		position.z += (Mathf.RoundToInt(-position.z / depthPerLayer) - newGUILayer) * depthPerLayer;
		t.localPosition = position;
	}

	public static void changeLayer(Transform t, GUIDepthLayer newGUILayer)
	{
		
	}

	public static void ExchangeZPos(Transform a, Transform b)
	{
		
	}
	
	public static void ChangeScrollViewRect(float x, float y, float widthPercent, float heightPercent)
	{
		
	}
	
	/// <summary>
	/// blurBorderWidth defaults to 0.2.
	/// </summary>
	public static void DrawMask(Rect outterRect, Rect innerRect, float blurBorderWidth = 0.2f)
	{

	}
}
