/// <summary>
/// The friends' ranking as the server answers it: one serialized TCRankingRecord a player, and how
/// many stamina gifts may still be sent today, of how many.
/// </summary>
public class TencentRankingListData
{
	public string[] rankingList;
	public int sendBalance;
	public int sendMaximum;
}
