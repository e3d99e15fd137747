using UnityEngine;

public class ApplicationStart : MonoBehaviour {
	private static bool _started = false;
	
	public static void Fire(){
		if(!_started){
			_started = true;
			
			// Check Directory
			P31.Util.Directory.CheckPath(Application.persistentDataPath+"/");
		}
	}
	
	public static void OnFirstInstall() {
#if UNITY_IPHONE && !UNITY_EDITOR
        if (NotificationRegister.instance != null)
        {
            NotificationRegister.instance.resetDefaultORange();
        }
#elif UNITY_ANDROID && !UNITY_EDITOR
        using (AndroidJavaClass jc = new AndroidJavaClass("com.beldavo.mangahero.NotificationRegister"))
        {
            jc.CallStatic("playApplicationStart");
        }
#endif
	}
}
