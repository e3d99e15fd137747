/*
 * A factory of canned dialogs, exposed as static methods of the nested Create class. Each
 * filled-in method builds a DialogBuilder with a title and a message, adds buttons that carry the
 * caller's callbacks, and calls Show.
 */
using System;
using UnityEngine;

public class PresetDialog
{
    public class Create
    {
        /// <summary>
        /// Static, so one pending confirm callback and one count are shared by every caller.
        /// </summary>
        private static Action<int> _extend_box_onConfirm;
        private static int _extendNum = 0;

        static void _Extend_Box_Confirm()
        {
        }

        public static void Social_Login_Account_Exists(Action onConfirm)
        {
        }

        public static void Payment_Pending_Waiting()
        {
        }

        public static void Payment_Pending_Notice(Action onConfirm)
        {
        }

        public static void Payment_Pending_Failed(Action onConfirm)
        {
        }

        public static void Payment_Not_Available(Action onConfirm)
        {
        }

        public static void Payment_Get_Product_List_Failed(Action onConfirm)
        {
        }

        public static void Login_Different_Account(Action onConfirm)
        {
        }

        public static void Payment_Failed(Action onConfirm)
        {
        }

        public static void Payment_Failed_Receipt_Invalid(Action onConfirm)
        {
        }

        public static void Payment_Failed_Receipt_Validation_Pending(Action onConfirm)
        {
        }

        public static void Payment_Success(int diamondCount, Action onSuccess)
        {
            // The count is joined into the text as it is, so 1 reads "You got 1 diamond(s)."
            var db = new DialogBuilder("Payment", "You got " + diamondCount + " diamond(s).");
            db.AddButton("OK", onSuccess);
            db.Show();
        }

        public static void Login_Current_Session_Exists(Action onConfirm)
        {
        }

        public static void User_Not_Enough_Max_Stamina(Action onComplete = null)
        {
        }

        public static void User_Not_Enough_Diamond(Action onComplete = null)
        {
            // onComplete defaults to null and is handed to the button unchanged.
            var db = new DialogBuilder("Diamond", "You do not have enough diamonds.");
            db.AddButton("OK", onComplete);
            db.Show();
        }

        public static void User_Not_Enough_Stamina(ViewIndex viewIdentifier, Action onComplete, Action onFailAcion)
        {
            // Two buttons: Restore carries onComplete and Cancel carries onFailAcion.
            var db = new DialogBuilder("Stamina", "You do not have enough stamina. Restore it with a diamond?");
            db.AddButton("Restore", onComplete);
            db.AddButton("Cancel", onFailAcion);
            db.Show();
        }

        public static void Scroll_Menu_Item(GameObject menuItem, string title = "", string message = "", Action onConfirm = null, Action onCancel = null)
        {
        }

        public static void TencentPaymentNotSync(int getNum, Action setAction)
        {
        }

        public static void TencentDownloadStaticDataFail(Action setAction)
        {
        }

        public static void TencentLoginError(Action setAction)
        {
        }

        public static void TencentSystemError(Action setAction, string errorDesc = "")
        {
        }

        public static void TencentNotAuthorize(ViewIndex viewIdentifier)
        {
        }

        public static void ShowEmergencyDialog(string serverMsg = null, int serverTimeStamp = 0, Action clickToContinue = null)
        {
            // Only a null serverMsg falls back to the maintenance text; an empty string is shown
            // as given.
            var db = new DialogBuilder("Notice", serverMsg == null ? "The server is under maintenance." : serverMsg);
            db.AddButton("Continue", clickToContinue);
            db.Show();
        }

        public static void DiamondRequireFloorPreEnter(int diamondRequire, Action clickToContinue, Action clickBack)
        {
        }

        public static void SuggestLevelEnterPreEnter(int suggestLevel, Action clickToContinue, Action clickBack)
        {
        }

        public static void ShowCustomStageMessage(string customMessage, Action onComplete)
        {
            // The title is empty, so the dialog consists of the custom message and an OK button.
            var db = new DialogBuilder("", customMessage);
            db.AddButton("OK", onComplete);
            db.Show();
        }

        public static void FloorEnterRemainCountNotEnough(Action onComplete = null)
        {
            // Single-button notice; onComplete may stay null.
            var db = new DialogBuilder("Enter", "No entries left for this floor today.");
            db.AddButton("OK", onComplete);
            db.Show();
        }
    }
}
