/*
 * Sets the text of the TextMesh on the same GameObject.
 */
using UnityEngine;

public class MyGUIText : MonoBehaviour
{
	public void changeText(string text)
	{
		GetComponent<TextMesh>().text = text;
	}
}
