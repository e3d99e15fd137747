using UnityEngine;

/// <summary>
/// The finger on the board: mPos is where it touches in the world (on the board's plane), and its
/// press, moves and release go to the board.
/// </summary>
public class TouchController : MonoBehaviour
{
	public static Vector3 mPos;

	PuzzleManager _puzzleManager;

	void Awake()
	{
		_puzzleManager = GetComponent<PuzzleManager>();
	}

	void Update()
	{
		Camera camera = Camera.main;
		Vector3 mouse = Input.mousePosition;
		mPos = camera.ScreenToWorldPoint(new Vector3(mouse.x, mouse.y, transform.position.z - camera.transform.position.z));
		if (Input.GetMouseButtonDown(0))
			_puzzleManager.FingerDown(mPos);
		else if (Input.GetMouseButton(0))
			_puzzleManager.FingerMove(mPos);
		else if (Input.GetMouseButtonUp(0))
			_puzzleManager.FingerUp();
	}
}
