/*
 * Places and animates one arrow marker and later tears it down. Setup reads a seed from the
 * scene's StateManager. It picks a Z rotation and an X/Y offset from three inputs: that seed (0 to
 * 3), whether the direction is DOWN, and arrowType. It then applies them to the transform relative
 * to pos. PlayAnimation shows the sprite at 75% opacity and starts its looping clip a tenth of a
 * second later; Flash then raises the sprite to full opacity. Kill destroys nothing at once: it
 * hooks three DataPackageFloorLevelManager values, and the first of them to change destroys the
 * sprite and the arrow.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	/// <summary>
	/// Setup tells only DOWN apart from the rest, so UP, LEFT and RIGHT all get the same rotation
	/// and offsets for a given seed and arrowType.
	/// </summary>
	public enum direction {
		UP,DOWN,LEFT,RIGHT
	};
	private string SHORT_ARROW_NAME = "arrow_";
	private string SPEAK_ARROW_NAME = "spark_anim_";

	private string LONG_ARROW_NAME_0 = "2_arrow_";
	private string LONG_ARROW_NAME_2 = "3_arrow_";
	private string LONG_ARROW_NAME_3 = "4_arrow_";
	private string LONG_ARROW_NAME_6 = "7_arrow_";

	private string L_ARROW_NAME_2 = "8_arrow_";
	private string L_ARROW_NAME = "5_arrow_";
	private string L_ARROW_TC = "6_arrow_";

	private string SPECIAL_ARROW = "9_arrow_";

	public static Arrow instance;
	public static Arrow instance2;

	public static GameObject tapSprite;

	public tk2dSprite sprite;
	public Arrow.direction myDirection;

	/// <summary>
	/// Defers teardown to a later state change instead of destroying now. Each of the three
	/// handlers below runs the same teardown, so whichever watched value changes first removes the
	/// arrow.
	/// </summary>
	public void Kill()
	{
		EventDelegate.Add(DataPackageFloorLevelManager.instance.currentRound.OnChange, delegate(object newVal)
		{
			// Unity's overloaded == reports a destroyed component as null, so once the teardown
			// has taken effect a later handler skips it.
			if (sprite != null)
			{
				sprite.gameObject.CustomDestroy();
				// Destroy only takes effect at the end of the frame, so the sprite's object is
				// also deactivated to hide it at once.
				sprite.gameObject.SetActive(false);

				// Destroys the sprite component first and then this arrow's own GameObject.
				GameObject.Destroy(sprite);
				GameObject.Destroy(gameObject);
			}
		}, true);

		// Same teardown when a floor level starts.
		EventDelegate.Add(DataPackageFloorLevelManager.instance.startFloorLevel.OnChange, delegate(object newVal)
		{
			if (sprite != null)
			{
				sprite.gameObject.CustomDestroy();
				sprite.gameObject.SetActive(false);

				GameObject.Destroy(sprite);
				GameObject.Destroy(gameObject);
			}
		}, true);

		// Same teardown when a normal round starts.
		EventDelegate.Add(DataPackageFloorLevelManager.instance.startNormalRound.OnChange, delegate(object newVal)
		{
			if (sprite != null)
			{
				sprite.gameObject.CustomDestroy();
				sprite.gameObject.SetActive(false);

				GameObject.Destroy(sprite);
				GameObject.Destroy(gameObject);
			}
		}, true);
	}
	
	/// <summary>
	/// pos is the anchor the chosen offset is added to. arrowType defaults to -1, and -1 or any
	/// value other than 0 or 1 takes the final else branch in each case.
	/// </summary>
	public void Setup(Vector3 pos, Arrow.direction dir, int arrowType = -1){

		// Needs a StateManager in the loaded scene, since the lookup result is used directly. A
		// seed outside 0 to 3 matches no case and leaves every value at 0, so the arrow sits at
		// pos plus 30 on Y with no rotation.
		int stateSeed = GameObject.FindObjectOfType<StateManager> ().GetSeed();
		float rotateZ = 0;
		int arrowID = 0;
		float posX = 0;
		float posY = 0;
		// arrowType: 0 = Default yellow arrow; 1 = Safe taps during green zone.

		if (!HappyHourManager.IsHappyHourTime)
		{
			switch (stateSeed)
			{
				case 0:
				{
					// Seed 0 keeps the arrow unrotated and shifts it to negative X.
					rotateZ = 0;
					if (dir == direction.DOWN)
					{
						if (arrowType == 0)
						{
							arrowID = 2;
							posX = -150;
							posY = -27;		
						}
						else if (arrowType == 1)
						{
                            arrowID = 4;
                            posX = -120;
                            posY = -27; 
                        }
                        else
                        {
                            arrowID = 0;
                            posX = -120;
                            posY = -27;    
                        }
					}
					else
					{
						if(arrowType == 0)
						{
							arrowID = 8;
							posX = -200;
							posY = 50;
						}
						else if (arrowType == 1)
						{
                            arrowID = 8;
                            posX = -170;
                            posY = 50;   
                        }
                        else
                        {
                            arrowID = 6;
                            posX = -170;
                            posY = 50;
                        }
					}
					break;
				}
					
				case 1:
				{
					if (dir == direction.DOWN)
					{
						// For seed 1 DOWN, arrowType 0 and 1 share one placement, and the default
						// type sits lower, at Y -134 instead of -30.
						if ((arrowType == 0) || (arrowType == 1))
						{
							arrowID = 3;
							rotateZ = 90;
							posX = 120;
							posY = -30;
						}
						else
						{
							arrowID = 0;
							rotateZ = 90;
							posX = 120;
							posY = -134;

                        }
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 9;
							// Non-DOWN arrows under seed 1 turn by -110 degrees, so they slant
							// instead of lying on an axis.
							rotateZ = -110;
							posX = 110;
							posY = 120;
						}
						else if (arrowType == 1)
						{
                            arrowID = 9;
                            rotateZ = - 110;
                            posX = 130;
                            posY = 110;
                        }
                        else
                        {
                            arrowID = 5;
                            rotateZ = - 110;
                            posX = 110;
                            posY = 120;
                        }
					}
					break;
				}
					
				case 2:
				{
					// Seed 2 turns the arrow half round and moves it to positive X, with the Y
					// offsets of seed 0.
					rotateZ = 180;
					if (dir == direction.DOWN)
					{
						if (arrowType == 0)
                        {
                            arrowID = 2;
                            posX = 120;
                            posY = -27;
                        }
                        else if (arrowType == 1)
                        {
                            arrowID = 4;
                            posX = 100;
                            posY = -27;
                        }
                        else
                        {
                            arrowID = 0;
                            posX = 100;
                            posY = -27;
                        }
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 8;
							posX = 180;
							posY = 50;
						}
						else if (arrowType == 1)
						{
                            arrowID = 8;
                            posX = 160;
                            posY = 50;
                        }
                        else
                        {
                            arrowID = 6;
                            posX = 160;
                            posY = 50;
                        }
					}
					break;
				}
					
				case 3:
				{
					if (dir == direction.DOWN)
					{
						// Seed 3 uses seed 1's Y offsets for DOWN but sits at X -150 and turns by
						// -90 instead of 90.
						if ((arrowType == 0) || (arrowType == 1))
						{
							arrowID = 3;
							rotateZ = -90;
							posX=-150;
							posY=-30;
						}
						else
						{
							arrowID = 0;
							rotateZ = -90;
							posX=-150;
							posY=-134;
						}
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 9;
							// Seed 3 non-DOWN arrows turn by 70 degrees, and only arrowType 1 sits
							// lower, at Y 120 instead of 140.
							rotateZ = 70;
							posX=-170; // Left/Right
							posY=140; // Up/Down
						}
                        else if (arrowType == 1)
                        {
                            arrowID = 9;
                            rotateZ = 70;
                            posX=-170; // Left/Right
                            posY=120; // Up/Down
                        }
                        else
                        {
                            arrowID = 5;
                            rotateZ = 70;
                            posX=-170; // Left/Right
                            posY=140; // Up/Down
                        }
					}
					break;
				}						
			}
		}
		else
		{
			switch(stateSeed)
			{
				case 0:
				{
					rotateZ = 0;
					if (dir == direction.DOWN)
					{
						if (arrowType == 0)
                        {
                            arrowID = 2;
                            posX = -150;
                            posY = -27;
                        }
                        else if (arrowType == 1)
                        {
                            arrowID = 4;
                            posX = -120;
                            posY = -27;
                        }
                        else
                        {
                            arrowID = 0;
                            posX = -120;
                            posY = -27;
                        }
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 8;
							posX = -200;
							posY = 50;
						}
						else if (arrowType == 1)
						{
                            arrowID = 8;
                            posX = -170;
                            posY = 50;
                        }
                        else
                        {
                            arrowID = 6;
                            posX = -170;
                            posY = 50;
                        }
					}
					break;
				}
					
				case 1:
				{
					if (dir == direction.DOWN)
					{
						if ((arrowType == 0) || (arrowType == 1))
						{
							arrowID = 3;
							rotateZ = 90;
							posX = 120;
							posY = -30;
						}
						else
						{
							arrowID = 0;
							rotateZ = 90;
							posX = 120;
							posY = -134;
						}
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 9;
							rotateZ = - 110;
							posX = 110;
							posY = 120;
						}
						else if (arrowType == 1)
						{
                            arrowID = 9;
                            rotateZ = - 110;
                            posX = 130;
                            posY = 110;
                        }
                        else
                        {
                            arrowID = 5;
                            rotateZ = - 110;
                            posX = 110;
                            posY = 120;
                        }
					}
					break;
				}
					
				case 2:
				{
					rotateZ = 180;
					if (dir == direction.DOWN)
					{
						if (arrowType == 0)
                        {
                            arrowID = 2;
                            posX = 120;
                            posY = -27;
                        }
                        else if (arrowType == 1)
                        {
                            arrowID = 4;
                            posX = 100;
                            posY = -27;
                        }
                        else
                        {
                            arrowID = 0;
                            posX = 100;
                            posY = -27;
                        }
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 8;
							posX = 180;
							posY = 50;
						}
						else if (arrowType == 1)
						{
                            arrowID = 8;
                            posX = 160;
                            posY = 50;
                        }
                        else
                        {
                            arrowID = 6;
                            posX = 160;
                            posY = 50;
                        }
					}
					break;
				}
					
				case 3:
				{
					if (dir == direction.DOWN)
					{
						if ((arrowType == 0) || (arrowType == 1))
						{
							arrowID = 3;
							rotateZ = -90;
							posX=-150;
							posY=-30;
						}
						else
						{
							arrowID = 0;
							rotateZ = -90;
							posX=-150;
							posY=-134;
						}
					}
					else
					{
						if (arrowType == 0)
						{
							arrowID = 9;
							rotateZ = 70;
							posX=-170; // Left/Right
							posY=140; // Up/Down
						}
                        else if (arrowType == 1)
                        {
                            arrowID = 9;
                            rotateZ = 70;
                            posX=-170; // Left/Right
                            posY=120; // Up/Down
                        }
                        else
                        {
                            arrowID = 5;
                            rotateZ = 70;
                            posX=-170; // Left/Right
                            posY=140; // Up/Down
                        }
					}
					break;
				}						
			}
		}
	
		
		// An X scale of -1 mirrors the sprite horizontally for every seed, before the rotation
		// below is applied.
		gameObject.transform.localScale = new Vector3(-1,1,1);
		// Every case gets an extra 30 on Y and a Z of 0. For example, seed 2, DOWN and arrowType 0
		// give offsets 120 and -27, so the arrow lands at (pos.x + 120, pos.y + 3, 0).
		gameObject.transform.position = new Vector3(pos.x + posX, pos.y + posY + 30, 0);
		// Sets an absolute world rotation, so any rotation the object had before is replaced and
		// not added to.
		gameObject.transform.eulerAngles = new Vector3(0,0,rotateZ);
	
		// Records the direction the placement was chosen for.
		myDirection = dir;

	}

	public void PlayAnimation(){
		if (sprite == null)
		{
			Debug.LogError("sprite is null??");
			return;
		}
		// Keeps the sprite's RGB and sets only alpha to 0.75.
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0.75f);
		// Needs a tk2dSpriteAnimator on the sprite's object; its renderer is switched on here so
		// the clip started later is visible.
		sprite.GetComponent<tk2dSpriteAnimator>().GetComponent<Renderer>().enabled = true;
		// Invoke calls the method by its name as a string, so renaming PlaySmallAnimation stops
		// the clip from starting without any compile error.
		Invoke("PlaySmallAnimation", 0.1f);
	}

	public void Flash(){
		// Sets alpha to fully opaque and keeps the colour.
		sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, 1);
	}

	public void PlaySmallAnimation(){
		// The clip name must exist in the animator's library; without an animator the method only
		// logs an error.
		if(sprite.GetComponent<tk2dSpriteAnimator>() != null){
		sprite.GetComponent<tk2dSpriteAnimator>().Play ("SMALL_ARROW_CONTINUOUS");
		}else{
			Debug.LogError("Whichever sprite this belongs, is broken! Don't know many animations this will generate.");
		}
	}
}
