using UnityEngine;

/// <summary>
/// Plays the game's sound effects on its audio source; the battle's (Labyrinth.audioManager) holds
/// the clips its skills play.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public AudioClip skillGreenFlower3;

	AudioSource _source;

	public void PlayOneShot(AudioClip clip)
	{
		if (_source == null)
			_source = gameObject.AddComponent<AudioSource>();
		_source.PlayOneShot(clip);
	}
}
