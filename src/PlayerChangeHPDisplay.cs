using UnityEngine;

public abstract class PlayerChangeHPDisplay : MonoBehaviour {
	public float currentDisplay; //the number that is in the middle of each phase.
	public float aimDisplay; //final Displayed number
	public float changeRate;
	public Renderer myR;
	public Transform myT;
	public JText myText;
	protected AnimateOnce_Alpha myPhaseInOutHandler;

    protected void Init() {
        myPhaseInOutHandler.phaseIn();
	}


    /// <summary>
    /// Adds amount to the target and rounds it to a whole number, then adds amount to changeRate as
    /// well, so a large hit gives a large rate that UpdateDamp later pulls back toward 5.
    /// </summary>
    protected void GainAmount(float amount) {
        // add a layer
        aimDisplay += amount;
        aimDisplay = Mathf.RoundToInt(aimDisplay);

        // start scaling
        changeRate += amount;
    }

    /// <summary>
    /// Pulls changeRate toward 5 at half the remaining gap per second, so a value of 25 drops by
    /// about 10 per second at first and then more slowly as it nears 5.
    /// </summary>
    public void UpdateDamp() {
		changeRate -= (changeRate-5f)*0.5f*Time.deltaTime;
	}

	/// <summary>
	/// The shown number counts toward the target, as fast as the change rate says (at least 5 a
	/// second), and the text shows it.
	/// </summary>
	protected void UpdateCount(float dT) {
		currentDisplay = Mathf.MoveTowards(currentDisplay, aimDisplay, Mathf.Max(Mathf.Abs(changeRate), 5f) * dT);
		myText.text = aimDisplay == 0 && currentDisplay == 0 ? "" : Mathf.Abs(Mathf.RoundToInt(currentDisplay)).ToString();
	}
	
	/// <summary>
	/// Zeroes all counters and fades out with no delay, ready for reuse.
	/// </summary>
	public void Reset() {
		currentDisplay = 0;
		aimDisplay = 0;
		changeRate = 0;
		myPhaseInOutHandler.phaseOut(0f);
	}
}
