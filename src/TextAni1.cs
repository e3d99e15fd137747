/*
 * Drives the combo text display: two text layers, a combo counter, a background sprite, fire
 * particles and a power-up percentage. Start moves four animations to their last frame and hides
 * the text. Change hides everything and stores nextText; for "GOOD!" at 20 combos or more it shows
 * the display again and replays the combo zoom on every multiple of 20. Flash or enableRenderer
 * set _enableRenderer, after which Update runs EffectUpdate each frame to cycle colours, until
 * Change or FadeOut clears the flag. Step2 and Step3 put the parts of nextText on either side of
 * '/' into the two texts.
 */
using UnityEngine;

public class TextAni1 : MonoBehaviour
{
    private const float LETTER_APPEAR_TIMEDIFFERENCE = 0.02f;
    private const float MOVEDOWN_ANITIME = 0.07f;
    public tk2dTextMesh jTextSeparate;
    public tk2dTextMesh jTextSeparate2;
    public tk2dTextMesh powerUpText;
	public tk2dTextMesh[] comboTextArray;
    public tk2dSprite tk2d_bg;
    public tk2dTextMesh combo_GO;
    public GameObject comboBg_GO;
    public string nextText;
    public ParticleSystem FireEffect_PS;
    public ParticleSystem FireEffect10Combo_PS;
    public float oscale;
    /// <summary>
    /// Set in Awake, so other scripts can reach the display before any Start runs.
    /// </summary>
    public static TextAni1 instanse;
    /// <summary>
    /// Entries 0 and 1 are the text layers EffectUpdate colours; Change and EndEffect also hide
    /// entry 2, so the array needs at least three entries.
    /// </summary>
    public Renderer[] textRender;
    public Animation[] textAnimation;
    public One_Number oneNumber1;
    public One_Number oneNumber2;
    public ComboPowerUpAnimation comboPowerUpAnimate;

    /// <summary>
    /// While true, Update runs EffectUpdate every frame; Flash and enableRenderer set it, Change
    /// and FadeOut clear it.
    /// </summary>
    private bool _enableRenderer;


    void Awake()
    {
        TextAni1.instanse = this;
    }

    // Use this for initialization
    void Start()
    {
		// comboCount, the count EffectUpdate waits for, starts at InGameControl's minComboLimit.
		this.comboCount = InGameControl.instance.minComboLimit;
        // Each clip's time is set to its length, sampled and disabled again, so the object shows
        // the last frame without playing. tk2d_bg's clip is looked up by the name of
        // jTextSeparate's clip, so both must use that name.
        this.tk2d_bg.gameObject.GetComponent<Animation>()[this.jTextSeparate.gameObject.animation.clip.name].time = this.tk2d_bg.gameObject.GetComponent<Animation>()[this.jTextSeparate.gameObject.animation.clip.name].length;
        this.tk2d_bg.gameObject.GetComponent<Animation>()[this.jTextSeparate.gameObject.animation.clip.name].enabled = true;
        this.tk2d_bg.gameObject.GetComponent<Animation>().Sample();
        // Disabling after the sample keeps the state from advancing on later frames.
        this.tk2d_bg.gameObject.GetComponent<Animation>()[this.jTextSeparate.gameObject.animation.clip.name].enabled = false;

        this.jTextSeparate.gameObject.animation[this.jTextSeparate.gameObject.animation.clip.name].time = this.jTextSeparate.gameObject.animation[this.jTextSeparate.gameObject.animation.clip.name].length;
        this.jTextSeparate.gameObject.animation[this.jTextSeparate.gameObject.animation.clip.name].enabled = true;
        this.jTextSeparate.gameObject.animation.Sample();
        this.jTextSeparate.gameObject.animation[this.jTextSeparate.gameObject.animation.clip.name].enabled = false;

        this.jTextSeparate2.gameObject.animation[this.jTextSeparate2.gameObject.animation.clip.name].time = this.jTextSeparate2.gameObject.animation[this.jTextSeparate2.gameObject.animation.clip.name].length;
        this.jTextSeparate2.gameObject.animation[this.jTextSeparate2.gameObject.animation.clip.name].enabled = true;
        this.jTextSeparate2.gameObject.animation.Sample();
        this.jTextSeparate2.gameObject.animation[this.jTextSeparate2.gameObject.animation.clip.name].enabled = false;

        this.powerUpText.gameObject.animation[this.powerUpText.gameObject.animation.clip.name].time = this.powerUpText.gameObject.animation[this.powerUpText.gameObject.animation.clip.name].length;
        this.powerUpText.gameObject.animation[this.powerUpText.gameObject.animation.clip.name].enabled = true;
        this.powerUpText.gameObject.animation.Sample();
        this.powerUpText.gameObject.animation[this.powerUpText.gameObject.animation.clip.name].enabled = false;

        // FireEffect_PS is optional and may be left unset.
        if (this.FireEffect_PS != null)
            this.FireEffect_PS.GetComponent<Renderer>().enabled = false;
        
        // Only layers 0 and 1 start hidden; entry 2 keeps its scene state until Change or
        // EndEffect.
        this.textRender[0].enabled = false;
        this.textRender[1].enabled = false;
    }

