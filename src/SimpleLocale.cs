using UnityEngine;
using System.Collections.Generic;

public class SimpleLocale {
	public TextAsset localeFile;
	public string locale_str;
	
	private static Dictionary<string, string> _localeDictionary = null;
	
	/// <summary>
	/// The texts of the locale by key; Language.Get reads them.
	/// </summary>
	public static Dictionary<string, string> dict {
		get {
			return _localeDictionary;
		}
		set {
			_localeDictionary = value;
		}
	}
}
