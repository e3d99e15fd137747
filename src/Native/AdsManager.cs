namespace Native {
    using UnityEngine;

    /// <summary>
    /// The ad banner's native side. This build has no ad network: a plain stand-in that logs the
    /// calls and keeps where the banner was asked to show, showing and sending nothing.
    /// </summary>
    public class AdsManager {
        public static Position lastPosition = Position.TOP_LEFT;

        public static void Init(string adsId) {
            Debug.Log("AdsManager.Init " + adsId);
        }

        public static void ShowAds(int position) {
            ShowAds((Position)position);
        }

        public static void ShowAds(Position position) {
            lastPosition = position;
            Debug.Log("AdsManager.ShowAds " + position);
        }

        public static void HideAds() {
            Debug.Log("AdsManager.HideAds");
        }

        /// <summary>
        /// Values 0–8 run row by row across a 3×3 grid of positions, and 9 means none. This appears
        /// to be what the int overload expects.
        /// </summary>
        public enum Position {
            TOP_LEFT = 0,
            TOP_CENTER = 1,
            TOP_RIGHT = 2,
            MIDDLE_LEFT = 3,
            MIDDLE_CENTER = 4,
            MIDDLE_RIGHT = 5,
            BOTTOM_LEFT = 6,
            BOTTOM_CENTER = 7,
            BOTTOM_RIGHT = 8,
            NONE = 9
        }
    }
}
