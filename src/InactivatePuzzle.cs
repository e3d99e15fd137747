/*
 * Darkens the screen to 0.7 blend and later lightens it back to 1, through static calls on the one
 * scene instance. Counted darkening ends in Update once timeLeft has run out while any count is
 * pending. Uncounted darkening (StartDarken) sets a flag that stops counted calls from restarting
 * the fade. When a new instance loads, Awake reapplies that darkening once.
 */
using UnityEngine;

public partial class InactivatePuzzle : JO
{
	static int _darkenCounter = 0;
	static bool _isDarkening = false;
	
	static float _toDarkVelocity = 10;
	static float _toLightVelocity = 10;
	
	public static float timeLeft = 0;
	
	public static InactivatePuzzle instance;
	
	static bool haveDarkenWithoutCount = false;
	
	void Awake()
	{
		instance = GetComponent<InactivatePuzzle>();
		
		if (haveDarkenWithoutCount)
		{
			CustomBlendColor.instance.MultiSet(0.7f, _toDarkVelocity);
			haveDarkenWithoutCount = false;
		}
	}
	
	void Update()
	{
		timeLeft = timeLeft > 0? timeLeft-Time.deltaTime: 0;
		
		if (timeLeft <= 0 &&  _darkenCounter > 0)
		{
			_darkenCounter = 0;
			StartLighten();
			
		}
	}
	
	public static void StartDarkenWithCount()
	{
		_darkenCounter++;
		
		Debug.LogError(haveDarkenWithoutCount);
		
		if (!haveDarkenWithoutCount)
		{
			instance.StopAllCoroutines();
			
			_isDarkening = true;
			instance.StartCoroutine(DelayPause(1.1f));

			CustomBlendColor.instance.MultiSet(0.7f, _toDarkVelocity);
		}
	}
	
	public static void StartDarken()
	{
		haveDarkenWithoutCount = true;
		instance.StopAllCoroutines();
		
		_isDarkening = true;
		instance.StartCoroutine(DelayPause(1.1f));

		CustomBlendColor.instance.MultiSet(0.7f, _toDarkVelocity);
	}
	
	public static void StartLighten()
	{
		haveDarkenWithoutCount = false;
		instance.StopAllCoroutines();
		
		_isDarkening = false;
		// When tutorial pausing is on and GameController is disabled, the fade back runs at
		// velocity 1 and UnPause is not called.
		if (!TutorialController.PauseEnabled || GameController.instance.enabled)
		{
			CustomBlendColor.instance.Set(1f, _toLightVelocity);
			PauseManager.instance.UnPause();
		}
		else
			CustomBlendColor.instance.Set(1f, 1f);
	}
	
	public static void ForceStartLighten()
	{
		// Does nothing while a darkening is in progress, so a forced lighten cannot cut that
		// darkening short.
		if (!_isDarkening)
		{
			haveDarkenWithoutCount = false;
			instance.StopAllCoroutines();
	
			CustomBlendColor.instance.Set(1, _toLightVelocity);
			PauseManager.instance.UnPause();
		}
	}
}
