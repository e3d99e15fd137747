using UnityEngine;

/// What the platform's purchases keep on the device: the pending payment's index and its record files.
public static class TencentPrefs
{
	/// The index of the payment still pending, -1 when none.
	public static int PaymentIndex
	{
		get { return PlayerPrefs.GetInt("TencentPaymentIndex", -1); }
	}

	public static string PaymentPath(string payCode)
	{
		return Application.persistentDataPath + "/payment_" + payCode;
	}
}
