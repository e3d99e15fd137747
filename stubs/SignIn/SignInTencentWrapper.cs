// Stand-in for the platform SDK's native side (QQ/WeChat sign-in, share, TLog): answers through the wrapper's callbacks, a frame later.
using System.Collections;
using System.IO;
using LitJson;

public class SignInTencentWrapper : TencentWrapperIOS {
	TencentManager.TC_LoginType _platform;
	TencentLoginData _loginData;

	public override void Login(TencentManager.TC_LoginType type) {
		_platform = type;
		_loginData = SignInService.Login(type.ToString());
		StartCoroutine(Answer(() => {
			if (_loginData != null) {
				Unity_LoginSuccess("");
				Unity_SendTLogMessage("login " + _platform + " " + _loginData.openId);
			}
			else
				Unity_LoginFailWithError(type == TencentManager.TC_LoginType.WeChat ? "2000" : "1004");
		}));
	}

	public override void Logout() {
		if (_loginData != null)
			SignInService.Logout(_loginData.openId);
		_loginData = null;
	}

	/// The signed-in account's login data, as the SDK serializes it.
	public override void RefreshToken(string key) {
		Unity_GetLoginDataSuccess(JsonMapper.ToJson(_loginData ?? new TencentLoginData()));
	}

	public override void ShareToQQ(string title, string description, string url, string iconUrl) {
		Shared("QQ", "friend", title, iconUrl);
	}

	public override void ShareToWeChat(string title, string description, string url, string iconUrl) {
		Shared("WeChat", "friend", title, iconUrl);
	}

	public override void ShareToQZone(string title, string description, string url, string iconUrl) {
		Shared("QQ", "qzone", title, iconUrl);
	}

	public override void ShareToWeChatTimeline(string title, string description, string url, string iconUrl) {
		Shared("WeChat", "timeline", title, iconUrl);
	}

	public override void ShareToWeChatTimelineWithPhoto(string title, string description, string url, byte[] imageData) {
		Shared("WeChat", "timeline", title, imageData.Length + " bytes");
	}

	public override void SaveGifAsPngToFile(string filepath, byte[] imageData) {
		File.WriteAllBytes(filepath, imageData);
	}

	void Shared(string platform, string kind, string title, string image) {
		SignInService.Share(platform, kind, title, image);
		StartCoroutine(Answer(() => Unity_ShareSuccess(TencentManager.TC_CurrentState)));
	}

	IEnumerator Answer(System.Action answer) {
		yield return null;
		answer();
	}
}
