/*
 * Gathers everything a popup needs: title, message, scroll text, up to three buttons, sub-views,
 * linear sub-views, check boxes, layout numbers, and progress or loading flags. Show stores the
 * builder in currentDialog and instantiates a ProgressDialog if AddProgress was called, otherwise
 * a PopUpDialog, from the Resources prefab named after that class. It sets the dialog's db to this
 * builder and only then calls Setup and Show on it. Configure the builder before calling Show.
 * After that, the static helpers reach the shown dialog through currentDialog or the dialog
 * singletons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using TOS;

/// <summary>
/// Refer to DialogBuilder_Example.cs.
/// Builder Pattern for DialogBuilder.cs.
/// Builds dialogs by chaining functions.
/// </summary>
public class DialogBuilder
{
    #region Responsbiltiies
    /// <summary> Dialog construction functions. Example
    /// AddLinearSubView_V()
    /// SetProgress()
    /// Can be used to build a large range of dialogs boxes.
    /// </summary>
    #endregion
    #region Properties
    private static int _maxButtonCount = 3;

    internal string _title;
    /// <summary>
    /// _message starts as "" and the Message setter maps null to "". _title stays null until Title
    /// is set.
    /// </summary>
    internal string _message = "";
    private string _scrollText;

    /// <summary>
    /// Defaults are left-aligned text with no forced word breaks. Scroll message line breaking
    /// stays on until ScrollText or SetScrollText turns it off.
    /// </summary>
    internal bool _alignCenter = false,
                 _forceBreakByWord = false,
                 _scrollMessageLinebreak = true;

    /// <summary>
    /// ReplaceSubView indexes _prefabs by call order. _linearPrefabs holds only objects that
    /// carried a LinearSubView component.
    /// </summary>
    internal List<GameObject> _prefabs = new List<GameObject>();
    internal List<LinearSubView> _linearPrefabs = new List<LinearSubView>();
    internal List<GameObject> _checkBoxGo = new List<GameObject>();
    internal List<DialogBuilderButton> _buttons = new List<DialogBuilderButton>();

    /// <summary>
    /// haveProgress makes Show build a ProgressDialog and return before any PopUpDialog is made.
    /// </summary>
    public bool haveLoadingImage = false,
                haveProgress = false;

    public int monsterID;

    public float lineSpacing_title = -1f;
    public float lineSpacing_message = -1.2f;
    public float lineSpacing_scrollText = 1.36f;
    public float fontSize_title = 14;
    public float fontSize_message = 14;
    public float fontSize_scrollText = 14;
    
    /// <summary>
    /// Show writes this field and ReplaceSubView reads it. It keeps the last builder shown, and
    /// Hide does not clear it.
    /// </summary>
    public static DialogBuilder currentDialog = null;

        public string Title{
            set {
                _title = value;
                
                if(_title == null)
                {
                    _title = "";
                }
            }
        }
        
        public string Message {
            set{
                _message = value;
                
                if(_message == null)
                {
                    _message = "";
                }
            }
        }
        
        public string ScrollText {
            set {
                // Setting ScrollText also turns line breaking off. To keep line breaks, set
                // ScrollMessageLinebreak after ScrollText, not before.
                _scrollText = value;
                _scrollMessageLinebreak = false;
            }
        }
        
        public bool AlignCenter {
            set {
                _alignCenter = value;
            }
        }
        
        public bool ForceBreakByWord {
            set {
                _forceBreakByWord = value;
            }
        }
        
        public bool ScrollMessageLinebreak {
            set {
                _scrollMessageLinebreak = value;
            }
        }

    #endregion
    #region Constructors

        public DialogBuilder() {
            
        }
        
        public DialogBuilder(string message) {
            Message = message;
        }
        
        /// <summary>
        /// The this(message) call runs first, so Message is set before Title.
        /// </summary>
        public DialogBuilder(string title, string message) : this(message) {
            Title = title;
        }
    #endregion
    #region Methods
	    // Set specific sections of the dialog.
        public void SetTitle( string title )
        {
            Title = title;
        }
        
        public void SetMessage( string message )
        {
            Message = message;
        }
        
        public void SetScrollText( string text, bool lineBreak = true )
        {
            _scrollText = text;
            // Whatever line breaking was set before, this call turns it off.
            _scrollMessageLinebreak = false;
        }
        
        /// <summary>
        /// Adds a button to the dialog.
        /// Can chain consecutive calls to increase number of buttons. [Multiple]
        /// Maximum buttons limited to 3.
        /// </summary>
        public void AddButton( string in_label = null, System.Action in_action = null, bool in_isLighten = false, 
        	 bool in_shouldHide = true, float in_CD = 500f, bool in_isCounting = false, int in_counter = 0, 
        	 bool in_isBlock = false, bool in_isOneShot = false )
        {
            // From the fourth call on, the button is dropped and only an error is printed.
            if(_buttons.Count < _maxButtonCount)
            {	
				string butname = "";
                // The slot name comes from the count the list will have after the add. With one
                // button already present, Count + 1 = 2 and the new button is named MIDDLE.
                switch(_buttons.Count + 1)
                {
                    case 1:
                        butname = Constants.Dialog.LEFT;
                        break;
                    case 2:
                        butname = Constants.Dialog.MIDDLE;
                        break;
                    case 3:
                        butname = Constants.Dialog.RIGHT;
                        break;
                    default:
                        break;
                }
                _buttons.Add( 	new DialogBuilderButton( in_label, in_action, in_isLighten, 
                							in_shouldHide, in_CD, in_isCounting, 
                							in_counter, butname, in_isBlock, in_isOneShot ) );
            }
            else
            {
                // Exceed max buttons
                TAGDebug.PrintString("Error Message AddButton");
            }
        }
        
        /// <summary>
        /// Disables the current button in the invoked in the sequence of chained 
        /// call of AddButton().
        /// </summary>
        public void AddBlockedButton( string in_label=null, System.Action in_action=null )
        {
            // The button is blocked and stays visible. Every other option keeps the AddButton
            // default, such as the 500 CD.
            AddButton( in_label: in_label, in_action: in_action, in_shouldHide: false, in_isBlock: true); 
        }
        
        /// <summary>
        /// Enforces 1 click to allow button entry on dialog instance.
        /// </summary>
        public void AddOneShotButton( string in_label="", string alterName="", 
        		System.Action in_action=null, bool in_isLighten=false, bool in_shouldHide=true ) 
        {
            // Passes the label, action, highlight and hide flags with in_isOneShot true. The
            // remaining options keep the AddButton defaults.
            AddButton( in_label: in_label, in_action: in_action, in_isLighten: in_isLighten, 
            		   in_shouldHide: in_shouldHide, in_isOneShot: true ); 
		}
        
        /// <summary>
        /// Subs the view. Display the widget on dialog box 
        /// </summary>
        public void AddSubView( GameObject go ) 
        {
            _prefabs.Add( go );
        }

        public void AddCheckBoxPrefab( GameObject go ) 
        {
            _checkBoxGo.Add( go );
        }

        public void AddLinearSubView_V( GameObject in_go, System.Action in_action=null, bool in_isPreSelected=false,
            bool in_isCenter=false, bool in_isBlocked=false, System.Action in_blockAction=null ) 
        {


            // If the object has no LinearSubView, an error is logged and nothing is added or
            // wired.
            LinearSubView linearView = in_go.GetComponent<LinearSubView>();

            if(linearView == null)
            {
                TAGDebug.PrintString("No Linear Subview on object " + in_go.name, TAGDebug.Mode.TAG_ERROR);
            }
            else
            {
                linearView.isCenter = in_isCenter;
                if(in_action != null)
                {
                    // The callback is attached to the component's button at once, before the
                    // dialog is shown.
                    linearView.button.AddCallback(delegate{ in_action();});
                }
                linearView.SetTouchHighlight( in_isPreSelected );

                if(in_isBlocked)
                {
                    linearView.Block( in_blockAction );
                }
                _linearPrefabs.Add( linearView );
            }
            
        }
        
        /// <summary>
        /// Replaces a sub view of the current dialog.
        /// </summary>
        public static void ReplaceSubView( int index, GameObject go )
        {
            // If no dialog has been shown or the index is out of range, the call does nothing.
            // With two sub-views, index 2 is ignored.
            if(currentDialog != null && index >= 0 && index < currentDialog._prefabs.Count)
            {
                currentDialog._prefabs[index] = go;
            }
        }
        
        /// <summary>
        /// Add a progress bar. Refer to ProgressBar.cs in Widgets.
        /// </summary>
        public void AddProgress()
        {
            haveProgress = true;
        }
        
        /// <summary>
        /// Sets the progress.
        /// </summary>
        public static void SetProgress(int currentValue,int maxValue,string caption)
		{
			// The arguments go on in a different order: caption, maxValue, currentValue.
			ProgressDialog.instance.SetProgress(caption, maxValue, currentValue);
		}
		
		/// <summary>
        /// Add Loading Image.
        /// </summary>
        public void AddLoadingImage()
        {
            haveLoadingImage = true;
        }
        
        /// <summary>
        /// Replaces the loading image.
        /// </summary>
        public static void ReplaceLoadingImage(string str = "", System.Action action = null)
        {	
			// Only a non-empty string is logged, as a warning.
			if (str != "")
			{
				Debug.LogWarning(str);
			}
        }
        
        /// <summary>
        /// Show Dialog with the current constructed pattern
        /// </summary>
        public void Show(bool owl = false)
        {
            // Set before the dialog is created, so ReplaceSubView targets this builder from here
            // on.
            currentDialog = this;

            if(haveProgress)
            {
                // The owl flag plays no part on this path.
                ProgressDialog progressDialog = _Create<ProgressDialog>();
                progressDialog.db = this;
                progressDialog.Setup();
                progressDialog.Show();
                return;
            }

            PopUpDialog dialog = _Create<PopUpDialog>();
            dialog.db = this;
            dialog.Setup();
            dialog.Show(owl);
        }

        /// <summary>
        /// A new dialog object made from the prefab named after the dialog's class.
        /// </summary>
        static T _Create<T>() where T : PopUpDialog
        {
            // The prefab must sit in a Resources folder under the class's name. If it is missing,
            // Load returns null and Instantiate throws.
            GameObject dialog_GO = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name));
            // The rename drops the "(Clone)" suffix that Unity appends to instantiated copies.
            dialog_GO.name = typeof(T).Name;
            return dialog_GO.GetComponent<T>();
        }
        
        public void Show(DialogType dialogType)
        {
            // Only DialogType.OWL asks for the owl; every other type shows a plain dialog.
            Show(dialogType == DialogType.OWL);
        }
        
        public static void Hide()
        {
            // Each helper hides the current singleton dialog of its kind and does nothing when
            // none exists.
            if(PopUpDialog.instance != null)
                PopUpDialog.instance.Hide();
        }
        
        public static void HideProgressDialog()
        {
            if(ProgressDialog.instance != null)
                ProgressDialog.instance.Hide();
        }
    #endregion

    #region GA

    #endregion
}
