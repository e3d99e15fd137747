using System.Collections.Generic;

/// <summary>
/// The server's answer to a claim from the gift inbox: the gifts claimed (their inbox ids) and how
/// many more may be claimed today.
/// </summary>
public class TencentClaimStaminaData
{
	public List<int> claimIdList;
	public int claimBalance;
}
