using UnityEngine;

//to reset all status when new stage started, etc. need to be linked to Awake in the UIPanel game object
public class ActiveSkillControl : MonoBehaviour {
	//actually we are unable to add constructor to Singleton Object, initialize all details in Awake
	public static ActiveSkillControl instance;
	
	/// <summary>
	/// Set in the player's round until the move starts: the time a skill can be used.
	/// </summary>
	bool _canUseSkill;
	
	/// <summary>
	/// Unity creates MonoBehaviours itself, so setup belongs in Awake rather than in this
	/// constructor.
	/// </summary>
	public ActiveSkillControl() {
	}
	
	void Awake()
	{
		// Only the last component to run Awake is kept as the instance; a second copy in the scene
		// would replace the first.
		instance = this;
		SkillInstance.reInitEvent += SetupTeam;
		SkillInstance.startProcessPlayerRoundEvent += StartPlayerRound;
		SkillInstance.startMoveGemEvent += StartMove;
		SkillInstance.fingerUpEvent += ChargeSkills;
		SkillInstance.exitGameplayEvent += RemoveAllStatus;
	}
	
	void OnDestroy()
	{
		SkillInstance.reInitEvent -= SetupTeam;
		SkillInstance.startProcessPlayerRoundEvent -= StartPlayerRound;
		SkillInstance.startMoveGemEvent -= StartMove;
		SkillInstance.fingerUpEvent -= ChargeSkills;
		SkillInstance.exitGameplayEvent -= RemoveAllStatus;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// A new stage: each team monster takes the skill of its card's skill id, uncharged for its
	/// cooldown, and shows its face in a row under the board (teamMonster1, 2 ...), which a tap uses.
	/// </summary>
	void SetupTeam()
	{
		PlayerMonsterInstance[] team = SkillInstance.lab.playerMonsterInstArray;
		for (int i = 0; i < team.Length; i++)
		{
			PlayerMonsterInstance playerMonster = team[i];
			NormalSkill skill = playerMonster.card.normalSkill;
			playerMonster.activeSkill = skill != null ? ActiveSkillGenerator.GetActiveSkillWithID(skill.skillId) : null;
			playerMonster.skillTurnsLeft = Cooldown(playerMonster);

			GameObject face = new GameObject("teamMonster" + (i + 1));
			face.transform.parent = transform;
			face.transform.localPosition = JUGridArray.GetPosByXYPos(i, PuzzleManager.NUM_ROW + 1);
			face.AddComponent<BoxCollider>();
			face.AddComponent<MeshRenderer>();
			playerMonster.card.loadTexture(face, 0, null, false);
			playerMonster.JFaceMaterial = face.GetComponent<Renderer>().material;
			face.AddComponent<Button>().onClick = button => Tap(playerMonster);
		}
	}
	
	static int Cooldown(PlayerMonsterInstance playerMonster)
	{
		return playerMonster.activeSkill != null ? int.Parse(playerMonster.card.normalSkill.active_CD) : 0;
	}
	
	void StartPlayerRound()
	{
		_canUseSkill = true;
	}
	
	void StartMove()
	{
		_canUseSkill = false;
		ActiveSkillInfoBox.UnDisplay();
	}
	
	/// <summary>
	/// A move made: each skill is a round nearer its charge.
	/// </summary>
	void ChargeSkills()
	{
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
			if (playerMonster.skillTurnsLeft > 0)
				playerMonster.skillTurnsLeft--;
	}
	
	/// <summary>
	/// A tap on a team monster: in the player's round, before the move, a charged skill is used and
	/// charges again from its cooldown (an uncharged one is refused); the info box shows the skill.
	/// </summary>
	public void Tap(PlayerMonsterInstance playerMonster)
	{
		if (_canUseSkill && playerMonster.activeSkill != null && playerMonster.skillTurnsLeft <= 0)
		{
			playerMonster.activeSkill.Activate(playerMonster);
			SkillInstance.UseSkillEvent(playerMonster.activeSkill);
			playerMonster.skillTurnsLeft = Cooldown(playerMonster);
		}
		ActiveSkillInfoBox.Display(playerMonster);
	}
	
	/// <summary>
	/// The battle is over: every status still in force has its last turn, and ends with its effect
	/// taken off.
	/// </summary>
	void RemoveAllStatus()
	{
		BattleScene battleScene = SkillInstance.lab.battleScene;
		foreach (Status status in battleScene.roundAffectDatas)
			status.numOfTurn = 1;
		battleScene.CountStatusTurns();
	}
}
