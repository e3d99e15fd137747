using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The board of gems: NUM_COLUMN by NUM_ROW cells (a cell's pos is row * NUM_COLUMN + column, rows
/// counted from the top), laid out by JUGridArray. In the player's round a finger presses a gem and
/// drags it along a path within the move time (the HUD's time bar): the gem swaps with each gem it
/// passes. On release the combos are eaten one at a time, the gems above fall, new ones drop, and
/// the new lines count as further combos.
/// </summary>
public class PuzzleManager : Puzzle
{
	/// <summary>
	/// The kinds of gems: the five elements and the heart (ConfigPuzzle.HEART).
	/// </summary>
	public const int MAX_ELEMENT = 6;
	public const int NUM_COLUMN = 6;
	public const int NUM_ROW = 5;

	/// <summary>
	/// The gems by cell.
	/// </summary>
	public PuzzleGem[] gems = new PuzzleGem[NUM_COLUMN * NUM_ROW];

	/// <summary>
	/// The held gem's marker under the finger.
	/// </summary>
	FollowMouse _followMouse;

	/// <summary>
	/// The gems that show a swap turning half round onto the cell the dragged gem left.
	/// </summary>
	FakePuzzleGem[] _fakePuzzleGems = new FakePuzzleGem[TimeConfig.numOfFakePuzzleGem];
	int _nextFakePuzzleGem;

	PuzzleGem _heldGem;
	bool _acceptTouch;
	bool _released;
	float _moveTimeLeft;

	/// <summary>
	/// What drops onto the board, as the skills change it.
	/// </summary>
	public static PuzzleAppearanceController puzzleAppearanceControllerS;

	public static void _resetState()
	{
	}

	void Awake()
	{
		puzzle = this;
		puzzleAppearanceControllerS = new PuzzleAppearanceController();
		MatchElementController.instance = new MatchElementController();
		MatchElementController.numOfElementType = MAX_ELEMENT;
		gameObject.AddComponent<TouchController>();
		gameObject.AddComponent<CustomBlendColor>();
		gameObject.AddComponent<InactivatePuzzle>();
		GameObject marker = NewPiece("followMouse", transform);
		GUIBar timeBar = ((GameObject)Instantiate(Resources.Load("GUIBar"))).GetComponent<GUIBar>();
		timeBar.name = "timeBar";
		timeBar.transform.parent = marker.transform;
		timeBar._oriXScale = 1;
		_followMouse = marker.AddComponent<FollowMouse>();
		_followMouse.myR = marker.GetComponent<Renderer>();
		_followMouse.myR.enabled = false;
		_followMouse.enabled = false;
		transform.localPosition = new Vector3(0, -1, 0);

		for (int i = 0; i < _fakePuzzleGems.Length; i++)
		{
			GameObject go = NewPiece("fakePuzzleGem" + i, transform);
			go.AddComponent<RotateAround>();
			_fakePuzzleGems[i] = go.AddComponent<FakePuzzleGem>();
			_fakePuzzleGems[i].init();
		}
		for (int pos = 0; pos < gems.Length; pos++)
		{
			gems[pos] = NewGem(pos);
			gems[pos].changeRandomElement();
		}
	}

	/// <summary>
	/// A gem object with its mesh: the gems, their split pieces and the fake gems.
	/// </summary>
	static GameObject NewPiece(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.AddComponent<MeshFilter>();
		go.AddComponent<MeshRenderer>();
		return go;
	}

	/// <summary>
	/// A new gem at a cell; it shows its two split pieces only when it splits.
	/// </summary>
	PuzzleGem NewGem(int pos)
	{
		GameObject go = NewPiece("", transform);
		PuzzleGem gem = go.AddComponent<PuzzleGem>();
		gem.splittedPieces_GO = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			gem.splittedPieces_GO[i] = NewPiece("piece" + i, go.transform);
			gem.splittedPieces_GO[i].SetActive(false);
		}
		gem.init(go.transform, pos % NUM_COLUMN, pos / NUM_COLUMN, 0);
		Place(gem, pos);
		return gem;
	}

	/// <summary>
	/// Puts a gem on a cell: its place on the board, and its name by the cell.
	/// </summary>
	void Place(PuzzleGem gem, int pos)
	{
		gem.lastPos = gem.pos;
		gem.pos = pos;
		gem.myT.localPosition = JUGridArray.GetPosByXYPos(pos % NUM_COLUMN, pos / NUM_COLUMN);
		gem.myGO.name = "gem" + pos;
		gems[pos] = gem;
	}

	/// <summary>
	/// The cell under a point of the world, or -1 off the board.
	/// </summary>
	public int CellAt(Vector3 worldPos)
	{
		Vector3 local = transform.InverseTransformPoint(worldPos);
		int x = Mathf.RoundToInt((local.x - JUGridArray.oriPos.x) / JUGridArray.xDifferenceBetweenElement);
		int y = Mathf.RoundToInt((JUGridArray.oriPos.y - local.y) / JUGridArray.yDifferenceBetweenElement);
		if (x < 0 || x >= NUM_COLUMN || y < 0 || y >= NUM_ROW)
			return -1;
		return y * NUM_COLUMN + x;
	}

	/// <summary>
	/// The board's gems, by cell.
	/// </summary>
	public List<PuzzleGem> JCompletePuzzle
	{
		get { return new List<PuzzleGem>(gems); }
	}

	/// <summary>
	/// The gems of one element become another's; the number that did.
	/// </summary>
	public int changePuzzleElement(int fromElement, int toElement)
	{
		int count = 0;
		foreach (PuzzleGem gem in gems)
		{
			if (gem.element != fromElement)
				continue;
			gem.changeElement(toElement);
			count++;
		}
		return count;
	}

	/// <summary>
	/// The gems of one element become hearts at level 2, until changeAllPuzzleLv2Back.
	/// </summary>
	public void changePuzzleElementToHeart(int element)
	{
		foreach (PuzzleGem gem in gems)
		{
			if (gem.element != element)
				continue;
			gem.lv = 2;
			gem.addedLvThisRound = true;
			gem.changeElement(ConfigPuzzle.HEART);
		}
	}

	/// <summary>
	/// The gems changePuzzleElementToHeart raised go back to level 1.
	/// </summary>
	public void changeAllPuzzleLv2Back()
	{
		foreach (PuzzleGem gem in gems)
		{
			if (!gem.addedLvThisRound)
				continue;
			gem.addedLvThisRound = false;
			gem.MinusLv();
		}
	}

	public void changeAllPuzzleToLv2()
	{
		foreach (PuzzleGem gem in gems)
			changePuzzleLv(gem, 2);
	}

	public void changePuzzleElementToLv2(int element)
	{
		foreach (PuzzleGem gem in gems)
			if (gem.element == element)
				changePuzzleLv(gem, 2);
	}

	public void changePuzzleToNonLv2(int element)
	{
		foreach (PuzzleGem gem in gems)
			if (gem.element == element)
				changePuzzleLv(gem, 1);
	}

	static void changePuzzleLv(PuzzleGem gem, int lv)
	{
		gem.lv = lv;
		gem.UpdateAppearance();
	}

	/// <summary>
	/// The player's round on the board: the board takes a move, then eats its combos.
	/// </summary>
	public IEnumerator PlayRound()
	{
		_released = false;
		_acceptTouch = true;
		while (!_released)
			yield return null;
		// The last move's magnitudes stay until this move's gems are eaten (a skill used before the
		// move reads them).
		SkillInstance.lab.playerDamageManager.Clear();
		yield return StartCoroutine(EatCombos());
	}

	public void FingerDown(Vector3 worldPos)
	{
		int pos = CellAt(worldPos);
		if (!_acceptTouch || pos < 0 || PauseManager.instance.isPaused)
			return;
		_acceptTouch = false;
		_heldGem = gems[pos];
		_moveTimeLeft = ConfigPuzzleDamage.MOVEGEM_TIME + PlayerDataManager.ExtraTimeTurnGem;
		SkillInstance.StartMoveGemEvent();
		if (SkillInstance.lab.battleScene.notDoFuncInMoveGem != null)
			SkillInstance.lab.battleScene.notDoFuncInMoveGem();
		_followMouse.MyStart(_heldGem);
		SkillInstance.lab.timeBar.start(_moveTimeLeft);
	}

	/// <summary>
	/// The held gem swaps with the gem of the cell the finger enters, if it is next to it.
	/// </summary>
	public void FingerMove(Vector3 worldPos)
	{
		int pos = CellAt(worldPos);
		if (_heldGem == null || pos < 0 || pos == _heldGem.pos)
			return;
		int from = _heldGem.pos;
		if (Mathf.Abs(pos % NUM_COLUMN - from % NUM_COLUMN) > 1 || Mathf.Abs(pos / NUM_COLUMN - from / NUM_COLUMN) > 1)
			return;
		PuzzleGem other = gems[pos];
		Place(other, from);
		Place(_heldGem, pos);

		FakePuzzleGem fake = _fakePuzzleGems[_nextFakePuzzleGem];
		_nextFakePuzzleGem = (_nextFakePuzzleGem + 1) % _fakePuzzleGems.Length;
		fake.myT.localPosition = JUGridArray.GetPosByXYPos(pos % NUM_COLUMN, pos / NUM_COLUMN);
		fake.moveToPos(pos, from, pos < from, other);
	}

	/// <summary>
	/// The board's place in the world, where effects from the board start.
	/// </summary>
	public Vector3 createCenterPosition()
	{
		return transform.position;
	}

	public void FingerUp()
	{
		if (_heldGem != null)
			Release();
	}

	void Update()
	{
		if (_heldGem == null)
			return;
		_moveTimeLeft -= Time.deltaTime;
		if (_moveTimeLeft <= 0)
			Release();
	}

	void Release()
	{
		_followMouse.End(_heldGem);
		_heldGem = null;
		SkillInstance.lab.timeBar.end();
		SkillInstance.FingerUpEvent();
		_released = true;
	}

	/// <summary>
	/// Eats the board's combos one at a time; then the gems above fall and new ones drop, and the
	/// lines they make are eaten as further combos, until none is left.
	/// </summary>
	IEnumerator EatCombos()
	{
		List<List<PuzzleGem>> combos = MatchElementController.instance.FindCombos(gems, NUM_COLUMN);
		while (combos.Count > 0)
		{
			foreach (List<PuzzleGem> combo in combos)
			{
				EatCombo(combo);
				yield return new WaitForSeconds(TimeConfig.SPERATE_COMBO);
			}
			SkillInstance.EventCalledBeforeNewGemMoveDown();
			Fall();
			yield return new WaitForSeconds(TimeConfig.SPERATE_EATGEM);
			combos = MatchElementController.instance.FindCombos(gems, NUM_COLUMN);
		}
	}

	/// <summary>
	/// One combo: its gems' magnitude (each gem's level multiplier, three level-one gems making 1)
	/// goes to its element for the team's attack, as the skills on eatComboEvent and the board's
	/// events (before and after its gems go) change it.
	/// </summary>
	void EatCombo(List<PuzzleGem> combo)
	{
		int numEatenLv2 = 0;
		float percent = 0;
		float additonalPercentToMagnitude = 0;
		Vector3 pos = Vector3.zero;
		foreach (PuzzleGem gem in combo)
		{
			if (gem.lv >= 2)
				numEatenLv2++;
			percent += GemAI.LevelMultiplier[gem.lv - 1] / MatchElementController.MIN_MATCH;
			pos += gem.myT.position / combo.Count;
		}
		int element = combo[0].element;
		BoardEventObjects boardEvents = SkillInstance.lab.battleScene.BoardEventObjects;
		boardEvents.Trigger(TriggerType.beforeEatGem, combo.Count, numEatenLv2, element, pos, combo.ToArray(), ref percent, ref additonalPercentToMagnitude);
		SkillInstance.EatComboEvent(combo.Count, numEatenLv2, element, pos, combo.ToArray(), ref percent, ref additonalPercentToMagnitude);
		SkillInstance.lab.playerDamageManager.attackType[element] += percent + additonalPercentToMagnitude;
		SkillInstance.lab.combo++;
		combo[0].endCurrentGemWithoutMovingOn(combo[0].pos);

		foreach (PuzzleGem gem in combo)
		{
			gems[gem.pos] = null;
			Destroy(gem.myGO);
		}
		boardEvents.Trigger(TriggerType.afterEatGem, combo.Count, numEatenLv2, element, pos, combo.ToArray(), ref percent, ref additonalPercentToMagnitude);
	}

	/// <summary>
	/// Each column's gems fall onto the empty cells below them, and new gems drop into the cells
	/// left at the top.
	/// </summary>
	void Fall()
	{
		for (int x = 0; x < NUM_COLUMN; x++)
		{
			int bottom = NUM_ROW - 1;
			for (int y = NUM_ROW - 1; y >= 0; y--)
			{
				PuzzleGem gem = gems[y * NUM_COLUMN + x];
				if (gem == null)
					continue;
				gems[y * NUM_COLUMN + x] = null;
				Place(gem, bottom * NUM_COLUMN + x);
				bottom--;
			}
			for (; bottom >= 0; bottom--)
				puzzleAppearanceControllerS.Drop(NewGem(bottom * NUM_COLUMN + x));
		}
		// The board lists its gems by cell again.
		foreach (PuzzleGem gem in gems)
			gem.myT.SetAsLastSibling();
	}
}
