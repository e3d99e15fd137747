/*
 * Fills one floor row of a stage list from a Floor record. _Init sets the title and lock, picks
 * the access and status sprites, starts a looping text scroll for the bonus waves and item bonus,
 * and writes the level, remaining-count, stamina, progress and boss texts. Only a floor whose
 * parent id is 0 looks up its stage for challenge progress and the player's ranking icon. A
 * diamond icon shows when that ranking's score reaches the master diamond threshold.
 */
using UnityEngine;
using System;

public class ScrollMenuOptionFloor : ScrollMenuOption
{
    #region INITIALIZE
    protected override void _Init()
    {
        // Kept in a field, so later property setters and helpers can read the same floor.
        floor = (Floor)data;
        title = floor.floorId.ToString();
        isLocked = floor.isLocked;
        status = floor.status;

        // A cleared floor gets fixed sprites. Any other floor picks its access sprite by
        // canAccess, and its status sprite by whether the status is NEW; any other status gets the
        // extra sprite.
        if (floor.status == Status.CLEAR)
        {
            canAccess_Sprite.spriteName = "--";
            status_Sprite.spriteName = clear_SpriteName;
        }
        else
        {
            canAccess_Sprite.spriteName = floor.canAccess ? "by" : "br";
            status_Sprite.spriteName = floor.status == Status.NEW ? new_SpriteName : extra_SpriteName;
        }

		// merge is divided by 100: a merge of 150 gives 1.5, so the item text and concave box
		// appear; 99 gives 0.99, and both stay off.
		double itemBonus = floor.bonus.merge / 100.0;
        // Passing null as the second text makes _textAnimation scroll the waves text alone.
        _textAnimation(Language.Get("BONUS_WAVES", floor.bonus.wave), itemBonus < 1.0f ? null : (Language.Get("GIVE_ITEMS", itemBonus)));
		concaveBox_GO.SetActive(itemBonus >= 1.0f);


        teamCostLimit_GO.SetActive(true);

        title_TC.text = Language.Get("LEVEL_$1", floor.floorId);
        floorRemainCount_TC.text = SFMsgManager.MakeMsg(new SFMsgKeyData("FLOOR_REMAIN_COUNT", true, true,
                                                        Language.Get("LIMIT_DEFAULT", floor.floorRemainCount)));

		// These defaults of 0 and 0 make a floor with a parent show the victory text, because 0 <
		// 0 is false.
		int currentWave = 0;
		int maxWave = 0;
		// Cleared each time, so a reused row doesn't keep an earlier floor's ranking.
		rankingIcon = null;
		if (floor.floorParentId == 0)
		{
			// Reads the stage's remaining and maximum challenge counts and the player's rank from
			// the shared data store.
			Stage currentStage = Singleton.dataStore.m_data.GetStage (floor.stageId);
			currentWave = currentStage.restChallengeNum;
			maxWave = currentStage.maxChallengeNum;
			rankingIcon = currentStage.myRank;
		}

        stamina_TC.text = Language.Get("NEED_MONEY", floor.stamina);
        // With 2 challenges remaining out of 5 the row shows the progress text; with 5 of 5, or
        // with no stage looked up, it shows the victory text. Either is followed by a hyphen and
        // the suggested stars.
        wavesAndSuggest_TC.text = ((currentWave < maxWave) ? Language.Get("WAVES_PROGRESS", currentWave, maxWave) : Language.Get("VICTORY")) + Language.Get("HYPHEN") + Language.Get("SUGGEST_STAR", floor.suggestStar);
        boss_TC.text = floor.boss;

        // Shows the diamond icon only when a ranking exists and its score is at least the master's
        // diamond value.
        diamondStageIcon_GO.SetActive(rankingIcon != null && rankingIcon.score >= Singleton.dataStore.m_data.master.rankDiamond);
        // The ranking icon is displayed under the parent object of the diamond icon's iPanel.
        if (rankingIcon != null)
            rankingIcon.Display(diamondStageIcon_GO.GetComponent<iPanel>().parent.gameObject);
    }
	
