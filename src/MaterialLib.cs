/*
 * Holds the game's shared materials, UV tables and icon numbers, with helpers that crop a
 * material's texture or map one UV rectangle into another. Awake copies the inspector fields
 * ending in an underscore into the matching static fields and records the instance, so those
 * statics stay null until a MaterialLib has woken. SetMaterialScale crops by pixel size;
 * GetUVWithinUV maps a rectangle given inside an outer one into whole-texture coordinates.
 */
using UnityEngine;

public class MaterialLib : MonoBehaviour 
{
	#region Texture Uv
	/// <summary>
	/// Integer icon numbers, declared in no particular order; 1 and 13 have no name here, and 12
	/// and 14 to 17 belong to the skill70 icons below.
	/// </summary>
	public const int ICON_BOSS_FIXEDSHAPE = 67;		
	public const int ICON_AS_ADDATTACK = 68;
	public const int ICON_BOSS_CANDAMAGE_IFBELOWHP = 69;
	public const int ICON_AS_SLEEP = 70;
	public const int ICON_AS_ATTACKALL = 71;
	public const int ICON_AS_NOHEART = 72;
	public const int ICON_BOSS_RESETACTIVESKILL = 73;
	public const int ICON_BOSS_WATERSHIELD = 74;
	public const int ICON_BOSS_FIRESHIELD = 75;
	public const int ICON_BOSS_GRASSSHIELD = 76;
	public const int ICON_BOSS_LIGHTSHIELD = 77;
	public const int ICON_BOSS_DARKSHIELD = 78;
	public const int ICON_BOSS_DAMAGE_HP_PERCENT_40 = 66;
	public const int ICON_BOSS_NOTEATPASSIVE = 65;					
	public const int ICON_BOSS_DAMAGE_HP_PERCENT_50 = 64;
	public const int ICON_BOSS_BLOCKALLDAMAGE = 63;
	public const int ICON_BOSS_FIXED6COMBO = 62;
	public const int ICON_BOSS_FIXED5COMBO = 61;
	public const int ICON_BOSS_FIXED4COMBO = 60;
	public const int ICON_BOSS_FIXED3COMBO = 59;
	public const int ICON_BOSS_FIXED2COMBO = 58;
	public const int ICON_BOSS_FIXED1COMBO = 57;
	public const int ICON_AS_CHANGE_ENEMY_ELEMENT_LIGHT = 56;
	public const int ICON_AS_CHANGE_ENEMY_ELEMENT_DARK = 55;
	public const int ICON_AS_CHANGE_ENEMY_ELEMENT_GRASS = 54;
	public const int ICON_AS_CHANGE_ENEMY_ELEMENT_FIRE = 53;
	public const int ICON_AS_CHANGE_ENEMY_ELEMENT_WATER = 52;
	public const int ICON_ELEMENT_ALSO_ACT_AS_OTHER_ELEMTNT_LIGHT = 51;
	public const int ICON_ELEMENT_ALSO_ACT_AS_OTHER_ELEMTNT_DARK = 50;
	public const int ICON_ELEMENT_ALSO_ACT_AS_OTHER_ELEMTNT_GRASS = 49;
	public const int ICON_ELEMENT_ALSO_ACT_AS_OTHER_ELEMTNT_FIRE = 48;
	public const int ICON_ELEMENT_ALSO_ACT_AS_OTHER_ELEMTNT_WATER = 47;
	public const int ICON_AS_BESERK = 46;
	public const int ICON_BOSS_REDUCE_MOVEGEMTIME = 45;
	public const int ICON_BOSS_DAMAGE_HP_PERCENT = 44;
	public const int ICON_BOSS_BLOCK_ENEMY_STATUS = 43;
	public const int ICON_BOSS_BLOCK_ACTIVE = 42;
	public const int ICON_BOSS_ADD_ATT_TO_HUMAN = 41;
	public const int ICON_BOSS_ADD_ATT_TO_ELF = 40;
	public const int ICON_BOSS_ADD_ATT_TO_ORC = 39;
	public const int ICON_BOSS_ADD_ATT_TO_DRAGON = 38;
	public const int ICON_BOSS_ADD_ATT_TO_GOD = 37;
	public const int ICON_BOSS_ADD_ATT_TO_DEVIL = 36;
	public const int ICON_BOSS_REDUECE_HUMAN_ATT = 35;
	public const int ICON_BOSS_REDUECE_ELF_ATT = 34;
	public const int ICON_BOSS_REDUECE_ORC_ATT = 33;
	public const int ICON_BOSS_REDUECE_DRAGON_ATT = 32;
	public const int ICON_BOSS_REDUECE_GOD_ATT = 31;
	public const int ICON_BOSS_REDUECE_DEVIL_ATT = 30;
	public const int ICON_ONOFF_COMBOATTACK = 29;
	public const int ICON_ONOFF_BERSERK = 28;
	public const int ICON_ONOFF_NORECOVER = 27;
	public const int ICON_BOSSCHANGEELEMENT = 26;
	public const int ICON_NONE = 25;
	public const int ICON_BOSSDOUBLEATTACK = 24;
	public const int ICON_BOSSRETRIBUTE = 23;
	public const int ICON_RECOVERWHENATTACK = 22;
	public const int ICON_BURNING = 21;
	public const int ICON_BUBBLEBURST = 20;
	public const int ICON_RIPPLE = 19;
	public const int ICON_TURNENEMY = 18;
	public const int ICON_FREEZE = 11;
	public const int ICON_PETRIFY =10;
	public const int ICON_SUCKBLOOD = 9;
	public const int ICON_DEFENCEUP =8;
	public const int ICON_CLOCK = 7;
	public const int ICON_DEFENCEDOWN =6;
	public const int ICON_KILLER =5;
	public const int ICON_POISON =4;
	public const int ICON_DOWNARROW =3;
	public const int ICON_UPARROW = 2;
	public const int ICON_HEAL = 0;

