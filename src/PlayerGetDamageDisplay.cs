using UnityEngine;

/// <summary>
/// Shows damage as a negative change; after scaling ends it rises, stops, waits briefly and then
/// fades out.
/// </summary>
public class PlayerGetDamageDisplay : PlayerChangeHPDisplay {
	private float risingSpeed = 0.5f;
	private bool rising = false;
	private bool disappearing = false;
    private float risingCount = 0;
  
	

	//for hp change buffer
	public float aimScaling;
	public float scalingCount;
    public bool isScaling = false;

    //for slider battle
    private bool endedDamage = false;
	
	
	void Awake() {
		//input stuff
		myT = this.transform;
		myR = gameObject.renderer;
		myText = gameObject.GetComponent<JText>();
		myPhaseInOutHandler = gameObject.GetComponent<AnimateOnce_Alpha>();
		
		Init();
	}

	//for hp change buffer
    public void GainDamage(int damage) {
       // Damage is stored as a negative amount on the shared target.
       GainAmount(-damage);

        //start scaling
        if (isScaling) {
            // do rising if scaling already start
            scalingCount = 0.55f;
        } else {
            // start scaling (THIS PHASE)
            PhaseRouter.AddIn(PhaseRouter.Name.SliderBattle, SliderBattlePhase.PrepareResult);
            PhaseRouter.AddIn(PhaseRouter.Name.SliderBattle, SliderBattlePhase.SubPhaseResult);

            isScaling = true;
            scalingCount = 0.55f;
        }
	}
	
	
    public void EndAllDamage() {
        endedDamage = true;
    }

    public void UpdateRising(float dT) {
		if(rising) {
			Vector3 pos = myT.localPosition;
			pos.y += risingSpeed*dT;
			myT.localPosition = pos;
			// Deceleration of 4.5 per second: starting at 0.5, the rise stops after about 0.11 s.
			risingSpeed = risingSpeed-4.5f*dT;
			if(risingSpeed < 0f) {
				rising = false;
				disappearing = true;
                // Pause of 0.2 s after the rise stops, before fading out.
                risingCount = 0.2f;
			}
		} else if(disappearing) {
			risingCount-=dT;
			if(risingCount < 0)
				EndDisplay();
		}
	}

    /// <summary>
    /// Each frame applies the share dT/remaining of aimScaling; with 0.3 s left and dT 0.1, a third
    /// is applied, and a frame reaching the end applies at most all of it.
    /// </summary>
    public void UpdateScaling(float dT) {
        if (scalingCount > 0) {
            float percentage = Mathf.Min(dT/scalingCount, 1f);
            scalingCount -= dT;
            GainAmount(Mathf.RoundToInt(aimScaling*percentage));
        } else {
            EndScaling();
        }
	}

    /// <summary>
    /// Makes up any positive shortfall between aimScaling and the shown value, then starts the rise
    /// only if EndAllDamage was called.
    /// </summary>
    public void EndScaling() {
        int remainAmount = Mathf.RoundToInt(aimScaling-currentDisplay);
        if (remainAmount > 0) {
            GainAmount(remainAmount);
        }

        isScaling = false;

        if (endedDamage) {
            rising = true;
        }
    }

    private void EndDisplay(Transform t = null) {
        if (t == null)
            t = myT;

        myPhaseInOutHandler.phaseOut();
    }

    void Update() {
		// Caps the frame step at 0.1 s so a long stall cannot make one large jump.
		float dT = Mathf.Min(Time.deltaTime, 3f/30f);
		
		UpdateDamp();
		UpdateCount(dT);
		// The scaling phase ends when its time is over, the number at its target.
		if (isScaling && (scalingCount -= dT) <= 0) {
			currentDisplay = aimScaling = aimDisplay;
			EndScaling();
		}
		UpdateRising(dT);
    }
}
