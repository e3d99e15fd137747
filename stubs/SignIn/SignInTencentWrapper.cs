// Stand-in for the platform SDK's native side (QQ/WeChat sign-in): answers through the wrapper's callbacks, a frame later.
using System.Collections;
using LitJson;

public class SignInTencentWrapper : TencentWrapperIOS {
	TencentManager.TC_LoginType _platform;
	TencentLoginData _loginData;

	public override void Setup() {
	}

	public override void Login(TencentManager.TC_LoginType type) {
		_platform = type;
		_loginData = SignInService.Login(type.ToString());
		StartCoroutine(Answer(() => {
			if (_loginData != null)
				Unity_LoginSuccess("");
			else
				Unity_LoginFailWithError(type == TencentManager.TC_LoginType.WeChat ? "2000" : "1004");
		}));
	}

	public override void Logout() {
		if (_loginData != null)
			SignInService.Logout(_platform.ToString(), _loginData.openId);
		_loginData = null;
	}

	/// The signed-in account's login data, as the SDK serializes it.
	public override void RefreshToken(string key) {
		Unity_GetLoginDataSuccess(JsonMapper.ToJson(_loginData ?? new TencentLoginData()));
	}

	IEnumerator Answer(System.Action answer) {
		yield return null;
		answer();
	}
}
