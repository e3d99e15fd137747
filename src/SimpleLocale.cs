using UnityEngine;
using System.Collections.Generic;

public class SimpleLocale {
	public TextAsset localeFile;
	public string locale_str;
	
	private static Dictionary<string, string> _localeDictionary = null;
	
	/// <summary>
	/// The dictionary is write-only here; nothing in this class reads it back.
	/// </summary>
	public static Dictionary<string, string> dict {
		set {
			_localeDictionary = value;
		}
	}
}