    public void enableRenderer()
    {
        // Starts the per-frame effect without switching any renderer on, unlike Flash.
        this._enableRenderer = true;
    }

    public void Change(string text)
    {
        // Everything is switched off first, so any other text, or a count under 20, leaves the
        // display hidden.
        this.textRender[0].enabled = false;
        this.textRender[1].enabled = false;
        this.textRender[2].enabled = false;
        this.combo_GO.GetComponent<MeshRenderer>().enabled = false;
        this.comboBg_GO.GetComponent<MeshRenderer>().enabled = false;

        this._enableRenderer = false;
        this.nextText = text;
		
		// The text must be exactly "GOOD!", case and punctuation included.
		if (text == "GOOD!" && this.comboNum >= 20) 
		{
			// The combo background renderer is switched on only here; Flash leaves it as it is.
			this.comboBg_GO.GetComponent<MeshRenderer>().enabled = true;
			this.textRender[0].enabled = true;
			this.textRender[1].enabled = true;
			this.combo_GO.GetComponent<MeshRenderer>().enabled = true;		
			
			// Example: comboNum 40 replays the zoom and 41 does not. The renderer stays off while
			// the clip is rewound, sampled and stopped, so the replay starts from the clip's first
			// frame.
			if(this.comboNum%20 == 0)
			{
                MyGUIAnimation.instance.comboText.GetComponent<Renderer>().enabled = false;
                MyGUIAnimation.instance.comboText.GetComponent<Animation>().Rewind("combo_zoom");
                MyGUIAnimation.instance.comboText.GetComponent<Animation>().Sample();
                MyGUIAnimation.instance.comboText.GetComponent<Animation>().Stop();
                MyGUIAnimation.instance.comboText.GetComponent<Renderer>().enabled = true;
                MyGUIAnimation.instance.comboText.GetComponent<Animation>().Play("combo_zoom");
			}
        }
    }

    public void ChangePowerUpText(string text)
    {
        this.powerUpText.text = text;
    }
    
    private void Step2(Transform t = null)
    {
			// An empty nextText leaves the first text unchanged; otherwise it takes the part
			// before the first '/', or the whole string when there is none. Example: "GOOD!/x2"
			// shows "GOOD!".
			if(this.nextText != "")
				this.jTextSeparate.text = this.nextText.Split('/')[0];
    }


    /// <summary>
    /// The part after the '/' shows on the second text. Example: "A/B" shows "B".
    /// </summary>
    private void Step3()
    {
        // With no '/' the second text is unchanged; with several, only the part between the first
        // two shows. Example: "A/B/C" shows "B".
        string[] parts = this.nextText.Split('/');
        if (parts.Length > 1)
            this.jTextSeparate2.text = parts[1];
    }

    /// <summary>
    /// The combo text shows at once, and its effects run.
    /// </summary>
    public void Flash()
    {
        this.textRender[0].enabled = true;
        this.textRender[1].enabled = true;
        this.combo_GO.GetComponent<MeshRenderer>().enabled = true;
        // From the next frame on, Update runs EffectUpdate.
        this._enableRenderer = true;
    }

    /// <summary>
    /// The power the combos give shows as a percentage: 1.25 shows "125%".
    /// </summary>
    public void CheckPowerUpPercent()
    {
        // Example: power 1.234 gives 123.4, rounded to "123%".
        ChangePowerUpText(Mathf.RoundToInt(this.power * 100) + "%");
    }

    void Update()
    {
        if (this._enableRenderer)
            EffectUpdate();
    }

