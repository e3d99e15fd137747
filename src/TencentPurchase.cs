/// A purchase made through the platform, as the purchase events hand it on.
public class TencentPurchase
{
	public int amount;
	public string orderTime;
	public string productId;
	public int userLevel;
	public string loginTime;
	public string channelName;
	public string payCode;
}
