/// <summary>
/// The server's answer to a stamina gift: how many gifts may still be sent today.
/// </summary>
public class TencentSendStaminaData
{
	public int toUid;
	public int sendBalance;
}
