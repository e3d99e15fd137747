/*
 * Modal dialogs assembled from a DialogBuilder: Setup records the instance and transform, then
 * Show copies the builder's texts, sizes the box by message lines, reparents its prefabs, sub
 * views and check boxes and lays out up to three buttons before Prompt activates the dialog and
 * blocks the menus through ViewController.dialogBlock. Hide goes through Dismiss, which lifts the
 * block, destroys the dialog and then runs the completion callback. ProgressDialog reuses this
 * flow with its own hidden copies of the static fields and leaves dialogBlock untouched; the
 * remaining classes are standalone views.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopUpDialog : MonoBehaviour {
	
	/// <summary>
	/// Set by Setup; Dismiss clears it only while it still refers to the dialog going away, so a
	/// dialog set up later keeps the slot.
	/// </summary>
	public static PopUpDialog instance = null;
	public static PopUpDialog readyDialog = null;
	protected static bool lastDialogAlive = false;
	/// <summary>
	/// Raised by Hide and lowered again by Dismiss within the same call.
	/// </summary>
	protected static bool isHiding = false;
	public DialogBuilder  db;

	protected bool 			_alignCenter;
	
	protected DialogType 	dialog_Type;
	protected bool 			noAnimation;
	
	public static BoxCollider boxCollider;
	protected float _textureHeight;
	
	/// <summary>
	/// Z at which every dialog is placed; Show adds its depthOffset_Z on top.
	/// </summary>
	public static float depth = PrefabManager.CONST_DISTANCE;
	
	public static readonly float TEXHEIGHT = 505f;
	public static readonly float BUTTONHEIGHT = 66;
	public static readonly float PADDING_TOP = 35;
	public static readonly float PADDING_BOTTOM = 34;
	public static readonly float PADDING_AVG = 26;
	public static readonly float LINESPACE = 35;
	public static readonly float BUTTONSCALEX = 0.90f;
	
	/// <summary>
	/// X positions of the buttons; Show picks the one, two or three position set by the builder's
	/// button count.
	/// </summary>
	public static readonly float ONEBUTTONPOS = -165;
	public static readonly float TWOBUTTONPOS1 = -248;
	public static readonly float TWOBUTTONPOS2 = -82;
	public static readonly float THREEBUTTONPOS1 = -272;
	public static readonly float THREEBUTTONPOS2 = -164;
	public static readonly float THREEBUTTONPOS3 = -56;
	public static readonly int MAX_ICON_IN_ROW = 4;
	public static readonly float PREFAB_SPACING = 10;

	protected Transform _transform;
	public GameObject base_GO;
	protected Transform _base_T;
	protected Renderer _base_Renderer;
	protected tk2dSlicedSprite sprite;
	public TextMesh title_TM;
	public TextMesh message_TM;
	public TextMesh indicator_TM;
	public string title;
	public string message;
	public int btnNumber;
	protected List <SingleButton_Prefab> buttons = new List<SingleButton_Prefab>();
	protected List <GameObject> objs = new List<GameObject>();
	protected List <LinearSubView> linearPrefabs = new List<LinearSubView>();
	/// <summary>
	/// Static, so the highlighted sub view is remembered across dialogs; tapping another one turns
	/// the old highlight off.
	/// </summary>
	private static LinearSubView selectedLinearSubview = null;
	private static LinearSubView selectedLinearSubviewIndex = null;
	protected List <GameObject> checkboxObjs = new List<GameObject>();
	
	protected ScrollMessage scrollMessage;
	
	protected GameObject loadingImage;
	
	public SingleButton_Prefab replacedButton;
	protected ProgressPart progressPart;
	
	protected CardIcon cardIcon;
	protected int counter = 0;
	protected SingleButton_Prefab btn_counter;
	protected string btn_counter_label;

	/// <summary>
	/// Must run before Show, whose building steps go through _transform.
	/// </summary>
	public virtual void Setup()
	{
		instance = this;
		_transform = transform;
	}
	
	
	protected virtual void _BuildDialog(){
		
		//set base and texture
		_base_T = base_GO.transform;
		_base_Renderer = _base_T.GetComponent<Renderer>();
		sprite = base_GO.GetComponent<tk2dSlicedSprite>();
		_textureHeight = TEXHEIGHT;
		// Height grows by 35 per message line from 340: a two-line message gives 340 + 2 × 35 =
		// 410, and an empty message still splits into one line, giving 375.
		_RescaleDialogBox(340 + (message_TM != null ? message_TM.text.Split(new char[]{'\n'},int.MaxValue).Length * LINESPACE : 0));
		_transform.localPosition = new Vector3(0, 0, depth);
		
		if (title_TM != null) 
		{
			title = title_TM.text;
			
			if(_alignCenter) title_TM.alignment = TextAlignment.Center;
			else title_TM.alignment = TextAlignment.Left;
		}
		
		if (message_TM != null) 
		{
			message = message_TM.text;
			
			if(_alignCenter) message_TM.alignment = TextAlignment.Center;
			else message_TM.alignment = TextAlignment.Left;
		}
	}
	
	protected void _RescaleDialogBox(float height)
	{
		// _textureHeight is stored even without a sprite, since Show places the buttons from it.
		_textureHeight = height;
		if (sprite != null)
			sprite.dimensions = new Vector2(sprite.dimensions.x, height);
	}
	
	/// <summary>
	/// Builds the dialog from its DialogBuilder: title, message, sub views, progress and the
	/// buttons laid out by their count; then prompts it.
	/// </summary>
	public virtual void Show(bool owl = false, int depthOffset_Z = 0)
	{
		dialog_Type = owl ? DialogType.OWL : DialogType.NORMAL;
		_alignCenter = db._alignCenter;
		if (title_TM != null) title_TM.text = db._title;
		if (message_TM != null) message_TM.text = db._message;
		// Runs after the texts are assigned because it counts the message's lines and copies the
		// texts back into title and message.
		_BuildDialog();
		_transform.localPosition = new Vector3(0, 0, depth + depthOffset_Z);

		// Builder prefabs become children of the dialog, so destroying the dialog destroys them
		// too.
		foreach (GameObject go in db._prefabs) {
			go.transform.parent = _transform;
			go.SetActive(true);
			objs.Add(go);
		}
		for (int i = 0; i < db._linearPrefabs.Count; i++) {
			LinearSubView subView = db._linearPrefabs[i];
			subView.transform.parent = _transform;
			subView.gameObject.SetActive(true);
			SetUpLinearSubViewTapAction(subView, i);
			linearPrefabs.Add(subView);
		}
		foreach (GameObject go in db._checkBoxGo) {
			go.transform.parent = _transform;
			checkboxObjs.Add(go);
		}

		if (db.haveLoadingImage) {
			loadingImage = new GameObject("loadingImage");
			loadingImage.transform.parent = _transform;
		}

		btnNumber = db._buttons.Count;
		// Any count other than one or two takes the three-position set; the builder must hold at
		// most three buttons, the most positions there are.
		float[] positions = btnNumber == 1 ? new float[] { ONEBUTTONPOS }
			: btnNumber == 2 ? new float[] { TWOBUTTONPOS1, TWOBUTTONPOS2 }
			: new float[] { THREEBUTTONPOS1, THREEBUTTONPOS2, THREEBUTTONPOS3 };
		for (int i = 0; i < btnNumber; i++) {
			DialogBuilderButton dbButton = db._buttons[i];
			GameObject button_GO = Instantiate(Resources.Load<GameObject>("SingleButton_Prefab"));
			button_GO.name = dbButton.alternativeButtonName;
			button_GO.transform.parent = _transform;
			// Buttons sit on the box's lower edge: a 410-high box puts them at y = -205.
			button_GO.transform.localPosition = new Vector3(positions[i], -_textureHeight / 2, 0);
			SingleButton_Prefab button = button_GO.GetComponent<SingleButton_Prefab>();
			// dbButton and button are declared inside the loop, so each callback captures its own
			// pair. A one-shot button is disabled first; a hiding button then goes through Hide,
			// which runs its action after the dialog is destroyed.
			button.SetInfo(dbButton.label, () => {
				if (dbButton.isOneShot)
					button.Disable();
				if (dbButton.shouldHide)
					Hide(dbButton.action);
				else if (dbButton.action != null)
					dbButton.action();
			}, dbButton.isLighten, dbButton.shouldHide);
			if (dbButton.isBlocked)
				button.Disable();
			buttons.Add(button);
		}

		Prompt();
	}
	
	public virtual void Hide()
	{
		Hide(null);
	}
	
	/// <summary>
	/// Dismisses the dialog, then runs completeAction.
	/// </summary>
	public virtual void Hide(System.Action completeAction)
	{
		isHiding = true;
		Dismiss(completeAction);
	}

	/// <summary>
	/// A tap on the sub view selects it.
	/// </summary>
	static void SetUpLinearSubViewTapAction(LinearSubView subView, int i) {
		// The index is not consulted; each tap moves the highlight from the previous selection to
		// this sub view.
		subView.button.AddCallback(() => {
			if (selectedLinearSubview != null)
				selectedLinearSubview.SetTouchHighlight(false);
			selectedLinearSubview = subView;
			subView.SetTouchHighlight(true);
		});
	}
	static void CreateArrow(LinearSubView subView){
	}
	
	public static void ReplaceSubView(int index, GameObject go){
	}
	
	
	public static void ReplaceLoadingImage(string btn_title, System.Action action = null) {
	}
	
	public static void ModifyButton(int index, bool isBlocked){
	}
	
	public static void ModifyButton(int index, bool isBlocked, string title = ""){
	}
	
	/// <summary>
	/// Brings the dialog up; while it is up the menu buttons are blocked.
	/// </summary>
	public virtual void Prompt()
	{
		gameObject.SetActive(true);
		lastDialogAlive = true;
		// Lifted again in Dismiss; ProgressDialog's Prompt does not set it.
		ViewController.dialogBlock = true;
	}
	
	/// <summary>
	/// Takes the dialog away, then runs in_completeAction.
	/// </summary>
	public virtual void Dismiss(System.Action in_completeAction)
	{
		lastDialogAlive = false;
		isHiding = false;
		ViewController.dialogBlock = false;
		if (instance == this)
			instance = null;
		// Unity destroys the object at the end of the frame, so the callback below still runs with
		// the dialog in place and with the static state already reset.
		Destroy(gameObject);
		if (in_completeAction != null)
			in_completeAction();
	}
}

/// <summary>
/// A fixed progress view: Set fills the title and message and hands the description to
/// progressPart, whose Setup shows only the description.
/// </summary>
public class PresetProgressDialog : iMonoBehaviour
{
	public TextContent title_TM;
	public TextContent message_TM;
	
	public ProgressPart progressPart;
	
	public void Setup(){
		progressPart.Setup();
	}
	
	public void Set(string progressTitle, string progressMessage, string progressDescription, int progressMax, int progressMin){
		title_TM.Text = progressTitle;
		message_TM.Text = progressMessage;
		progressPart.Setup(progressDescription, progressMax, progressMin);
	}
}

public class ProgressDialog: PopUpDialog{
	
	/// <summary>
	/// These new statics hide the PopUpDialog ones, so ProgressDialog code reads and writes its own
	/// instance, flags and depth while code in PopUpDialog keeps using the base fields.
	/// </summary>
	public new static ProgressDialog instance = null;
	public new static ProgressDialog readyDialog = null;
	protected new static bool lastDialogAlive = false;
	protected new static bool isHiding = false;
	public new static BoxCollider boxCollider;
	public new static float depth = PrefabManager.CONST_DISTANCE;
	
	public override void Setup()
	{
		instance = this;
	}
	/// <summary>
	/// Only fills the texts and sets the position; unlike the base it neither resizes the box nor
	/// reads the texts back.
	/// </summary>
	protected override void _BuildDialog () {
		if (title_TM != null) title_TM.text = db._title;
		if (message_TM != null) message_TM.text = db._message;
		transform.localPosition = new Vector3(0, 0, depth);
	}
	
	/// <summary>
	/// Builds the texts only, without sub views or buttons, then prompts.
	/// </summary>
	public virtual void Show()
	{
		_BuildDialog();
		Prompt();
	}
	
	public override void Hide()
	{
		Hide(null);
	}
	
	public override void Hide(System.Action completeAction)
	{
		base.Hide(completeAction);
	}
	
	/// <summary>
	/// Leaves ViewController.dialogBlock as it is, so the menus stay usable behind a progress
	/// dialog.
	/// </summary>
	public override void Prompt()
	{
		gameObject.SetActive(true);
		lastDialogAlive = true;
	}
	
	public override void Dismiss(System.Action in_completeAction)
	{
		lastDialogAlive = false;
		isHiding = false;
		if (instance == this)
			instance = null;
		Destroy(gameObject);
		if (in_completeAction != null)
			in_completeAction();
	}
	
	/// <summary>
	/// Only the description is shown: it replaces the message after the old and new texts are
	/// logged.
	/// </summary>
	public void SetProgress (string progressDescription, int progressMax, int progressMin){
		
		LogManager.Log("ProgressDialog" + message_TM.text + ":" + progressDescription);
		message_TM.text = progressDescription;		
	}


}

public class ProgressPart : MonoBehaviour {
	
	public TextContent packageName_TC;
	public TextContent packageProgress_TC;
	public ProgressBar progressBar;
	
	public void Setup(){
		packageName_TC.text = "";
		packageProgress_TC.text = "";
	}
	
	public void Setup(string progressDescription, int progressMax, int progressMin){
		
		// A null description shows as empty text.
		packageProgress_TC.text = progressDescription == null ? "" : progressDescription;
	}
}

public class ScrollMessage : MonoBehaviour 
{ 
	public TextMesh text_TM;
	public float lineLenght;

	public Camera scrollCamera;
	public iScroll scroll;
	private Button _button;
	public Transform textRoot;
	public ContainerObject container;
	public tk2dSlicedSprite sprite;

	public Material text_mat;
	
	public float textMargin = 0.019f;
	
	public ScrollBarDialog scrollBar;
	public float ScrollBarX = 15.0f;
	
	/// <summary>
	/// Shows the text of tc in the box.
	/// </summary>
	public void Setup(TextContent tc, float height, bool alignCenter = false, bool alwaysShow = true)
	{
		text_TM.text = tc.Text;
		text_TM.alignment = alignCenter ? TextAlignment.Center : TextAlignment.Left;
	}
	
	/// <summary>
	/// Shows the texts the view it stands on was opened with: the title, the subtitle and the
	/// text; a view opened with none keeps the text it has.
	/// </summary>
	public void Setup()
	{
		// Requires a View component on the same object.
		View.ViewData data = GetComponent<View>().viewData;
		// Title A, subtitle B and subtitle2 C give four lines: A, B, an empty line, then C.
		if (data != null)
			text_TM.text = data.title + "\n" + data.subtitle + "\n\n" + data.subtitle2;
	}

	public void OnEnter(float delay = 0f)
	{
		gameObject.SetActive(true);
	}

	public void OnExit(float delay = 0f)
	{
		gameObject.SetActive(false);
	}

	public void OnDestroy()
	{
	}
	
	private void Update ()
	{
	}

	void _OnFingerDown (Vector2 fingerPos)
	{
	}
	
	void _OnFingerMove (Vector2 fingerPos)
	{
	}

	void _OnFingerUp ()
	{
	}
}

/// <summary>
/// Standalone popup: it shares none of PopUpDialog's static state and never touches
/// ViewController.dialogBlock.
/// </summary>
public	class SimplePopUpDialog : MonoBehaviour	{
	
	protected Transform _transform;
	public GameObject base_GO;
	public Transform root;
	private Transform 	_base_T;
	private Renderer _base_Renderer;
	
	public BoxCollider boxCollider_WholeScreen;
	
	public TextContent title_TC;
	public TextContent content_TC;
	public tk2dSlicedSprite sprite;
	
	private readonly float GAP = 10.0f;
	
	private float baseHeight = 0;
	
	private void Setup(string in_title, string in_content, Transform parentTo){
		_transform = transform;
		_transform.parent = parentTo;
		// Centers the popup in its new parent on x and y while keeping its own z.
		_transform.localPosition = new Vector3(0, 0, _transform.localPosition.z);
		title_TC.Text = in_title;
		content_TC.Text = in_content;
	}
	
	public void Show(string in_title, string in_content, Transform parentTo){
		Setup(in_title, in_content, parentTo);
		_Prompt();
	}
	
	public void Kill(){
		// Hides first, then destroys the object from the completion callback.
		_Dismiss(() => Destroy(gameObject));
	}
	
	void _Prompt(){
		gameObject.SetActive(true);
	}
	
	void _Dismiss(System.Action in_completeAction = null){
		gameObject.SetActive(false);
		if (in_completeAction != null)
			in_completeAction();
	}
}
