/*
 * A row of the ranking list. Content is either a header, with the player count and the player's
 * own 1-based position, or a user row wrapping a LeaderBoardData, whose send button is live only
 * when isActive_L2 is set. _Init fills the labels, icons and team sprites for the matching kind.
 * Taps on the row and on send both go to the parent LeaderBoard's OnItemTapped with this row's
 * data, and the send callbacks then run onListUpdate so the list can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LeaderBoardItem : ScrollMenuOption
{
    public class Content
    {
        public LeaderBoardData user;
        public bool isHeader;
        public bool isActive_L2;
        public int totalPlayer;
        public System.Action onListUpdate;
        public int myPosition;

        public Content(int totalPlayer, int myPosition, System.Action onListUpdate)
        {
            this.isHeader = true;
            this.onListUpdate = onListUpdate;
            this.totalPlayer = totalPlayer;
            // Turns an index into a rank: −1 (player not found) becomes 0, and 0 becomes 1.
            this.myPosition = myPosition + 1;
        }

        public Content(LeaderBoardData user, System.Action onListUpdate)
        {
            this.isHeader = false;
            this.user = user;
            this.isActive_L2 = !user.isSent;
            this.onListUpdate = onListUpdate;
        }
    }

    public GameObject headerLayer;

    public GameObject layer1;

    public GameObject layer2;

    public TextMesh emptyItemText;

    public SingleButton_Prefab btn_leaderBoardItem;

    public SingleButton_Prefab btn_send;

    public TextMesh label_index;

    public TextMesh label_iconLevel;

    public TextMesh label_stage_level;

    public TextMesh label_stageTitle;

    public TextMesh label_maxAtt;

    public TextContent label_userName;

    public tk2dSprite mainIcon;

    public tk2dSprite flagIcon;

    public tk2dSprite platformIcon;

    public tk2dSprite[] teamIcons;

    public tk2dSpriteCollectionData[] tk2dIconCollectionData;

    public tk2dSprite background_L1;

    private bool hasUserProfile;


    public TextMesh label_currPos;

    public TextMesh label_sendBalance;

    public MenuIcon menuIcon_switch;

    public LeaderBoardItem.Content content;

    private static Dictionary<string, int> _stringToIntTable;

    static LeaderBoardItem()
    {
        Dictionary<string, int> dictionary = new Dictionary<string, int>();
        dictionary.Add("E", -2);
        dictionary.Add("F", -1);
        dictionary.Add("W", 0);
        dictionary.Add("NW", 1);
        dictionary.Add("N", 2);
        dictionary.Add("NE", 3);
        dictionary.Add("U", 4);
        dictionary.Add("D", 5);
        dictionary.Add("L", 17);
        dictionary.Add("SE", 7);
        dictionary.Add("S", 8);
        dictionary.Add("SW", 9);
        LeaderBoardItem._stringToIntTable = dictionary;
    }

    public LeaderBoardItem()
    {
    }

    /// <summary>
    /// Example: stage 151 picks collection 1 and sprite 1. A stage whose quotient exceeds the array
    /// throws.
    /// </summary>
    private void SetFlagImage(int flagId)
    {
        if (this.flagIcon != null)
        {
            tk2dSpriteCollectionData collectionData = this.tk2dIconCollectionData[flagId / 150];
            int spriteId = flagId % 150;
            SpriteUtility.SetTk2dSprite(spriteId, this.flagIcon, collectionData);
        }
    }

    public void ForceInit()
    {
        this._Init();
    }

    /// <summary>
    /// Works only when the icon, the shared texture and hasUserProfile are all present. The sprite
    /// path by id / 150 and id % 150 is used only when keepRatio is false.
    /// </summary>
    public void SetMainIcon(int mainIconId, bool keepRatio = true)
    {
        Texture2D texture = LeaderBoardDataManager.instance._characterTexture2D;
        if (this.mainIcon != null)
        {
            if (texture != null && this.hasUserProfile)
            {
                tk2dSpriteCollectionData collectionData = this.tk2dIconCollectionData[mainIconId / 150];
                int spriteId = mainIconId % 150;
                this.content.user.profileCollectionData = collectionData;
                if (keepRatio)
                {
                    SpriteUtility.SetTk2dSpriteKeepRatio(texture, this.mainIcon);
                }
                else
                {
                    SpriteUtility.SetTk2dSprite(spriteId, this.mainIcon, this.content.user.profileCollectionData);
                }
            }
        }
    }

    private void SetTeamMonsterImages(int[] teamMonsterIds)
    {
        if (teamMonsterIds != null)
        {
            // Draws only when the counts match exactly: 3 icons with 2 ids draws nothing.
            if (teamMonsterIds.Length == this.teamIcons.Length)
            {
                for (int i = 0; i < this.teamIcons.Length; i++)
                {
                    int monsterId = teamMonsterIds[i];
                    tk2dSpriteCollectionData collectionData = this.tk2dIconCollectionData[monsterId / 150];
                    int spriteId = monsterId % 150;
                    SpriteUtility.SetTk2dSprite(spriteId, this.teamIcons[i], collectionData);
                }
            }
        }
    }

    private void LevelInfoVisibility()
    {
    }

    protected override void _Init()
    {
        if (this.content.isHeader)
        {
            // The text is set by device language, but its parent is hidden in both branches.
            this.emptyItemText.text = Global.GAME_LANGUAGE_CODE_BASED_ON_LOCATION_DEVICE == "JP" ? "かわりばえしない" : "Stale";
            this.emptyItemText.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            this.emptyItemText.transform.parent.gameObject.SetActive(false);
        }
        if (this.content.isHeader)
        {

            // Shows the position and the total, such as 3 / 25, between fixed markup strings.
            this.label_currPos.text = "_jp_sent#$0343$\n" + this.content.myPosition + " " + "/" + " " + this.content.totalPlayer + "\n" +
                "_jp_sent#$03B3$";
            this.label_sendBalance.text = GameRes.GetPublicString("friend_sent");
            this.label_sendBalance.transform.localPosition = new Vector3(-198.3f, -0.2f, 0);
            this.flagIcon.gameObject.SetActive(false);
            this.menuIcon_switch.onTouchUp = delegate
            {
                this.OnTapSwitchIcon();
            };
        }
        else
        {
            // Example: idx 7 gives "07" and 12 gives "12"; a negative idx such as −1 gives "0-1".
            this.label_index.text = this.content.user.idx < 10 ? "0" + this.content.user.idx.ToString() : this.content.user.idx.ToString();
            this.label_stage_level.text = "_jp_level#$03AE$\n" + this.content.user.stageLevel;
            this.label_stageTitle.text = this.content.user.floorName;

            // Send is disabled unless isActive_L2 is set: no stamina sent to the player today.
            if (!this.content.isActive_L2)
            {
                // label_maxAtt carries the localized send text in both branches and moves to (1.1,
                // 17) when sending is disabled.
                this.label_maxAtt.text = GameRes.GetPublicString("friend_send");
                this.label_maxAtt.transform.localPosition = new Vector3(1.1f, 17f, 0);
                btn_send.Disable();
            }
            else
            {
                this.label_maxAtt.text = GameRes.getPublicString("LeaderBoard_Text_Send");
                // A handler is attached only when sending is allowed.
                btn_send.onUpTap = delegate
                {
                    onTapSend();
                };
                btn_send.Enable();
            }


            this.label_userName.Text = this.content.user.userName;
            // The parent is looked up at tap time, not when the handler is attached.
            this.btn_leaderBoardItem.onUpTap = delegate (GameObject gameObject, int touchId)
            {
                // Expects the parent to hold a LeaderBoard component; otherwise leaderBoard is null
                // and this throws.
                LeaderBoard leaderBoard = base.transform.parent.GetComponent<LeaderBoard>();
                leaderBoard.OnItemTapped(this.getData(), this);
            };
            if (this.content.user.isSelf)
            {
                // The player's own row hides send whatever isActive_L2 says.
                this.btn_send.Hide();
            }
            // The player's own row is tinted (1, 0.86, 0.27); every other row is white.
            this.background_L1.color = ((!this.content.user.isSelf) ? Color.white : new Color(1f, 0.86f, 0.27f, 1f));
            this.headerLayer.SetActive(this.content.isHeader);
            this.layer2.SetActive(!this.content.isHeader);
            this.Select(false);
            base.gameObject.SetActive(true);
            this.SetMainIcon(this.content.user.mainIconId, true);
            // The stage number picks the flag sprite.
            this.SetFlagImage(this.content.user.stage);
            this.SetBindingPlatformIcon();
        }
        if (this.teamIcons.Length > 0 && !this.content.isHeader && this.content.user.teamIds != null)
        {
            // Team ids are strings parsed with int.Parse: a non-numeric id throws FormatException
            // after the rest of the row has been drawn.
            this.SetTeamMonsterImages(this.content.user.teamIds.Select(new Func<string, int>(int.Parse)).ToArray<int>());
        }
    }

    private void SetBindingPlatformIcon()
    {
    }

    /// <summary>
    /// Sends the same data as a tap on the row, so LeaderBoard.OnItemTapped receives both.
    /// </summary>
    public void onTapSend()
    {
        LeaderBoard leaderBoard = base.transform.parent.GetComponent<LeaderBoard>();
        leaderBoard.OnItemTapped(this.getData(), this);
    }

    public void SendSuccessCallBack()
    {
        this.btn_send.Hide();
        // layer2 must hold a child named Layer 2_ParticleSystems, which holds AddStamina with a
        // ParticleSystem. A missing one throws after the send button is already hidden.
        this.layer2.transform.FindChild("Layer 2_ParticleSystems").FindChild("AddStamina").GetComponent<ParticleSystem>().Play();
        soundManager.Instance.sfxPlay("SendGift");
        if (content.onListUpdate != null)
        {
            content.onListUpdate();
        }
    }

    public void SendFailCallback()
    {
        // Refreshes the inbox rather than the ranking; onListUpdate runs only if that refresh
        // succeeds.
        InboxManager.instance.RefreshInboxList(delegate ()
        {
            if (this.content.onListUpdate != null)
            {
                this.content.onListUpdate();
            }
        }, null);
    }

    /// <summary>
    /// Same toggle as OnTapSwitchIcon.
    /// </summary>
    public void OnLongTapPlayerIcon()
    {
        this.platformIcon.gameObject.SetActive(!this.platformIcon.gameObject.activeSelf);
    }

    public void OnTapSwitchIcon()
    {
        this.platformIcon.gameObject.SetActive(!this.platformIcon.gameObject.activeSelf);
    }
}
