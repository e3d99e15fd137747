namespace Native {
    /// <summary>
    /// Ad calls here have empty bodies and do nothing; only lastPosition holds state.
    /// </summary>
    public class AdsManager {
        public static Position lastPosition = Position.TOP_LEFT;

        public static void Init(string adsId) { }

        public static void ShowAds(int position) { }

        public static void ShowAds(Position position) { }

        public static void HideAds() { }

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
