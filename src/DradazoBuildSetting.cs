/*
 * Build configuration for the game, kept as a Unity asset: per-language BuildData, module
 * switches, the build option, mode and server, version numbers, signing passwords, fonts, icons
 * and templates. The auto-build queue is held twice, as a list of AutoBuild entries and as
 * autoBuildHash, a string of three digits per entry. BuildHash writes the string from the list and
 * HashToList rebuilds the list from it, so the two agree only right after one of those calls.
 * UpdateBuildSetting copies part of an asset into Core.Config at run time.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// dradazo build setting.
/// </summary>
[System.Serializable]
public class DradazoBuildImportedLanguage {
    /// <summary>
    /// One BuildData entry per language or edition.
    /// </summary>
    public BuildData EN;
    public BuildData ZH;
    public BuildData CN;
    public BuildData KO;
    public BuildData TH;
    public BuildData S8;
	public BuildData CN_TC;
	public BuildData ZH_EXTERNAL;
}

/// <summary>
/// Dradazo build setting.
/// </summary>
public class DradazoBuildSetting : ScriptableObject {
    #region modular_options
    public bool isGCM;
	public bool isMyCard;
	public bool isLine;
    public bool isInmobi;
    public bool isMetaps;
    public bool isStorm8;
    public bool NoBtnHighLight;

    public bool isBgPatcher;

	/// <summary>
	/// Of these switches, only enableDebugConsole and isPlayerDebug are passed on by
	/// UpdateBuildSetting.
	/// </summary>
	public bool enableDebugConsole;
    public bool NameSpaceDevMode;
    public bool isGoogleAnalyticsServices;
    public bool isPlayerDebug;
    public bool isTencentSpecialBtn;
    #endregion
    /// <summary>
    /// Build select option.
    /// </summary>
    public enum BuildOption {
        /// <summary>
        /// Declaration order fixes each option's integer, from ZH_OFFICIAL 0 to CN_TENCENT 7.
        /// BuildHash stores that integer as a single digit, so reordering members, or adding more
        /// than two, changes what saved hashes decode to.
        /// </summary>
        ZH_OFFICIAL,
        EN_OFFICIAL, 
        KO_OFFICIAL, 
        ZH_EXTERNAL, 
        TH_SNSPLUS, 
        EN_EXTERNAL,
		CN_OFFICIAL,
		CN_TENCENT
    } ;

    /// <summary>
    /// Build mode.
    /// </summary>
    public enum BuildMode {
        DEVELOPMENT_BUILD,
        PRODUCTION_BUILD
    } ;

    /// <summary>
    /// Build server.
    /// </summary>
    public enum BuildServer {
        DEVELOPMENT_SERVER,
        PRODUCTION_SERVER
    };

	/// <summary>
	/// Build server.
	/// </summary>
	public enum TCBuildServer {
		S1_S2_Server,
		P1_P2_Server,
		P3_P4_Server,
		R1_R2_Server
	} ;

	/// <summary>
	/// TCPaltform Name,
	/// </summary>
	public enum TCPlatform {
		TC_PLATFORM_NULL = 0,
		TC_PLATFORM_QQ_MOBILE_MANAGER = 1,
		TC_PLATFORM_QQ_MOBILE_DOWNLOADER = 2,
		TC_PLATFORM_QQ_HALL = 3,
		TC_PLATFORM_PROMOTION = 4,
		TC_PLATFORM_OTHER_CHANNEL = 5,
		TC_PLATFORM_WECHAT = 6,
		TC_PLATFORM_QQ_OFFICIAL_CHANNEL = 7,
		TC_PLATFORM_QQ_TOUCH = 8,
		TC_PLATFORM_QRCODE  = 9
	} ;
    public enum TutorialVersion
    {
        TUT_VER_1 = 1,
        TUT_VER_2 = 2
    };

    public BuildOption buildOption;
	public BuildMode buildMode;
	/// <summary>
	/// Typed as TCBuildServer, not BuildServer.
	/// </summary>
	public TCBuildServer buildServer;

	public TCPlatform tcPlatform;// this parameter is for TC added in UU server.

    public string keyPass;
    public string keyAliasPass;
    public double dBundleVersion;
    public int iGoogleBundleVersion;
    public int iHashVersion;
    public int iAppRevision; // internal revision number used internally by the game and server. a.x.x
    public int iAppVersionCode;// android use only 
    /// <summary>
    /// Only applicationTutorialVersion reaches Core.Config.TUTORIAL_VERSION.
    /// </summary>
    public int editorTutorialVersion;
    public int applicationTutorialVersion;
    public int iWidgetMinVer;
    public string sDisplayBundleVersion;

    public string strAppName;
    public string strNameSpace;
    public Font THFont;
    public Font AndroidFont;
    public Texture2D applicationIcon;

    public Texture2D[] androidIcons;
    public Texture2D[] iOSIcons;

    public DradazoBuildImportedLanguage importedlanguage;
    public string fileDescription;
	public Boot_Prefab_Library bootloader;
    public TextAsset androidManifrestMain;
    public TextAsset plistTemplate;

	public List<AutoBuild> autoBuildList;
	public AutoBuild autoBuild;
	public string autoBuildHash;


    /// <summary>
    /// An auto-build queue entry. The constructor's one flag sets both waitForUpdate and
    /// waitForBuild, which can differ afterwards.
    /// </summary>
    public class AutoBuild {
        public BuildOption buildOption;
        public bool waitForUpdate;
        public bool waitForBuild;
        public bool isDevelopment;
        public AutoBuild(BuildOption buildOption, bool isDevelopment, bool autoBuild) {
            this.buildOption = buildOption;
            this.isDevelopment = isDevelopment;
            this.waitForUpdate = autoBuild;
            this.waitForBuild = autoBuild;
        }
    }

    // Build a hash code. 
    public void BuildHash() {
        // Entries with waitForUpdate false are left out. For example, CN_OFFICIAL, development,
        // waiting to build gives 611, and EN_OFFICIAL, production, not waiting to build gives 100,
        // so the two make 611100. An empty list gives an empty string.
        autoBuildHash = "";
        foreach(AutoBuild ab in autoBuildList) {
            if(ab.waitForUpdate) {
                autoBuildHash += ((int)ab.buildOption).ToString();
                autoBuildHash += (ab.isDevelopment == true) ? "1" : "0";
                autoBuildHash += (ab.waitForBuild == true) ? "1" : "0";
            }
        }
    }

    // Sew hash code to list in inspector.
    public void HashToList() {
        // Replaces the whole list and reads the hash three characters at a time. A length that
        // isn't a multiple of three makes Substring throw, and a non-digit makes int.Parse throw;
        // either happens after the list has been cleared and partly refilled.
        autoBuildList.Clear();
        string buildSetting = autoBuildHash;
        while(buildSetting.Length > 0) {
            string buildOptionStr = buildSetting.Substring(0, 1);
            string developmentStr = buildSetting.Substring(1, 1);
            string autoBuildStr = buildSetting.Substring(2, 1);

            int buildOptionInt = int.Parse(buildOptionStr);
            // Enum.ToObject does not check the value, so a digit 8 or 9 gives a BuildOption with
            // no named member.
            BuildOption buildOption = (BuildOption)System.Enum.ToObject(typeof(BuildOption), buildOptionInt);

            bool isDevelopment = (developmentStr == "1") ? true : false;

            bool autoBuildBool = (autoBuildStr == "1") ? true : false;

            // Only entries waiting for update are hashed, so each comes back waiting for update;
            // the third character is its build flag.
            AutoBuild ab = new AutoBuild(buildOption, isDevelopment, autoBuildBool);
            ab.waitForUpdate = true;
            autoBuildList.Add(ab);
            // Drops the triple just read; the loop ends when the string is empty.
            buildSetting = buildSetting.Substring(3);
        }
    }

    private bool _isDevBuild;

    /// <summary>
    /// Puts the setting's versions, names and switches into the game's config.
    /// </summary>
    public static void UpdateBuildSetting(DradazoBuildSetting setting) {
        // Copies nine values; the build option, mode, server and the other switches stay only in
        // the asset.
        Core.Config.VERSION = setting.dBundleVersion;
        Core.Config.REVISION = setting.iAppRevision;
        Core.Config.HASH_VERSION = setting.iHashVersion;
        Core.Config.TUTORIAL_VERSION = setting.applicationTutorialVersion;
        Core.Config.WIDGET_MINIMUN_VERSION = setting.iWidgetMinVer;
        Core.Config.Application_Name = setting.strAppName;
        Core.Config.NAME_SPACE = setting.strNameSpace;
        Core.Config.enableDebugConsle = setting.enableDebugConsole;
        Core.Config.enablePlayerDebug = setting.isPlayerDebug;
    }
}
