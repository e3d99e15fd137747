/*
 * Lets the player type a new name on the touch keyboard and send it to the server. Update copies
 * the keyboard text into str every frame, and updateTM strips newlines and cuts the name to
 * MAXLENGTH. Confirm closes the keyboard and, for a non-empty name, locks the container and
 * updates the profile. Success sets the function parameter to 2 and exits; failure unlocks the
 * container and resets the field.
 */
using UnityEngine;

public class Preferences_ChangeName_View : View
{
	public const int MAXLENGTH = 8;
	/// <summary>
	/// When true, Setup opens the keyboard at once.
	/// </summary>
	public static bool autoPopUpKeyboard = false;
	public string str;

	private TouchScreenKeyboard keyboard;
	public TextMesh instruction_TM;
	public TextMesh name_TM;
	public Button textField;
	public Button wholeScreen;
	public SingleButton_Prefab btn_OK;
	public ContainerObject container;
	
#region setup and execution
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		textField.onClick = (btn) => _OpenKeyboard();
		btn_OK.onUpTap = (go, touchId) => Confirm();

		if(autoPopUpKeyboard)
			_OpenKeyboard();
	}

	void Update()
	{
		if (keyboard != null)
		{
			// Overwritten every frame while a keyboard exists, so updateTM redoes its trimming on
			// each frame.
			str = keyboard.text;
			instruction_TM.text = str;
		}

		updateTM();
	}
	
	#region nativeIOS keyboard related
	public void updateTM()
	{
		// An empty name shows the placeholder texts.
		if(str == null || str == "")
		{
			instruction_TM.color = new Color(1f,1f,1f);
			name_TM.color = new Color(1f,1f,1f);
			instruction_TM.text = Roget.GetText(Roget.Text.TEXTFIELD_INSTRUCTION);
			name_TM.text = Roget.GetText(Roget.Text.TEXTFIELD_NAMEPLATE);
		}
		str = str.Replace("\n","");
		// Names are cut to 8 characters, so a 10-letter input keeps its first 8.
		if(str.Length > MAXLENGTH){
			str = str.Substring(0,MAXLENGTH);
		}
		// The label shows the name as it is sent.
		if(str != "")
			instruction_TM.text = str;
	}

	void _OpenKeyboard()
	{
		// The keyboard opens with the current name as its starting text.
		keyboard = TouchScreenKeyboard.Open(str);
	}

	void _CloseKeyboard()
	{
		if(keyboard != null)
			keyboard.active = false;
	}

	public void Confirm()
	{
		_CloseKeyboard();
		// Sends the name typed (str), not the label, which shows the placeholder when it is empty.
		if(str == "")
			return;
		
		// The lock stays on during the request and is lifted only on failure; success exits
		// instead.
		container.SetLock(true);
		ServerCom.UpdatePlayerProfile(str, null, null,
									  delegate
									  {
										  _CloseKeyboard();
										  _functionParam = 2;
										  Exit();
									  },
									  delegate
									  {
										  _CloseKeyboard();
										  container.SetLock(false);
										  ResetNameField();
									  });
	}
	#endregion
	
	/// <summary>
	/// Clears the name and puts the placeholder texts back in white.
	/// </summary>
	public void ResetNameField()
	{
		str = "";
		instruction_TM.color = new Color(1f,1f,1f);
		name_TM.color = new Color(1f,1f,1f);
		instruction_TM.text = Roget.GetText(Roget.Text.TEXTFIELD_INSTRUCTION);
		name_TM.text = Roget.GetText(Roget.Text.TEXTFIELD_NAMEPLATE);
	}
	
#endregion
	
	public override void BackPressed()
	{
		_CloseKeyboard();
		Exit();
	}

	public override void RightPressed()
	{
		Confirm();
	}
	
	public override void OnEnterDidFinish()
	{
		Tracking.Tag.ViewTracking.TrackPath (Tracking.Tag.page.preference_changeName);
	}
}
