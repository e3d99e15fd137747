using System;

/// <summary>
/// The monster profile of a player of the friends' ranking: their ranking row (name, level,
/// place, score and main monster) and account row (id and last play), and, for a friend not yet
/// sent any today, a button that sends them stamina.
/// </summary>
public class View_RankingMonsterProfile : View
{
	public ScrollMenuOptionRankingUser rankingUser;
	public ScrollMenuOptionAccountInfo accountInfo;
	public SingleButton_Prefab btn_send;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		haveBackButton = true;
		if (data == null)
			return;

		int uid = Convert.ToInt32(data.get(CONST.VIEW_DATA._INT___3));
		string name = (string)data.get(CONST.VIEW_DATA._STRING_5);
		int level = Convert.ToInt32(data.get(CONST.VIEW_DATA._LONG__2));
		int mainIconId = Convert.ToInt32(data.get(CONST.VIEW_DATA._LONG__1));
		TCRankingRecord record = RankingManager.instance.GetDataById((uint)uid);

		GameJSON.RankingUser player = new GameJSON.RankingUser { uid = uid, name = name, level = level };
		RankUser rankUser = new RankUser { user_rank = new RankUser.UserRank { user_uid = uid, support_monster = new Card(mainIconId) } };
		if (record != null)
		{
			player.maxAttack = record.maxDamage;
			player.rounds = record.rounds;
			player.currentFormattedFloor = record.floorName;
			rankUser.user_rank.rank = record.floorIndex;
			rankUser.user_rank.score = record.maxDamage;
			rankUser.user_rank.support_monster.level = record.monsterLevel;
		}
		rankUser.user_rank.user = new RankingUser(player);
		rankingUser.Init(rankUser);

		Helper friend = ServerCom.user.friends.Find(helper => helper.uid == uid);
		DateTime lastLogin = uid == ServerCom.user.uid ? ServerCom.user.lastlogin : friend != null ? friend.lastlogin : default(DateTime);
		accountInfo.Init(new ScrollMenuOptionAccountInfo.Content(uid, name, level, mainIconId, lastLogin));

		if (record != null && !record.hasSent && uid != ServerCom.user.uid)
			btn_send.SetInfo(Language.Get("SEND_STAMINA"), () => RankingManager.instance.SendStaminaToPlayerWithUID(uid, btn_send.Hide, null));
		else
			btn_send.Hide();
	}
}
