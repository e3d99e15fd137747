/*
 * Shows a value as a bar by scaling myT2 along X in proportion to the value over maxValue.
 * ChangeImmediate sets the width at once and cancels any animation. changeSlowly records a base
 * value, a difference and a direction, then resets amTime; _UpdateEnlarging and _UpdateShrinking
 * then move the width across _overHowMuchTime and set the mode back to 0 once _IsUpdating reports
 * false. Enable and Disable switch all three renderers together.
 */
using UnityEngine;

public partial class GUIBar : AnimateEffect
{
	public Transform myT;
	public Transform myT2;

	public Renderer myR;
	public Renderer myR2;

	public Transform myT3;
	public Renderer myR3;

	private float maxValue;
	private float currentValue;
	public float _oriXScale;
	private float oriWidth;
	
	private float _currentValueBeforeAnimate;
	
	/// <summary>
	/// 0 means no animation, 1 growing, 2 shrinking; changeSlowly sets it and the two update steps
	/// clear it.
	/// </summary>
	private int _isUpdating;
	
	private float _overHowMuchTime;
	
	private float _currentValueDifference;
	
	public void changeSlowly(float newValue, float overHowMuchTime=0.8f)
	{
		this._overHowMuchTime = overHowMuchTime;
		
		bool isEnlarge;
		
		// An equal value counts as growing, with a difference of 0.
		isEnlarge = (newValue >= this.currentValue);
		
		if(isEnlarge)
		{
			// When growing, the old value is the base and the fraction runs 0 to 1. Example: 20 to
			// 80 gives base 20 and difference 60.
			this._currentValueBeforeAnimate = this.currentValue;
			this._currentValueDifference = newValue - this.currentValue;
			this._isUpdating = 1;
		}
		else
		{
			// When shrinking, the new value is the base and the fraction runs 1 to 0, so the bar
			// still starts at the old value. Example: 80 to 50 gives base 50 and difference 30.
			this._currentValueBeforeAnimate = newValue;
			this._currentValueDifference  = this.currentValue - newValue;
			this._isUpdating = 2;
		}
		
		// The target holds only until the first update step, because _ChangeImmediate then
		// overwrites currentValue with the value drawn that frame.
		this.currentValue = newValue;
		
		this.amTime = 0;
	}

	public void ChangeImmediate(float currentValue)
	{
		this._isUpdating = 0;
		this._ChangeImmediate(currentValue);
	}

	private void _ChangeImmediate(float currentValue)
	{
		this.currentValue = currentValue;
		
		// Example: currentValue 50, maxValue 100 and oriWidth 2 give 1, so the X scale equals
		// _oriXScale.
		float toMultiply = (currentValue / this.maxValue) * oriWidth;
		
		this.myT2.localScale = new Vector3(this._oriXScale * toMultiply, this.myT2.localScale.y, this.myT2.localScale.z);
	}

	private void _UpdateEnlarging()
	{
		// Example: base 20, difference 60 and amTime 0.4 of 0.8 seconds draw 20 + 0.5 × 60 = 50.
		this._ChangeImmediate(this._currentValueBeforeAnimate + (this.amTime / this._overHowMuchTime) * this._currentValueDifference);
		
		if(!this._IsUpdating())this._isUpdating=0;
	}

	private void _UpdateShrinking()
	{
		// Example: base 50, difference 30 and amTime 0.2 of 0.8 seconds draw 50 + 0.75 × 30 =
		// 72.5.
		this._ChangeImmediate(this._currentValueBeforeAnimate + (1-(this.amTime / this._overHowMuchTime)) * this._currentValueDifference);
		
		if(!this._IsUpdating())this._isUpdating=0;
	}

	public void destroy()
	{
		// Destroys the whole GameObject, not only this component.
		GameObject.Destroy(this.gameObject);
	}


	public void Disable()
	{
		this.myR.enabled = false;
		this.myR2.enabled = false;
		this.myR3.enabled = false;
	}

	public void Enable()
	{
		this.myR.enabled = true;
		this.myR2.enabled = true;
		this.myR3.enabled = true;
	}
}
