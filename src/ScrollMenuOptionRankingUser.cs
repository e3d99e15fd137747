/*
 * Fills one ranking row from a RankUser with the name, level, rank, the supporter's total attack
 * and the score. It takes a card icon from the shared icon pool into its container and gives it
 * the supporter card, dimmed, with cooldown and level texts. A platform icon shows only for users
 * bound to one specific named platform.
 */
using UnityEngine;
using System;

public class ScrollMenuOptionRankingUser : ScrollMenuOption
{
    public TextContent userName_TC;
    public TextContent userLevel_TC;
    public TextContent ranking_TC;
    public TextContent currentProgress_TC, maxAttack_TC;
    public Transform cardIconContainer_T;
    /// <summary>
    /// A fresh icon is popped from the pool on each _Init.
    /// </summary>
    private GridViewDataCardIcon _cardIcon;
    public tk2dSprite platformIcon;
    public int Uid=0;

    protected override void _Init()
    {
        // The rank, attack and score use {0:n0}: 1234567 shows as 1,234,567 in a culture that
        // groups digits with commas.
        RankUser rankUser = (RankUser)data;
        // user's name
        userName_TC.text = rankUser.user_rank.user.name;

        // Supporter's level
        userLevel_TC.text = rankUser.user_rank.user.level.ToString();

        //User's ranking
        ranking_TC.text = String.Format("{0:n0}", rankUser.user_rank.rank);

        //user's max attack
        maxAttack_TC.text = String.Format("{0:n0}", rankUser.user_rank.support_monster.get_total_atk);

        // Current progress
        currentProgress_TC.text = String.Format("{0:n0}", rankUser.user_rank.score);

        // Supporter's icon
        _cardIcon =  Singleton.iconPool.Pop(cardIconContainer_T);

        DataCardIcon cardData = new DataCardIcon(rankUser.user_rank.support_monster);
        cardData.SetInitAction((_data, prefab) =>
        {
            // The supporter icon is shown dimmed.
            prefab.Dim(true);                                       // Grey Area

            prefab.SetMidText(GridViewDataCardIcon.MidTextType.CD); //Set CD Text

            prefab.SetBotText(GridViewDataCardIcon.BotTextType.LEVEL);
        });
        _cardIcon.Init(cardData);
        // Setup builds the icon again from the data Init stored.
        _cardIcon.Setup();
        // Kept so the row's user can be identified after it is filled.
        Uid = rankUser.user_rank.user_uid;
        // Requires a positive platform id whose named_ids entry exists and equals the name
        // exactly; anything else hides the icon.
        if (rankUser.user_rank.user.binding_platform_id > 0 && SocialPlatform.named_ids[rankUser.user_rank.user.binding_platform_id] != null && SocialPlatform.named_ids[rankUser.user_rank.user.binding_platform_id].Equals("Apple") == true)
        {
            platformIcon.gameObject.SetActive(true);
        }
        else
        {
            platformIcon.gameObject.SetActive(false);
        }
        
    }

    private void OnDestroy()
    {
    }

    void SetBindingPlatformIcon()
    {
    }
}