    #endregion

    #region public property
    public string title
    {
        set
        {
            _title = value.ToString();
            title_TC.text = value;
        }
    }

    public bool isLocked
    {
        set
        {
            if (value == true)
            {
                // A locked floor shrinks the icon's sliced sprite to 0.4 by 0.4.
                cardIcon.GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(1.0f * 0.4f, 1.0f * 0.4f);
            }
            // The team cost limit shows only for an unlocked floor.
            teamCostLimit_GO.SetActive(value == false);
        }
    }

    public Status status
    {
        set
        {
            switch (value)
            {
                case Status.NONE:
                    break;
                case Status.NEW:
                    break;
                case Status.CLEAR:
                    break;
                case Status.EXTRA:
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region public static

    public enum Status
    {
        NONE = 0,
        NEW = 1,
        CLEAR = 2,
        EXTRA = 3
    }
    #endregion

    #region private method

    private void _textAnimation(String wavesText, String suggestText)
    {
        // Stops tweens under both scroll names before starting a new one, so a reused row runs a
        // single scroll.
        iTween.StopByName("textureScrollingLeft");
        iTween.StopByName("textureScrollingRight");

        // Scroll time grows with text length: a waves text of 25 characters gives 20.
        float scrollTime = wavesText.Length - 5.0f;
        string scrollText = wavesText;

        if (suggestText != null)
        {
            scrollText = scrollText + " " + Language.Get("HYPHEN") + " " + suggestText;

            // With extra text, the longer of (waves length - 5) and (combined length - 10) is
            // used: waves 25 and combined 45 give 35.
            if (scrollTime < scrollText.Length - 10)
                scrollTime = scrollText.Length - 10.0f;
        }


        // Adds 5 to the time when it is not negative, and passes a negative time unchanged. The
        // tween ping-pongs from 0 to 1 after a 2.5 delay and calls textureScrollingLeft_onUpdate
        // on this object with each value.
        iTween.ValueTo(this.gameObject,
                       iTween.Hash("name",      "textureScrollingLeft",
                                   "time",      scrollTime >= 0.0f ? scrollTime + 2.5f * 2.0f : scrollTime,
                                   "delay",     2.5f,
                                   "from",      0.0f,
                                   "to",        1.0f,
                                   "easetype",  iTween.EaseType.linear,
                                   "looptype",  iTween.LoopType.pingPong,
                                   "onupdate",  "textureScrollingLeft_onUpdate",
                                   "onupdatetarget", this.gameObject));
        // _Init sets the waves line after this call, so that line replaces this text.
        wavesAndSuggest_TC.text = scrollText;
    }
    #endregion

    #region public field
    public CardIcon cardIcon;
    public TextContent title_TC;
    public TextContent stamina_TC;
    public TextContent wavesAndSuggest_TC;
    public TextContent boss_TC;
    public TextContent floorRemainCount_TC;
    public tk2dSprite canAccess_Sprite;
    public tk2dSprite status_Sprite;
    /// <summary>
    /// The status sprite names: one for NEW, one for CLEAR, and one for any other status.
    /// </summary>
    public string new_SpriteName, clear_SpriteName, extra_SpriteName;
    /// <summary>
    /// Shown by _Init; the isLocked setter shows it only when the floor is unlocked.
    /// </summary>
    public GameObject teamCostLimit_GO;

    public tk2dSprite[] specialIcon_Sprite;
    public tk2dSprite[] specailIconOverlay_Sprite;
    /// <summary>
    /// Its iPanel's parent also serves as the place where the ranking icon is displayed.
    /// </summary>
    public GameObject diamondStageIcon_GO;
    /// <summary>
    /// Shown only when the floor's item bonus is at least 1.
    /// </summary>
    public GameObject concaveBox_GO;
    #endregion

    #region private
    private string _title;
    private Floor floor;
    private Icon rankingIcon;
    #endregion
}
