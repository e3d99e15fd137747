/*
 * Static events for the back, home, menu and search keys. Each raise method fires its event only
 * when it has subscribers, and ResetListeners unsubscribes every handler from all of them.
 */
using System;

namespace Native {
    public class Input {
        public static event Action onBackPressed;

        public static event Action onHomePressed;

        public static event Action onMenuPressed;

        public static event Action onSearchPressed;

        /// <summary>
        /// With no subscribers the event is null and invoking it would throw.
        /// </summary>
        public static void BackPressed() {
            if (onBackPressed != null)
                onBackPressed();
        }

        public static void HomePressed() {
            if (onHomePressed != null)
                onHomePressed();
        }

        public static void MenuPressed() {
            if (onMenuPressed != null)
                onMenuPressed();
        }

        public static void SearchPressed() {
            if (onSearchPressed != null)
                onSearchPressed();
        }

        public static void ResetListeners() {
            if (onBackPressed != null) {
                // The invocation list is an array copied first, so removing handlers during the
                // loop is fine; a handler added twice is listed and removed twice.
                var d = onBackPressed.GetInvocationList();
                foreach (var chd in d) {
                    onBackPressed -= (Action)chd;
                }
            }

            if (onHomePressed != null) {
                var d = onHomePressed.GetInvocationList();
                foreach (var chd in d) {
                    onHomePressed -= (Action)chd;
                }
            }

            if (onMenuPressed != null) {
                var d = onMenuPressed.GetInvocationList();
                foreach (var chd in d) {
                    onMenuPressed -= (Action)chd;
                }
            }

            if (onSearchPressed != null) {
                var d = onSearchPressed.GetInvocationList();
                foreach (var chd in d) {
                    onSearchPressed -= (Action)chd;
                }
            }
        }
    }
}
