/*
 * A board gem holding its element, level, grid position and cached render components. Awake caches
 * the components, and init places the gem on the grid and prepares its two split pieces. A combo
 * goes through currentGem, then endCurrentGem for each step, which bumps the shared combo counters
 * in MatchElementController. The static tmpPuzzleGem carries the previous step's gem across calls.
 */
using UnityEngine;

public partial class PuzzleGem : JO
{
	public bool isHided = false;
	
	public bool isLockedFromEnableR = false;
	public bool addedLvThisRound = false;
	
	public int lv;
	public int pos;
	public int lastPos;
	
	public Transform myT;
	public Renderer myR;
	public GameObject myGO;
	public Mesh mesh;
	
	public int element;
	
	public static float highestY;
	public static float yDifferenceBetweenElement;
	
	public bool markedForRemoval = false;
	
	public Animate_Vibrate animateVibrate;
	
	public Transform[] splittedPieces_T;
	public GameObject[] splittedPieces_GO;
	public Mesh[] splittedPieces_Mesh;
	
	AnimateOnce_ConstVelocitys spitAnimate;
	
	public static PuzzleGem instance;
	/// <summary>
	/// The last gem that ended a combo step at a level below 5; endCurrentGem checks it on the next
	/// call.
	/// </summary>
	public static PuzzleGem tmpPuzzleGem = null;
	
	static DataItemArray[] uvByPiecesLv1;
	static DataItemArray[] uvByPiecesLv2;
	
	public void Split()
	{
		spitAnimate.enabled =true;
	}
	
	public void init(Transform myTIn, int xPosIn, int yPosIn, int elementIn)
	{
		myT = myTIn;
		
		transform.localPosition = JUGridArray.GetPosByXYPos(pos%PuzzleManager.NUM_COLUMN, pos/PuzzleManager.NUM_COLUMN);
		
		// Rows count downward: a yPosIn of 2 places the gem two row heights below oriPos.y.
		myT.localPosition = new Vector3(JUGridArray.oriPos.x+(JUGridArray.xDifferenceBetweenElement*xPosIn), 	JUGridArray.oriPos.y+(JUGridArray.yDifferenceBetweenElement*(0-yPosIn)), 0);
		
		// splittedPieces_GO must hold at least two objects before init runs.
		splittedPieces_T = new Transform[2]{splittedPieces_GO[0].transform, splittedPieces_GO[1].transform};
		
		element = elementIn;
		
		lv = 1;
	
		// Split uses this animation, so it works only after init.
		spitAnimate = splittedPieces_T[0].GetComponent<AnimateOnce_ConstVelocitys>();
	}
	
	void Awake()
	{
		instance = this.GetComponent<PuzzleGem>();
		
		myT = this.transform;
		myR = this.GetComponent<Renderer>();
		myGO = this.gameObject;
		
		mesh = this.GetComponent<MeshFilter>().mesh;
	}
	
	public void currentGem()
	{
		BaseElementAnimation.instance.init(this, this.transform, 0.5f, 2.5f, 0);
	}
	
	public void endCurrentGem(int posIn)
	{
		BaseElementAnimation.E_gemFinishCombo(this, lv, posIn);
		
		// change back into a bomb if a combo is cancelled before matching
		if (tmpPuzzleGem != null && tmpPuzzleGem.lv == 5)
		{
			MatchElementController.instance.ManualChangePuzzleGem(tmpPuzzleGem, -1);
		}
		
		// A level-5 gem is changed to element -1, and the handler for -1 runs if one is
		// registered. The combo counters are left unchanged.
		if (lv == 5)
		{
			MatchElementController.instance.ManualChangePuzzleGem(this, -1);
			
			if (MatchElementController.elementHandlers.ContainsKey(-1))
			{
				MatchElementController.elementHandlers[-1].Invoke(null);
			}
			
			return;
		}
		
		// Remembered so the next endCurrentGem call can look at this gem.
		tmpPuzzleGem = this;
		
		MatchElementController.currentCombo++;
		MatchElementController.matchedCounter++;
		
		MatchElementController.instance.StartMadDisappearance(pos);
	}
		
	public void endCurrentGemWithoutMovingOn(int posIn)
	{
		BaseElementAnimation.E_gemFinishCombo(this, lv, posIn);
		
		MatchElementController.currentCombo++;
		MatchElementController.matchedCounter++;
	}
	
	public void moveTo(int posIn)
	{
		// The last argument falls by 0.5 per position: 1 for posIn 0, 0.5 for posIn 1, 0 for posIn
		// 2.
		BaseElementAnimation.instance.init(this, this.transform, 0.5f, 0.5f, 1-0.5f*posIn);
	}
	
	public void changeRandomElement()
	{
		element = JU.randomI(MatchElementController.numOfElementType);
		
		// The material is not touched here, so UpdateAppearance must run before the change shows.
		lv = 1;
	}
		
	/// <summary>
	/// Like changeRandomElement, as a level-2 gem.
	/// </summary>
	public void changeRandomElementLv2()
	{
		element = JU.randomI(MatchElementController.numOfElementType);
		
		lv = 2;
	}
	
	public void changeRandomElement(Transform t)
	{
		Start ();
	}

	public void changeElement(int element)
	{
		this.element = element;
		
		UpdateAppearance();
	}
	
	public void AddLv ()
	{
		lv++;

		UpdateAppearance();
	}
	
	public void MinusLv()
	{
		lv--;
		
		UpdateAppearance();
	}
	
	/// <summary>
	/// The gem's shader draws its element and its level (the bomb at level 5).
	/// </summary>
	public void UpdateAppearance()
	{
		myR.material.SetFloat("_Element", element);
		myR.material.SetFloat("_Level", lv);
	}
	
	/// <summary>
	/// A gem that drops: of an element of the drop pool (GemAI), at level 2 as often as its
	/// element's Lv2DropRate says, else at level 1.
	/// </summary>
	public void ChangeElementBeforeMoveDown()
	{
		element = GemAI.RandomElement();
		// The overload sets the level; the element is written again with the same value.
		ChangeElementBeforeMoveDown(element);
	}
	
	public void ChangeElementBeforeMoveDown(int element)
	{
		this.element = element;
		
		// The rate is a percent. With Lv2DropRate 30, Random.Range(0, 100) returns 0 to 99, so 0
		// to 29 (30 in 100) give level 2. A rate of 0 always gives level 1.
		lv = GemAI.Lv2DropRate[element] > 0 && Random.Range(0, 100) < GemAI.Lv2DropRate[element] ? 2 : 1;
	}
	
	public static void StaticInit(Mesh[] m)
	{
	}
}
