using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class Social_ID_View : View
{
    /// <summary>
    /// Limit on the length of a typed friend ID.
    /// </summary>
    public const int MAXLENGTH = 12;
    public string str;

    public ContainerObject container;

    public TextMesh myID_Title_TM;
    public TextMesh myID_TM;
    public TextMesh friendID_Title_TM;
    public TextMesh friendID_TM;
    /// <summary>
    /// Friend ID as a number, kept beside the text the keyboard fills in.
    /// </summary>
    public int friendID;
    public TapButton textField;
    public SingleButton_Prefab btn_OK;
    public TapButton wholeScreen;

    /// <summary>
    /// The player's own ID, and a field for a friend's: a tap on it opens the keyboard, OK asks
    /// for the player of the ID typed.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        myID_Title_TM.text = "My ID";
        myID_TM.text = ServerCom.user.uid.ToString();
        friendID_Title_TM.text = "Friend's ID";
        textField.onClick = button => _OpenKeyboard();
        wholeScreen.onClick = button => _CloseKeyboard();
        btn_OK.SetInfo("OK", Confirm);
        ResetNameField();
    }

    /// <summary>
    /// Asks the server for the player of the ID (it refuses an empty, unknown or own ID, or a
    /// friend's), then whether to send them a friend request.
    /// </summary>
    public void Confirm()
    {
        _CloseKeyboard();
        container.SetLock(true);
        ServerCom.Call("searchFriend", new Dictionary<string, string> { { "uid", str } }, json => {
            container.SetLock(false);
            Helper helper = new Helper(JsonMapper.ToObject<GameJSON.Helper>(json["helper"].ToJson()));
            DialogBuilder db = new DialogBuilder(helper.userName, "Send " + helper.userName + " (Lv." + helper.level + ") a friend request?");
            db.AddButton("Send", () => _SendFriendRequest(helper, ResetNameField));
            db.AddButton("Cancel");
            db.Show();
        }, message => {
            container.SetLock(false);
            _Tell(message);
        });
    }

    private void _SendFriendRequest(Helper helper, System.Action onComplete)
    {
        ServerCom.Call("addFriend", new Dictionary<string, string> { { "uid", helper.uid.ToString() } }, json => {
            _Tell("Friend request sent to " + helper.userName + ".");
            onComplete();
        }, message => {
            _Tell(message);
            onComplete();
        });
    }

    void _Tell(string message)
    {
        DialogBuilder db = new DialogBuilder("Add a friend", message);
        db.AddButton("OK");
        db.Show();
    }

    public override void BackPressed()
    {
        _CloseKeyboard();
        base.BackPressed();
    }

    /// <summary>
    /// On-screen keyboard for the ID field; Update can read its text each frame while open.
    /// </summary>
    private TouchScreenKeyboard keyboard;

    void Update()
    {
        if (keyboard == null)
            return;
        str = keyboard.text;
        updateTM();
        if (!keyboard.active)
            _CloseKeyboard();
    }

    public void ResetNameField()
    {
        str = "";
        updateTM();
    }

    /// <summary>
    /// The ID typed, digits only and at most MAXLENGTH of them, shown in the field.
    /// </summary>
    public void updateTM()
    {
        str = new string(System.Array.FindAll(str.ToCharArray(), char.IsDigit));
        if (str.Length > MAXLENGTH)
            str = str.Substring(0, MAXLENGTH);
        friendID_TM.text = str;
        checkOK();
    }

    private void _OpenKeyboard()
    {
        keyboard = TouchScreenKeyboard.Open(str);
	}

	private void _CloseKeyboard()
	{
		if (keyboard != null)
			keyboard.active = false;
		keyboard = null;
    }

    public void checkOK()
    {
        int.TryParse(str, out friendID);
    }
}