    void EffectUpdate() 
    {
        // Nothing changes until comboNum reaches comboCount.
        if (this.comboNum >= this.comboCount)
		{
            // Below 20, only the 10-combo fire renderer is switched on.
            if (this.comboNum < 20)
            {
				this.FireEffect10Combo_PS.gameObject.GetComponent<Renderer> ().enabled = true;
            }
          
            // PingPong of Time.time × 10 runs 0 to 1 and back every 0.2 seconds, so oscale climbs
            // from 100 as the divisor nears 0. Example: PingPong 0.5 gives 200.
            this.oscale = 100 / (1 - Mathf.PingPong(Time.time * 10, 1));
            
            // The remainder after division by 3; the cast below drops the fraction to pick case 0,
            // 1 or 2. Example: 200 % 3 is 2, the green case.
            float colorCase = this.oscale % 3;

            if (this.comboNum >= 20)
            {
                this.tk2d_bg.GetComponent<Renderer>().enabled = true;

				// The bands up to 60, 70 and 80 (inclusive) and above 80 differ only in case 0,
				// whose blue deepens as the count grows; red and green stay the same.
				if(comboNum <= 60)
				{
					switch((int)colorCase)
					{
					case 0:
						this.textRender[0].material.color = new Color(0.4f, 0.4f, 1);
						this.textRender[1].material.color = new Color(0, 0, 1);
						// The background keeps 0.7 alpha in every case.
						this.tk2d_bg.color = new Color(0, 0, 1, 0.7f);
						break;
					case 1:
						
						this.textRender[0].material.color = new Color(1, 0.8f, 0.1f);
						this.textRender[1].material.color = new Color(1, 0, 0.2f);
						this.tk2d_bg.color = new Color(1, 0, 0.2f, 0.7f);
						break;
					case 2:
						this.textRender[0].material.color = new Color(0.2f, 1, 0.2f);
						this.textRender[1].material.color = new Color(0, 1, 0.2f);
						this.tk2d_bg.color = new Color(0, 1, 0.2f, 0.7f);
						break;
					}
				}
				else if(comboNum <= 70)
				{
					switch((int)colorCase)
					{
					case 0:
						this.textRender[0].material.color = new Color(0.2f, 0.2f, 1);
						this.textRender[1].material.color = new Color(0, 0, 1);
						this.tk2d_bg.color = new Color(0, 0, 1, 0.7f);
						break;
					case 1:
						
						this.textRender[0].material.color = new Color(1, 0.8f, 0.1f);
						this.textRender[1].material.color = new Color(1, 0, 0.2f);
						this.tk2d_bg.color = new Color(1, 0, 0.2f, 0.7f);
						break;
					case 2:
						this.textRender[0].material.color = new Color(0.2f, 1, 0.2f);
						this.textRender[1].material.color = new Color(0, 1, 0.2f);
						this.tk2d_bg.color = new Color(0, 1, 0.2f, 0.7f);
						break;
					}
				}
				else if(comboNum <= 80)
				{
					switch((int)colorCase)
					{
					case 0:
						this.textRender[0].material.color = new Color(0.1f, 0.1f, 1);
						this.textRender[1].material.color = new Color(0.1f, 0.1f, 1);
						this.tk2d_bg.color = new Color(0.1f, 0.1f, 1, 0.7f);
						break;
					case 1:
						
						this.textRender[0].material.color = new Color(1, 0.8f, 0.1f);
						this.textRender[1].material.color = new Color(1, 0, 0.2f);
						this.tk2d_bg.color = new Color(1, 0, 0.2f, 0.7f);
						break;
					case 2:
						this.textRender[0].material.color = new Color(0.2f, 1, 0.2f);
						this.textRender[1].material.color = new Color(0, 1, 0.2f);
						this.tk2d_bg.color = new Color(0, 1, 0.2f, 0.7f);
						break;
					}
				}
				else
				{
					switch((int)colorCase)
					{
					case 0:
						this.textRender[0].material.color = new Color(0, 0, 1);
						this.textRender[1].material.color = new Color(0.0f, 0.0f, 1);
						this.tk2d_bg.color = new Color(0.0f, 0.0f, 1, 0.7f);
						break;
					case 1:
						this.textRender[0].material.color = new Color(1, 0.8f, 0.1f);
						this.textRender[1].material.color = new Color(1, 0, 0.2f);
						this.tk2d_bg.color = new Color(1, 0, 0.2f, 0.7f);
						break;
					case 2:
						this.textRender[0].material.color = new Color(0.2f, 1, 0.2f);
						this.textRender[1].material.color = new Color(0, 1, 0.2f);
						this.tk2d_bg.color = new Color(0, 1, 0.2f, 0.7f);
						break;
					}
				}
            }
        }
    }

    /// <summary>
    /// The combo text and its effects go; the texts stay set until EndEffect.
    /// </summary>
    public void FadeOut()
    {
        // Leaves textRender[2] and both fire effects as they are.
        this._enableRenderer = false;
        this.textRender[0].enabled = false;
        this.textRender[1].enabled = false;
        this.combo_GO.GetComponent<MeshRenderer>().enabled = false;
        this.comboBg_GO.GetComponent<MeshRenderer>().enabled = false;
    }

    public void EndEffect()
    {
		// Both numbers return to x 0 and y 0 and take oneNumber1's depth.
		this.oneNumber1.transform.localPosition = new Vector3 (0, 0, this.oneNumber1.transform.localPosition.z);
		this.oneNumber2.transform.localPosition = new Vector3 (0, 0, this.oneNumber1.transform.localPosition.z);

        // nextText is kept, so a later Step2 or Step3 shows its parts again.
        this.jTextSeparate.text = "";
        this.jTextSeparate2.text = "";
        
        if(this.FireEffect_PS != null) this.FireEffect_PS.GetComponent<Renderer>().enabled = false;

        this.textRender[0].enabled = false;
        this.textRender[1].enabled = false;
        this.textRender[2].enabled = false;

        this.combo_GO.GetComponent<MeshRenderer>().enabled = false;
        this.comboBg_GO.GetComponent<MeshRenderer>().enabled = false;
    }
	
	public float jumpFactor;

	/// <summary>
	/// The combo count that Change and EffectUpdate compare with comboCount and with 20, 60, 70 and
	/// 80.
	/// </summary>
	public int comboNum;

	public int comboCount;

    /// <summary>
    /// The multiplier CheckPowerUpPercent shows as a percentage.
    /// </summary>
    public float power;

}
