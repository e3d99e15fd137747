/*
 * Fills a two-line confirmation message. iconId −1 hides the icon's renderer; any other value
 * moves message2 to (50, −70) while keeping its z. padding is 260 in both cases.
 */
using UnityEngine;

public class DialogMessageConfirm : MonoBehaviour
{
    public TextContent message1_TC; 
    public TextContent message2_TC;
    public tk2dSlicedSprite iconSprite;
    public GameObject checkbox_text_GO;
    public Checkbox checkbox;
    int padding;

    public void Setup(string message1 = "", string message2 = "", int iconId = -1)
    {
        if (iconId == -1)
        {
            iconSprite.GetComponent<Renderer>().enabled = false;
            padding = 260;
        }
        else
        {
            message2_TC.gameObject.transform.localPosition = new Vector3(50, -70, message2_TC.gameObject.transform.localPosition.z);
            padding = 260;
        }
        message1_TC.Text = message1;
        message2_TC.Text = message2;
    }
}