	/// <summary>
	/// One icon per element, numbered in the same range as the ICON constants.
	/// </summary>
	public const int skill70WaterIcon = 14;
	public const int skill70FireIcon = 16;
	public const int skill70GrassIcon = 15;
	public const int skill70LightIcon = 12;
	public const int skill70DarkIcon = 17;

	#endregion
	#region Texture Material

	/// <summary>
	/// Static copies of the inspector fields below, set in Awake; read them only after Awake has
	/// run.
	/// </summary>
	public static Material puzzleMat;
	public static Material puzzleAlpha35Mat;
	public static Material puzzleAlpha20Mat;
	public static Material iconMat;
	
	public static Material gamePlayMat;
	public static Material gamePlayMatWithColor;
	public static Material shadowMatWithColor;

	/// <summary>
	/// Awake copies these to the static fields once, so changing them afterwards does not update
	/// the statics.
	/// </summary>
	public Material puzzleMat_;
	public Material puzzleAlpha35Mat_;
	public Material puzzleAlpha20Mat_;
	public Material iconMat_;
	
	public Material gamePlayMat_;
	public Material gamePlayMatWithColor_;
	public Material shadowMatWithColor_;

	/// <summary>
	/// These stay on the instance only; reach them through MaterialLib.instance.
	/// </summary>
	public Material freezeMat;
	public Material petrifyMat;
	public Material burningMat;
	
	public Material alternativeActiveSkillReadyMat;

	#endregion
	
	#region UV

	
	public static Float4[] lv1GemUV;
	public static Float4[] lv2GemUV;
	public static V2Array[] iconUV;
	public static V2Array[] skill70IconUV;
	
	public static V2Array[] shadowUV;
	
	public static float[] shadowWidth;
	public static float[] shadowHeight;
	
	public static float[] shadowWidthGamePlay;
	public static float[] shadowHeightGamePlay;

	#endregion
	
	public static Material[] playerMonsterMat;

	public Material canUseActiveSkillIndicator_Mat;
	public Material playerIconAttack_Mat;
	public Material activeSkillJustReadyIndicator_Mat;
	


	void Awake(){
		instance = this;
		puzzleMat = puzzleMat_;
		puzzleAlpha35Mat = puzzleAlpha35Mat_;
		puzzleAlpha20Mat = puzzleAlpha20Mat_;
		iconMat = iconMat_;
		gamePlayMat = gamePlayMat_;
		gamePlayMatWithColor = gamePlayMatWithColor_;
		shadowMatWithColor = shadowMatWithColor_;
	}
	
	
	/// <summary>
	/// The MaterialLib whose Awake ran last; null before any has run.
	/// </summary>
	public static MaterialLib instance = null;

	/// <summary>
	/// Shows only the picture's texWidth by texHeight pixels at the bottom left of the material's
	/// texture.
	/// </summary>
	public static void SetMaterialScale(Renderer r, float texWidth, float texHeight)
	{
		// Reading r.material gives this renderer its own copy of the material, so the scale
		// affects only this renderer.
		Texture texture = r.material.mainTexture;
		// Example: a 512 by 256 texture with texWidth 300 and texHeight 128 gives a scale of about
		// (0.586, 0.5).
		r.material.mainTextureScale = new Vector2(texWidth / texture.width, texHeight / texture.height);
	}

	/// <summary>
	/// The same, with the texture of that name (from Resources) put in the material first.
	/// </summary>
	public static void SetMaterialScale(Renderer r, string texName, float texWidth, float texHeight)
	{
		// Resources.Load looks the name up under a Resources folder; an unknown name gives null,
		// and the next call then fails reading texture.width.
		r.material.mainTexture = Resources.Load<Texture>(texName);
		SetMaterialScale(r, texWidth, texHeight);
	}
	
	/// <summary>
	/// Turns inner, a UV rectangle (left, bottom, right, top) given inside middle, into one of the
	/// whole texture, in place.
	/// </summary>
	public static void GetUVWithinUV(Float4 inner, Float4 middle)
	{
		// Example: middle (0.5, 0, 1, 0.5) and inner (0, 0, 0.5, 1) make inner (0.5, 0, 0.75,
		// 0.5).
		float width = middle.z - middle.x;
		float height = middle.w - middle.y;
		// inner and middle must be different objects, because x is overwritten here before z is
		// computed from middle.x.
		inner.x = middle.x + inner.x * width;
		inner.z = middle.x + inner.z * width;
		inner.y = middle.y + inner.y * height;
		inner.w = middle.y + inner.w * height;
	}
}
