/*
 * Holds shared shader references, some static and some on the instance; Awake stores the instance
 * in ShaderLib.instance so other code can reach the fields set in the inspector.
 */
using UnityEngine;

public class ShaderLib : MonoBehaviour {

	public static ShaderLib instance;

	public static Shader pureCoverShader;
	
	public static Shader monsterDieShader;
	public static Shader normalShader;
	public Shader greyShader;
	public Shader normal2SideShader;
	public static Shader inverseShader;

	public static Shader monsterFlashShader;

	public static Shader monsterShader;
	public Shader shapeShader;
	public Shader tex_A_Shader;
	public Shader bossAppearShader;

	public Shader particleAdditiveShader;

	public Shader monsterShader_;

	void Awake()
	{
		ShaderLib.instance = this;
	}
}
