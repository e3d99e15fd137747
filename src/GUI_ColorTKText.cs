/*
 * Declares a class whose only member is an empty constructor.
 */
using UnityEngine;

public class GUI_ColorTKText
{
	public GUI_ColorTKText ()
	{
	}
}
