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

    public override void Setup(ViewData data = null)
    {
        
    }


    public void Confirm()
    {
        
    }

    private void _SendFriendRequest(Helper helper, System.Action onComplete)
    {
        
    }

    public override void BackPressed()
    {
        
    }

    /// <summary>
    /// On-screen keyboard for the ID field; Update can read its text each frame while open.
    /// </summary>
    private TouchScreenKeyboard keyboard;

    void Update()
    {
        
    }

    public void ResetNameField()
    {
        
    }

    public void updateTM()
    {
        
    }

    private void _OpenKeyboard()
    {
        
	}

	private void _CloseKeyboard()
	{
		
    }

    public void checkOK()
    {
       
    }
}
