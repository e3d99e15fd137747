/// <summary>
/// Plain holder of a login's string fields, with no behaviour of its own.
/// </summary>
public class TencentLoginData
{
	public string openId;
	public string openKey;
	public string payToken;
	public string pf;
	public string pfKey;
	public string sessionType;
	public string sessionId;
    public string channelId;
}
