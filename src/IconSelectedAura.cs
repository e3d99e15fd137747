using UnityEngine;
/// <summary>
/// Aura effect when in card selection mode
/// </summary>
public class IconSelectedAura : iMonoBehaviour
{
	#region Private
	// Update is called once per frame
	void Update () {
		// Spins about z at 50 degrees a second, at any frame rate.
		this.transform.localEulerAngles = new Vector3(0,0,this.transform.localEulerAngles.z + Time.deltaTime*50);
	}
	#endregion
}
