/// The store's offers shown when a purchase fails.
public static class StoreManager
{
	/// The offer for the purpose after a failed purchase; this build has no ad offers, so none opens.
	public static void OnFailurePopAdInit(M4u.Purpose purpose)
	{
	}
}
