// The start program: does the engine's part and no more. It builds the boot scene, runs the
// frame loop at a fixed step, reads the player's commands from standard input and prints the
// screen listing (nothing is drawn: every active object, indented by hierarchy, with its text).
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program {
	public const float Step = 1f / 30f;
	public const float SettleSeconds = 1f;
	public const float BootSeconds = 3f;

	public static int Main(string[] args) {
		Application.persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
		Directory.CreateDirectory(Application.persistentDataPath);
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (!Execute(line.Trim()))
				break;
		}
		return 0;
	}

	/// The boot scene: the BootLoader with the camera, the device-key listener and the per-frame hub
	/// of the animations (UpdateControl) beside it.
	public static void Boot() {
		var boot = new GameObject("BootLoader");
		boot.AddComponent<Camera>();
		boot.AddComponent<InputListener>();
		boot.AddComponent<UpdateControl>();
		boot.AddComponent<BootLoader>();
		Run(BootSeconds);
	}

	/// Each frame comes once the game's worker threads (the patcher's downloads) have ended, so they
	/// keep up with the frames.
	public static void Run(float seconds) {
		for (float t = 0; t < seconds; t += Step) {
			while (Loom.running > 0)
				System.Threading.Thread.Sleep(1);
			EngineHost.Frame(Step);
		}
	}

	/// Runs one command; false when the program is to end.
	public static bool Execute(string line) {
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
		switch (verb) {
			case "":
				return true;
			case "quit":
				return false;
			case "screen":
				Console.Write(Screen());
				return true;
			case "wait":
				Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
				return true;
			case "tap":
				GameObject target = FindActive(arg);
				if (target == null) {
					Console.WriteLine("nothing named " + arg + " on the screen");
					return true;
				}
				target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
				break;
			case "drag":
				if (!Drag(arg.Split(' ')))
					return true;
				break;
			case "back":
				var listener = UnityEngine.Object.FindObjectOfType<InputListener>();
				if (listener != null)
					listener.SendMessage("BackPressed");
				break;
			case "type":
				if (TouchScreenKeyboard.current == null) {
					Console.WriteLine("no keyboard is open");
					return true;
				}
				TouchScreenKeyboard.current.text = arg;
				TouchScreenKeyboard.current.active = false;
				break;
			default:
				Console.WriteLine("commands: tap NAME, drag NAME NAME..., back, type TEXT, wait SECONDS, screen, quit");
				return true;
		}
		Run(SettleSeconds);
		return true;
	}

	/// A finger pressed on the first object, moved over the others in turn (a few frames from each
	/// to the next) and lifted on the last: the mouse of the engine's Input, at the objects' places
	/// on the screen.
	static bool Drag(string[] names) {
		var points = new Vector3[names.Length];
		for (int i = 0; i < names.Length; i++) {
			GameObject target = FindActive(names[i]);
			if (target == null) {
				Console.WriteLine("nothing named " + names[i] + " on the screen");
				return false;
			}
			points[i] = Camera.main.WorldToScreenPoint(target.transform.position);
		}
		EngineHost.SetMouse(points[0], true);
		EngineHost.Frame(Step);
		for (int i = 1; i < points.Length; i++)
			for (int s = 1; s <= DragSteps; s++) {
				EngineHost.SetMouse(Vector3.Lerp(points[i - 1], points[i], (float)s / DragSteps), true);
				EngineHost.Frame(Step);
			}
		EngineHost.SetMouse(points[points.Length - 1], false);
		return true;
	}

	const int DragSteps = 6;

	public static GameObject FindActive(string name) {
		foreach (var root in EngineHost.Roots) {
			var found = FindActive(root.transform, name);
			if (found != null)
				return found;
		}
		return null;
	}

	static GameObject FindActive(Transform t, string name) {
		if (!t.gameObject.activeSelf)
			return null;
		if (t.gameObject.name == name)
			return t.gameObject;
		for (int i = 0; i < t.childCount; i++) {
			var found = FindActive(t.GetChild(i), name);
			if (found != null)
				return found;
		}
		return null;
	}

	/// The screen listing: every active object, indented by hierarchy, with the text it shows.
	public static string Screen() {
		var sb = new StringBuilder();
		foreach (var root in EngineHost.Roots)
			List(root.transform, 0, sb);
		return sb.ToString();
	}

	static void List(Transform t, int depth, StringBuilder sb) {
		if (!t.gameObject.activeSelf)
			return;
		sb.Append(' ', depth * 2).Append(t.gameObject.name);
		foreach (var c in t.gameObject.GetComponents<Component>()) {
			string text = TextOf(c);
			if (!string.IsNullOrEmpty(text))
				sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			string figures = FiguresOf(c);
			if (figures != null)
				sb.Append(" [").Append(figures).Append(']');
		}
		sb.Append('\n');
		for (int i = 0; i < t.childCount; i++)
			List(t.GetChild(i), depth + 1, sb);
	}

	/// The battle's figures that its pictures show: a gem's element (0 water, 1 fire, 2 earth,
	/// 3 light, 4 dark, 5 heart) and level, an enemy's hp and the rounds to its attack, the team's hp.
	static string FiguresOf(Component c) {
		if (c is PuzzleGem gem)
			return "element " + gem.element + " lv " + gem.lv;
		if (c is EnemyInstance enemy && enemy.enemyData != null)
			return "hp " + enemy.enemyData.hp + "/" + enemy.enemyData.maxHp + " cd " + enemy.enemyData.cd;
		if (c is Labyrinth battle)
			return "hp " + battle.hp + "/" + battle.maxHp;
		if (c is Overlay_GamePlay_MainMenu_TopTips tips)
			return "tip " + (tips.currentIndex + 1) + "/" + tips.spritesName.Length;
		if (c is AudioSource source)
			return SoundOf(source);
		return null;
	}

	/// What an audio source has sounded since the last listing, as the player hears it: the music
	/// it is playing, its volume (muted or not) and the effects it has played.
	static string SoundOf(AudioSource source) {
		heard.TryGetValue(source, out int before);
		heard[source] = source.played.Count;
		var effects = source.played.GetRange(before, source.played.Count - before).FindAll(clip => clip != source.clip);
		if (!source.isPlaying && effects.Count == 0)
			return null;
		var sb = new StringBuilder();
		if (source.isPlaying)
			sb.Append("music ").Append(source.clip.name).Append(", ");
		sb.Append("volume ").Append(source.volume.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
		if (source.mute)
			sb.Append(", muted");
		if (effects.Count > 0)
			sb.Append(", effects ").Append(string.Join(" ", effects.ConvertAll(clip => clip.name)));
		return sb.ToString();
	}

	static readonly System.Collections.Generic.Dictionary<AudioSource, int> heard = new System.Collections.Generic.Dictionary<AudioSource, int>();

	/// The text a text mesh (the engine's, the 2D Toolkit's or the game's bitmap text) shows.
	static string TextOf(Component c) {
		if (c is TextMesh tm)
			return tm.text;
		if (c is tk2dTextMesh tk)
			return tk.text;
		if (c is JTextParent jText)
			return jText._text;
		return null;
	}
}
