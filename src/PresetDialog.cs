using System;
using UnityEngine;

/// <summary>
/// Static builders for common dialogs such as payment, login, stamina and stage entry.
/// </summary>
public class PresetDialog
{
    public class Create
    {
        /// <summary>
        /// Static state shared by all extend-box dialogs, so only one can be waiting at a time.
        /// </summary>
        private static Action<int> _extend_box_onConfirm;
        /// <summary>
        /// Count of boxes to add that is passed to the confirm callback. It starts at 0.
        /// </summary>
        private static int _extendNum = 0;

        static void _Extend_Box_Confirm()
        {
            if (_extend_box_onConfirm != null)
                _extend_box_onConfirm(_extendNum);
        }

        public static void Social_Login_Account_Exists(Action onConfirm)
        {
            var db = new DialogBuilder("Login", "This social account is already bound to another player.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Pending_Waiting()
        {
            var db = new DialogBuilder("Payment", "Waiting for the payment to complete...");
            db.AddLoadingImage();
            db.Show();
        }

        public static void Payment_Pending_Notice(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "A payment is still pending; it will be credited when it completes.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Pending_Failed(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "The pending payment could not be completed.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Not_Available(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "Payment is not available on this device.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Get_Product_List_Failed(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "The product list could not be loaded.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Login_Different_Account(Action onConfirm)
        {
            var db = new DialogBuilder("Login", "You are logged in with a different account.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Failed(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "The payment failed.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Failed_Receipt_Invalid(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "The payment failed: the receipt is invalid.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void Payment_Failed_Receipt_Validation_Pending(Action onConfirm)
        {
            var db = new DialogBuilder("Payment", "The receipt is still being validated.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        /// <summary>
        /// Reports diamondCount and then runs onSuccess.
        /// </summary>
        public static void Payment_Success(int diamondCount, Action onSuccess)
        {
            var db = new DialogBuilder("Payment", "You got " + diamondCount + " diamond(s).");
            db.AddButton("OK", onSuccess);
            db.Show();
        }

        public static void Login_Current_Session_Exists(Action onConfirm)
        {
            var db = new DialogBuilder("Login", "This account is logged in on another device.");
            db.AddButton("OK", onConfirm);
            db.Show();
        }

        public static void User_Not_Enough_Max_Stamina(Action onComplete = null)
        {
            var db = new DialogBuilder("Stamina", "Your maximum stamina is not enough.");
            db.AddButton("OK", onComplete);
            db.Show();
        }

        public static void User_Not_Enough_Diamond(Action onComplete = null)
        {
            var db = new DialogBuilder("Diamond", "You do not have enough diamonds.");
            db.AddButton("OK", onComplete);
            db.Show();
        }

        /// <summary>
        /// Takes separate callbacks for the complete path and the fail path.
        /// </summary>
        public static void User_Not_Enough_Stamina(ViewIndex viewIdentifier, Action onComplete, Action onFailAcion)
        {
            var db = new DialogBuilder("Stamina", "You do not have enough stamina. Restore it with a diamond?");
            db.AddButton("Restore", onComplete);
            db.AddButton("Cancel", onFailAcion);
            db.Show();
        }

        /// <summary>
        /// Wraps an existing menu item. The title and message default to empty strings.
        /// </summary>
        public static void Scroll_Menu_Item(GameObject menuItem, string title = "", string message = "", Action onConfirm = null, Action onCancel = null)
        {
            var db = new DialogBuilder(title, message);
            db.AddSubView(menuItem);
            db.AddButton("OK", onConfirm);
            db.AddButton("Cancel", onCancel);
            db.Show();
        }

        public static void TencentPaymentNotSync(int getNum, Action setAction)
        {
            var db = new DialogBuilder("Payment", getNum + " purchase(s) are not yet credited; try again later.");
            db.AddButton("OK", setAction);
            db.Show();
        }

        public static void TencentDownloadStaticDataFail(Action setAction)
        {
            var db = new DialogBuilder("Download", "The game data could not be downloaded.");
            db.AddButton("Retry", setAction);
            db.Show();
        }

        public static void TencentLoginError(Action setAction)
        {
            var db = new DialogBuilder("Login", "Login failed.");
            db.AddButton("Retry", setAction);
            db.Show();
        }

        public static void TencentSystemError(Action setAction, string errorDesc = "")
        {
            var db = new DialogBuilder("Error", "A system error occurred. " + errorDesc);
            db.AddButton("OK", setAction);
            db.Show();
        }

        public static void TencentNotAuthorize(ViewIndex viewIdentifier)
        {
            var db = new DialogBuilder("Login", "The login is not authorised.");
            db.AddButton("OK", null);
            db.Show();
        }

        /// <summary>
        /// The message and timestamp come from the server and are optional.
        /// </summary>
        public static void ShowEmergencyDialog(string serverMsg = null, int serverTimeStamp = 0, Action clickToContinue = null)
        {
            var db = new DialogBuilder("Notice", serverMsg == null ? "The server is under maintenance." : serverMsg);
            db.AddButton("Continue", clickToContinue);
            db.Show();
        }

        public static void DiamondRequireFloorPreEnter(int diamondRequire, Action clickToContinue, Action clickBack)
        {
            var db = new DialogBuilder("Enter", "This floor takes " + diamondRequire + " diamond(s) to enter.");
            db.AddButton("Enter", clickToContinue);
            db.AddButton("Back", clickBack);
            db.Show();
        }

        public static void SuggestLevelEnterPreEnter(int suggestLevel, Action clickToContinue, Action clickBack)
        {
            var db = new DialogBuilder("Enter", "The suggested level for this floor is " + suggestLevel + ".");
            db.AddButton("Enter", clickToContinue);
            db.AddButton("Back", clickBack);
            db.Show();
        }

        public static void ShowCustomStageMessage(string customMessage, Action onComplete)
        {
            var db = new DialogBuilder("", customMessage);
            db.AddButton("OK", onComplete);
            db.Show();
        }

        public static void FloorEnterRemainCountNotEnough(Action onComplete = null)
        {
            var db = new DialogBuilder("Enter", "No entries left for this floor today.");
            db.AddButton("OK", onComplete);
            db.Show();
        }
    }
}
