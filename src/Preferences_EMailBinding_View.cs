/*
 * Binds an email account to the player through the login view's form. Confirm checks the fields,
 * shows loading and adds the account. On success, the social uid, name and type are queued as
 * field pairs before the profile update. Both update outcomes exit, stop loading and refresh the
 * user photo, while a failed add only stops loading.
 */
using UnityEngine;

public class Preferences_EMailBinding_View : Register_EMailLogin_View
{
	public override void Confirm()
	{
		if(_CheckField() == false)
			return;
		
		AppView.instance.startLoading();
		AccountManager.AddNewEmailAccount(txtEmail.text, txtPassword.text, SocialAuthSuccess, delegate {
			AppView.instance.stopLoading();
		});
	}
	
	public override void BackPressed()
	{
		Exit();
		base.BackPressed();
	}
	
	void SocialAuthSuccess()
	{
		ServerCom.AddFieldPair(AccountManager.SOCIAL_UID_KEY, AccountManager.GetUid().ToString());
		ServerCom.AddFieldPair(AccountManager.SOCIAL_NAME_KEY, AccountManager.GetEmailAccountUsername());
		ServerCom.AddFieldPair(AccountManager.SOCIAL_TYPE_KEY, AccountManager.GetEmailAccountSocialType());
		ServerCom.UpdatePlayerProfile(
			delegate {
				Exit();
				AppView.instance.stopLoading();
				UserPhotoManager.UpdateUserPhoto();
			}, 
			delegate(string error)
			{
				Exit();
				AppView.instance.stopLoading();
				UserPhotoManager.UpdateUserPhoto();
			});
	}
}
