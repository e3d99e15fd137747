using UnityEngine;
using System.Runtime.InteropServices;

namespace Native {
    /// <summary>
    /// 取得 iOS 系統相關資訊
    /// </summary>
    public class SystemInformation {
        #region Native methods from DLL
        /// <summary>
        /// 取得目前裝置的語系國別。例如中文繁體 (台灣) 是 "zh-Hant-TW"。
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _GetLocale();

        /// <summary>
        /// 取得目前裝置的時區。
        /// </summary>
        [DllImport("__Internal")]
        private static extern int _GetTimeZone();

        /// <summary>
        /// 取得 CFBundleIdentifier 字串。
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _GetCFBundleIdentifier();

        /// <summary>
        /// 取得 CFBundleName 字串。
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _GetCFBundleName();

        /// <summary>
        /// 取得 CFBundleVersion 字串。
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _GetCFBundleVersion();
        
        // From TOSVerify.mm
        /// <summary>
        /// Get the current battery level
        /// </summary>
        [DllImport("__Internal")]
        private static extern float _GetBatteryLevel();

        // From Cheat.mm
        /// <summary>
        /// Check if the device is Jailbroken
        /// </summary>
        [DllImport("__Internal")]
        private static extern bool _isJailBroken();

        /// <summary>
        /// Declared but not used by the shown members.
        /// </summary>
        [DllImport("__Internal")]
        private static extern bool _isSecure(string blackList);
        
        // From XDeviceUtils.mm
        
        [DllImport("__Internal")]
        private static extern string _getRunningProcess();

        [DllImport("__Internal")]
        private static extern double _diskFreeSpaces();
        
        /// <summary>
        /// From XDeviceUtils.mm
        /// Get the current device id for advertisers
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _getIDFA();
        
        /// <summary>
        /// Get the current device id for vendor
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _getIDFV();
        
        /// <summary>
        /// 取得目前網路供應業者名稱 或是 回傳 nil
        /// </summary>
        [DllImport("__Internal")]
        private static extern string _getOperatorName();
        
        /// <summary>
        /// 傳送事件給開發商，遊戲啟動完成。
        /// </summary>
        [DllImport("__Internal")]
        private static extern void _onApplicationIsReady();
        
        [DllImport("__Internal")]
        private static extern string _GetAppConfigURL();
        
        #endregion

        /// <summary>
        /// Cache fields for values that are read once.
        /// </summary>
        private static string _Locale = null;
        private static int _TimeZone;
        
        private static string _LocalKey; 
        private static string _DeviceID;

        private static string _PlatformVersion;
        private static string _DeviceModel;
        
        private static bool _IsLowEndDeviceSaved = false;
        private static bool _IsLowEndDevice = false; // deprecated
        public static bool IsLowEndDevice {
            get {
                if (!_IsLowEndDeviceSaved) {
                    _IsLowEndDevice = Device.isLowEndDevice;
                    _IsLowEndDeviceSaved = true;
                }
                return _IsLowEndDevice;
            }
        }
        
        private static bool _IsRetinaDisplaySaved = false;
        private static bool _IsRetinaDisplay = false;

        private static bool _IsJailbrokenSaved = false;
        private static bool _IsJailbroken = false;

        private static bool isCurrentIDFASaved = false;
        private static string currentIDFA = null;

        private static bool isCurrentIDFVSaved = false;
        private static string currentIDFV = null;

        private static bool _IsGetMacAddress = false;
        private static string _GetMacAddress = null;

        /// <summary>
        /// Tells the native side that the game has finished starting up; it must be linked into the
        /// iOS build.
        /// </summary>
        public static void OnApplicationStart () {
            _onApplicationIsReady();
        }

        /// <summary>
        /// The setter discards any value it is given.
        /// </summary>
        public static bool IsCheatingServiceRunning {
            set {
            }
        }
    }
}
