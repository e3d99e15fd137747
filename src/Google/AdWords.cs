using System.Runtime.InteropServices;
namespace Google {
	public class AdWords {
		/// <summary>
		/// "__Internal" binds to a native function linked into the iOS app itself, so the call only
		/// resolves in device builds.
		/// </summary>
		[DllImport("__Internal")]
		private static extern void _googleConversionPing(string conversionId, string label, string value);

		public AdWords ()
		{
		}
		
		/// <summary>
		/// Reports a conversion: through the iOS app's native side on a device; elsewhere (no
		/// conversion tracking here) it is logged and nothing is sent.
		/// </summary>
		public static void ConversionPing(string conversionId, string label, string value = "0"){
#if UNITY_IPHONE && !UNITY_EDITOR
			_googleConversionPing(conversionId, label, value);
#else
			UnityEngine.Debug.Log("AdWords conversion " + conversionId + " " + label + " " + value);
#endif
		}
	}
}
