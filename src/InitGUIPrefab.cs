/*
 * Holds inspector references for the GUI: the text prefab and meshes, the dialog, box, button and
 * scroll bar textures, a dialog background shader, and the JText prefabs.
 */
using UnityEngine;

public class InitGUIPrefab : MonoBehaviour
{
	public GameObject textPrefab;
	
	public tk2dTextMesh TKTextMesh;
	
	public Texture dialogTexture;
	public Texture dialogTexture2;
	public Shader dialogBoxBackgroundShader;
		
	public Texture innerBoxTexture;
	public Texture buttonTexture;
	
	public Texture scrollBarInnerTex;
	public Texture scrollBarOutterTex;
	
	public tk2dTextMesh dialogBoxText;
	
	public tk2dTextMesh tkSpecialText;	
	
	public JText jText;
	public JTextSeparate jTextSeparate;
	
	public InitGUIPrefab instance;
	
	public void Init ()
	{

	}
}
