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
	}
	
	public void MyStart(PuzzleGem puzzleGem)
	{
	}
	
	public void End(PuzzleGem puzzleGem)
	{
	}
	
	void Update()
	{
		// Recomputed every frame from the touch position, so the marker never lags more than one
		// frame.
		myT.position = TouchController.mPos;
	}
}
