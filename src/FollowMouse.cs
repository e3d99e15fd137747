using UnityEngine;

public class FollowMouse : MonoBehaviour
{

	public Transform myT;
	public Renderer myR;
	Mesh mesh;
	
	GUIBar timeBar;
	
	void Awake()
	{
		myT = this.transform;
		timeBar = GetComponentInChildren<GUIBar>();
	}
	
	/// <summary>
	/// The held gem shows under the finger (its look on this marker), not on its cell.
	/// </summary>
	public void MyStart(PuzzleGem puzzleGem)
	{
		myR.material = puzzleGem.myR.material;
		myR.enabled = true;
		puzzleGem.myR.enabled = false;
		enabled = true;
		// The time left to move shrinks on the marker's bar.
		timeBar.ChangeImmediate(1);
		timeBar.changeSlowly(0, TimeConfig.TIMEBAR_COUNTDOWNTIME);
	}
	
	/// <summary>
	/// The finger lets go: the gem shows on its cell again and the marker hides.
	/// </summary>
	public void End(PuzzleGem puzzleGem)
	{
		puzzleGem.myR.enabled = true;
		myR.enabled = false;
		enabled = false;
	}
	
	void Update()
	{
		// Recomputed every frame from the touch position, so the marker never lags more than one
		// frame.
		myT.position = TouchController.mPos;
	}
}
