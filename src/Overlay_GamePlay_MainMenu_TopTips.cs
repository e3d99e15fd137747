/*
 * Pages through a list of tip sprites with next and back buttons. Next and Back keep currentIndex
 * within 0 to Length-1. Each disables the button that would go past its end and enables the
 * opposite one. Any tap clears _autoChange.
 */
using UnityEngine;

public class Overlay_GamePlay_MainMenu_TopTips : iMonoBehaviour
{
	public string[] spritesName;
	public int currentIndex;
	public tk2dSprite target_Sprite;
	public Button nextButton;
	public Button nextButton2;
	public Button backButton;

	private bool _autoChange = false;
	
	public void Start ()
	{
		nextButton.AddCallback(Next);
		nextButton2.AddCallback(Next);
		backButton.AddCallback(Back);
		backButton.SetAccessible(false);
		_autoChange = true;
	}

	public void Next()
	{
		_autoChange = false;
		currentIndex++;
		// Clamps at the last index. With 3 sprites, moving from index 1 to 2 reaches 3 - 1 and
		// turns both next buttons off.
		if(currentIndex >= spritesName.Length - 1){
			currentIndex = spritesName.Length - 1;
			nextButton.SetAccessible(false);
			nextButton2.SetAccessible(false);
		}
		backButton.SetAccessible(true);
		_ChangeSprite();
	}

	public void Back()
	{
		_autoChange = false;
		currentIndex--;
		// At index 0 only the back button is turned off; both next buttons come back on.
		if(currentIndex <= 0){
			currentIndex = 0;
			backButton.SetAccessible(false);
		}
		nextButton.SetAccessible(true);
		nextButton2.SetAccessible(true);
		_ChangeSprite();
	}

	private void _ChangeSprite()
	{
		target_Sprite.SetSprite(spritesName[currentIndex]);
	}
}
