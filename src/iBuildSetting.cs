/*
 * Build configuration asset keyed by language instead of by build option: per-language BuildData,
 * versions, feature switches, signing passwords, fonts, translation source, URLs and icons. The
 * auto-build queue lives both in autoBuildList and in autoBuildHash, at three digits per entry.
 * The two are kept in step only by calling BuildHash after editing the list, or HashToList after
 * editing the string.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// i build imported language.
/// </summary>
[System.Serializable]
public class iBuildImportedLanguage {
    public BuildData EN;
    public BuildData ZH;
    public BuildData CN;
    public BuildData KO;
    public BuildData DE;
    public BuildData JA;
    public BuildData TH;
    public BuildData IN;
    public BuildData S8;
	public BuildData CN_TC;
}
/// <summary>
/// i build autoBuild.
/// </summary>
public class AutoBuild {
    /// <summary>
    /// Top-level AutoBuild keyed by language, separate from DradazoBuildSetting.AutoBuild.
    /// </summary>
    public iBuildSetting.BuildLanguage lang;
    public bool waitForUpdate;
    public bool waitForBuild;
    public bool isDevelopment;
    /// <summary>
    /// The one flag sets both waitForUpdate and waitForBuild.
    /// </summary>
    public AutoBuild(iBuildSetting.BuildLanguage lang, bool isDevelopment, bool autoBuild) {
        this.lang = lang;
        this.isDevelopment = isDevelopment;
        this.waitForUpdate = autoBuild;
        this.waitForBuild = autoBuild;
    }
}
/// <summary>
/// i build setting.
/// </summary>
public class iBuildSetting : ScriptableObject {
    /// <summary>
    /// Edited form of the queue; autoBuildHash is its stored string form.
    /// </summary>
    public List<AutoBuild> autoBuildList;
    public string autoBuildHash;
    public AutoBuild autoBuild;
    public Boot_Prefab_Library bootloader;
    public TextAsset androidManifrestMain;
    public TextAsset plistTemplate;
    public int applicationRevision; // internal revision number used internally by the game and server. a.x.x
    public double applicationVersion;
    public int applicationVersionCode;// android use only 
    public int applicationHashVersion;
    public int applicationTutorialVersion;
    public Texture2D applicationIcon;
    public iBuildImportedLanguage importedLanguage;
    /// <summary>
    /// Values run from 1 to 9, so each fits the single digit BuildHash writes. A tenth language
    /// would take two digits and break HashToList's three-character reading.
    /// </summary>
    public enum BuildLanguage {
        LANG_EN = 1,
        LANG_ZH = 2,
        LANG_CN = 3,
        LANG_KO = 4,
        LANG_DE = 5,
        LANG_JA = 6,
        LANG_TH = 7,
        LANG_IN = 8,
        LANG_S8 = 9
    } ;
    public enum BuildServer {
        DEVELOPMENT = 1,
        PRODUCTION = 2
    } ;
    public BuildLanguage buildLanguage;
    public bool isDevelopmentBuild;
    public bool isDebugConsole;
    public bool isTutorial;
    public bool isRestore;
    public bool isGCM;
    public bool isMyCard;
    public bool isNextPhase;
    public bool isMetaps;
    public bool isInmobi;
    public bool isMobage;
    public bool isStorm8;
    public bool isLine;
    public bool isBgPatcher;
    public bool isBtnHighLight;
    public BuildServer buildServer;
    public string keyPass;
    public string keyAliasPass;
    public string fileDescription;
    public Font THFont; // For custom asset tagging...and maybe custom patch in the future.
    public Font AndroidFont;
    public string translationUrl;
    public TextAsset translationFile;
    public string[] openUrlTitle;
    public string[] openUrlLink;
    public Texture2D[] androidIcons;
    public Texture2D[] iOSIcons;
    /// <summary>
    /// Builds the hash.
    /// </summary>
    public void BuildHash() {
        // Only entries waiting for update are written. For example, LANG_KO, development, not
        // waiting to build gives 410, and LANG_EN, production, waiting to build gives 101,
        // together 410101.
        autoBuildHash = "";
        foreach(AutoBuild ab in autoBuildList) {
            if(ab.waitForUpdate) {
                autoBuildHash += ((int)ab.lang).ToString();
                autoBuildHash += (ab.isDevelopment == true) ? "1" : "0";
                autoBuildHash += (ab.waitForBuild == true) ? "1" : "0";
            }
        }
    }
    /// <summary>
    /// Hashs to list.
    /// </summary>
    public void HashToList() {
        // Clears the list before reading. A malformed hash, with a length that isn't a multiple of
        // three or with a non-digit, throws and leaves the list partly rebuilt.
        autoBuildList.Clear();
        string buildSetting = autoBuildHash;
        while(buildSetting.Length > 0) {
            string buildLanguageStr = buildSetting.Substring(0, 1);
            string developmentStr = buildSetting.Substring(1, 1);
            string autoBuildStr = buildSetting.Substring(2, 1);
            int buildLanguageInt = int.Parse(buildLanguageStr);
            // Enum.ToObject takes the digit unchecked, so 0 gives a BuildLanguage with no named
            // member.
            iBuildSetting.BuildLanguage buildLanguage = (iBuildSetting.BuildLanguage)System.Enum.ToObject(typeof(iBuildSetting.BuildLanguage), buildLanguageInt);
            bool isDevelopment = (developmentStr == "1") ? true : false;
            bool autoBuildBool = (autoBuildStr == "1") ? true : false;
            // Only entries waiting for update are hashed, so each comes back waiting for update;
            // the third character is its build flag.
            AutoBuild ab = new AutoBuild(buildLanguage, isDevelopment, autoBuildBool);
            ab.waitForUpdate = true;
            autoBuildList.Add(ab);
            // Moves on to the next three characters.
            buildSetting = buildSetting.Substring(3);
        }
    }
}
