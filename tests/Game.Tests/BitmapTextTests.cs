/*
 * Tests the bitmap text components against a small digits font. JText puts each letter into one
 * mesh, placed by the anchor and textured from the chosen colour row. JTextSeparate and
 * DisplayText give each letter its own transform. DisplayText_Briviria builds Letter children from
 * a prefab.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BitmapTextTests {
	/// A font of the digits, 10 pixels wide ("1" 6), two colour rows 20 high, in a 256 by 64 texture.
	static JFont Digits() {
		var font = ScriptableObject.CreateInstance<JFont>();
		font.text_Mat = new Material(Shader.Find("Unlit/Transparent"));
		font.templateString = "0123456789";
		font.widthInPixel = new float[] { 10, 6, 10, 10, 10, 10, 10, 10, 10, 10 };
		// Ten widths that add up to 96: nine of 10 and one of 6.
		font.stringWidth = 96;
		font.stringHeight = 20;
		font.centerX = 128;
		// One centre for each colour row, in pixels: row 0 covers 0..20 and row 1 covers 20..40.
		font.centerY = new float[] { 10, 30 };
		font.textureWidth = 256;
		font.textureHeight = 64;
		return font;
	}

	/// <summary>
	/// Vectors count as equal within 1e-4 of length; the message prints only x and y.
	/// </summary>
	internal static void Near(Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 1e-4f, "expected " + expected + ", got " + actual.x + "," + actual.y);
	}

	[Fact]
	public void SettingATextBuildsItsLettersInTheFontAndColourLaidOutByTheAnchor() {
		EngineHost.Reset();
		var text = new GameObject("damage").AddComponent<JText>();
		text.jFont = new[] { Digits() };
		text.letterHalfHeight = 0.5f;
		text.textAnchor = TextAnchor.MiddleCenter;
		text.fixedColor = 1;
		text.text = "120";

		// 26 pixels at 1/20 world unit each, centred: the "1" spans -0.65..-0.35.
		Assert.Equal(26f, text.usedWidth);
		Assert.Equal(1.3f, text.wWidth, 4);
		Vector3[] v = text.mesh.vertices;
		// Twenty quads of four vertices each; the text "120" uses three of them, and the rest stay
		// at zero, as v[12] shows.
		Assert.Equal(80, v.Length);
		Near(new Vector3(-0.65f, -0.5f, 0), v[0]);
		Assert.Equal(-0.35f, v[3].x, 4);
		// Right edge of the third letter: "1" 6, "2" 10 and "0" 10 make 26 pixels, from -0.65 to
		// 0.65.
		Assert.Equal(0.65f, v[11].x, 4);
		Assert.Equal(Vector3.zero, v[12]);
		// The "1" of the second colour's row: pixels 90..96 across, 20..40 up.
		Vector2[] uv = text.mesh.uv;
		Assert.Equal(90f / 256, uv[0].x, 4);
		Assert.Equal(96f / 256, uv[3].x, 4);
		Assert.Equal(20f / 64, uv[0].y, 4);
		Assert.Equal(40f / 64, uv[3].y, 4);
		Assert.Equal(text.jFont[0].text_Mat, text.GetComponent<MeshRenderer>().material);
		// The screen dump lists the object by name with its text in quotes.
		Assert.Contains("damage \"120\"", Program.Screen());

		var separate = new GameObject("combo").AddComponent<JTextSeparate>();
		separate.Init();
		separate.jFont = new[] { Digits() };
		separate.letterHalfHeight = 0.5f;
		separate.ChangeAlignmentBeforeCreate(TextAnchor.UpperLeft);
		separate.text = "12";
		separate.enableRenderer = true;
		Assert.Equal(2, separate.letter_T.Length);
		// With UpperLeft, letters start at x 0 and hang below it. The "1" is 0.3 wide, so its
		// centre is at 0.15. The "2" runs from 0.3 to 0.8, so its centre is at 0.55.
		Near(new Vector3(0.15f, -0.5f, 0), separate.letter_T[0].localPosition);
		Near(new Vector3(0.55f, -0.5f, 0), separate.letter_T[1].localPosition);
		Assert.True(separate.letter_R[1].enabled);
		separate.text = "7";
		// The unused letter is deactivated, not removed, and the "7" alone centres at 0.25.
		Assert.False(separate.letter_T[1].gameObject.activeSelf);
		Near(new Vector3(0.25f, -0.5f, 0), separate.letter_T[0].localPosition);
	}

	[Fact]
	public void TheTextureFontsPutALetterObjectForEachCharacter() {
		EngineHost.Reset();
		var letter = Resources.Load<GameObject>("letter");
		letter.AddComponent<Letter>();

		var go = new GameObject("score");
		go.SetActive(false);
		var display = go.AddComponent<DisplayText>();
		display.texture = new Texture2D(128, 32);
		display.templateString = "0123456789";
		// Start pixels for each digit; the "1" runs 10..16, so it is 6 wide.
		display.letterStartX = new float[] { 0, 10, 16, 26, 36, 46, 56, 66, 76, 86 };
		display.templateStringWidth = 96;
		display.templateStringHeight = 20;
		display.letter = letter;
		go.SetActive(true);
		display.ChangeAlignmentBeforeCreate(TextAnchor.MiddleRight);
		display.text = "10";
		Assert.Equal(2, display.letter_T.Length);
		// MiddleRight ends the text at x 0. "10" is 0.8 wide, so the "1" centres at -0.8 + 0.15
		// and the "0" at -0.5 + 0.25.
		Near(new Vector3(-0.65f, 0, 0), display.letter_T[0].localPosition);
		Near(new Vector3(-0.25f, 0, 0), display.letter_T[1].localPosition);
		// The "1" ends at pixel 16 of the 128-pixel texture.
		Assert.Equal(16f / 128, display.letter_Mesh[0].uv[3].x, 4);

		var briviriaGO = new GameObject("title");
		briviriaGO.SetActive(false);
		var briviria = briviriaGO.AddComponent<DisplayText_Briviria>();
		briviria.texture = new Texture2D(64, 32);
		briviria.templateString = "ABCD";
		briviria.templateStringWidth = 64;
		briviria.templateStringHeight = 16;
		briviria.letter = letter;
		briviria.text_Mat = new Material(Shader.Find("Unlit/Transparent"));
		briviriaGO.SetActive(true);
		briviria.changeText("DA");
		Letter[] letters = briviriaGO.GetComponentsInChildren<Letter>();
		Assert.Equal(2, letters.Length);
		Assert.Equal(1.5f, letters[1].transform.localPosition.x, 4);
		// "ABCD" splits 64 pixels into four 16-pixel cells, so "D" starts at 0.75 of the texture's
		// width.
		Assert.Equal(new Vector2(0.75f, 0), letters[0].mesh.uv[0]);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), letters[0].mesh.vertices[3]);
	}
}
