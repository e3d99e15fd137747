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
		
		public static void ConversionPing(string conversionId, string label, string value = "0"){
		}
	}
}
