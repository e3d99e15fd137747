/*
 * A tutorial button whose sprite shows page 1 to 4 by swapping the sprite collection. Any other
 * page number leaves the current collection in place.
 */
using UnityEngine;

public class TencentTutorialTexture : Button {

	public tk2dSprite sprite;

	public tk2dSpriteCollectionData tutorialP1;
	public tk2dSpriteCollectionData tutorialP2;
	public tk2dSpriteCollectionData tutorialP3;
	public tk2dSpriteCollectionData tutorialP4;
	
	public void switchTextureTo(int page)
	{
		if (page == 1) {
			sprite.spriteCollection = tutorialP1;
		} else if (page == 2) {
			sprite.spriteCollection = tutorialP2;
		} else if (page == 3) {
			sprite.spriteCollection = tutorialP3;
		} else if (page == 4) {
			sprite.spriteCollection = tutorialP4;
		}
	}
}
