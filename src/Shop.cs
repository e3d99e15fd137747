using UnityEngine;

/// The shop's products: the store's product ids and, at the same index, the platform's ids.
public class Shop : MonoBehaviour
{
	public static Shop instance;

	public string[] productId;
	public string[] tencentRegularID;

	void Awake()
	{
		instance = this;
	}
}
