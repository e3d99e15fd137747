/*
 * Display shows the next combo text when gamePlay.combo exceeds the last one shown (tmpInt). Up to
 * maxComboForAnimation it spawns the prefab at index combo − 1 under comboPos and starts its
 * Animate_ThisComboText. gamePlay.combo is incremented on every call. Update writes a number into
 * the text's first child, and UnDisplay clears the state for a new run.
 */
using UnityEngine;

// class to control the text effect for each attack
public partial class TextEffect_Combo
{
	public void Display(){
		
		if(tmpInt < gamePlay.combo) {
			tmpInt = gamePlay.combo;
			
			if(tmpInt <= maxComboForAnimation) {
				// Example: combo 3 after tmpInt 2 spawns addComboPFBs[2].
				tmpT = ((GameObject) GameObject.Instantiate(
					addComboPFBs[gamePlay.combo - 1],
					comboPos.position,
					Quaternion.identity)).transform;
			}

			// Above maxComboForAnimation nothing is spawned, so the block continues with whatever
			// tmpT already holds.
			tmpT.parent = comboPos;
            tmpT.localPosition = Vector3.zero;
            tmpT.localScale = Vector3.one;
            tmpT.localRotation = Quaternion.identity;
			thisComboText = tmpT;
			
			thisComboText.GetComponent<Animate_ThisComboText>().Init();
		}
		else{
			Debug.LogError("Wrong in system");
		}
		gamePlay.combo ++;
	}
	
	public void Update(int num){
		if(thisComboText != null){
			tk2dTextMesh tk = thisComboText.GetChild(0).GetComponent<tk2dTextMesh>();
			tk.text = num+"";
			tk.Commit();
		}
	}
	
	public void UnDisplay(){
		tmpInt = 0;
		thisComboText = null;
	}

}
