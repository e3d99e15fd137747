/*
 * Shows a user's nickname, rank message and one social icon. The icon comes from the first match
 * in a fixed order: sina, then facebook, then twitter, then email. If none of these is listed, the
 * sprite keeps whatever it showed before.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Overlay_CardOptions_UserInfo : MonoBehaviour
{
	// Content:
	public TextMesh title_TM;
	public TextContent rank_TM;
	public TextMesh id_TM;

	public tk2dSprite socialIconSprite;
	public string spriteNameFacebook;
	public string spriteNameTwitter;
	public string spriteNameWeibo;
	public string spriteNameEmail;

	private string[] _availableSocialMethod;

	public void SetCard(BaseUser user)
	{
		// Content:
		title_TM.text = I2.Loc.ScriptLocalization.ID;
		// The rank message gets the user's rank as its num parameter.
		rank_TM.TextField.text = Roget.GetMessage(Roget.Message.RANK, new Dictionary<string, string>() { {"num", user.rank.ToString()} });
		id_TM.text = user.nickname;

		_availableSocialMethod = user.availableSocialTypes;
		if(Array.IndexOf(_availableSocialMethod,"sina")!= -1) { socialIconSprite.SetSprite(spriteNameWeibo); }
		else if(Array.IndexOf(_availableSocialMethod,"facebook")!= -1) { socialIconSprite.SetSprite(spriteNameFacebook); }
		else if(Array.IndexOf(_availableSocialMethod,"twitter")!= -1) { socialIconSprite.SetSprite(spriteNameTwitter); }
		else if(Array.IndexOf(_availableSocialMethod,"email")!= -1) { socialIconSprite.SetSprite(spriteNameEmail); }
	}
}
