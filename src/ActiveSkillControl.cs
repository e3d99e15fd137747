using UnityEngine;

//to reset all status when new stage started, etc. need to be linked to Awake in the UIPanel game object
public class ActiveSkillControl : MonoBehaviour {
	//actually we are unable to add constructor to Singleton Object, initialize all details in Awake
	public static ActiveSkillControl instance;
	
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
	}
	
	// Use this for initialization
	void Start () {
	}
}
