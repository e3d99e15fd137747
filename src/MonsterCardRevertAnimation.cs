using System.Collections;
using UnityEngine;

/// <summary>
/// The card before its evolution: the light gathers on it (EvolveEffect_CardRevert) while it
/// shakes, then the option's onComplete.
/// </summary>
public class MonsterCardRevertAnimation : MonoBehaviour {
	public class Option {
		public float violentShakeDuration;
		public System.Action onComplete;
	}

	public EvolveEffect_CardRevert cardRevert;

	public static Object Instantiate() {
		return Instantiate(Resources.Load<MonsterCardRevertAnimation>("MonsterCardRevertAnimation"));
	}

	public void Play(Option option) {
		cardRevert.Play();
		StartCoroutine(_Shake(option));
	}

	IEnumerator _Shake(Option option) {
		Vector3 origin = transform.localPosition;
		for (float t = 0; t < option.violentShakeDuration; t += Time.deltaTime) {
			transform.localPosition = origin + new Vector3(Random.value - .5f, Random.value - .5f) * 8f;
			yield return null;
		}
		transform.localPosition = origin;
		Destroy(gameObject);
		if (option.onComplete != null)
			option.onComplete();
	}
}
