/*
 * Each frame, tints the live particles of light_PS red and draws them toward a point, until none
 * are left.
 */
using UnityEngine;
using System.Collections;

public class EvolveEffect_CardRevert : MonoBehaviour
{
	public ParticleSystem light_PS;
	
	private ParticleSystem.Particle[] lightParticles;
	
	void Start()
	{
	}

	void Update()
	{
	}

	public void Play()
	{
		StartCoroutine (LightConcentrate ());
	}

	private IEnumerator LightConcentrate()
	{
		// The buffer is reused across frames and grows only when it is smaller than maxParticles.
		if (lightParticles == null || lightParticles.Length < light_PS.maxParticles)
			lightParticles = new ParticleSystem.Particle[light_PS.maxParticles];

		int particleCount = 0;
		do {
			// GetParticles is allocation free because we reuse the Particles buffer between updates
			particleCount = light_PS.GetParticles(lightParticles);
			
			for (var i=0; i < particleCount; i++)
			{
				lightParticles[i].color = new Color(1f, 0f, 0f, 1f);
				MoveSingleParticle(ref lightParticles[i]);
			}
			
			// SetParticles sets the particle system to match the Particle array
			light_PS.SetParticles(lightParticles, particleCount);
			yield return null;
		} while (particleCount > 0);
		yield break;
	}

	private void MoveSingleParticle(ref ParticleSystem.Particle p)
	{
		// lifetime is the time left, so progress runs from 1 at birth toward 0. With the lerp
		// factor progress², a new particle moves almost all the way to the target in one frame,
		// and one at half life moves a quarter of the way.
		float progress = p.lifetime / p.startLifetime;

		float speedVariation;
		bool greaterThanZero = Random.value >= 0.5f;
		// The magnitude is 0.05 to 1.05 with a random sign, so the target's y lies within
		// 98.95–99.95 or 100.05–101.05.
		speedVariation = (0.05f + Random.value) * (greaterThanZero ? 1f : -1f);
		Vector3 target = new Vector3(150, 100 + speedVariation, 500);
		
		p.position = Vector3.Lerp(p.position, target, progress * progress);
	}

	/// <summary>
	/// Unity calls Reset in the editor when the component is added or reset; here it writes the
	/// current particles back.
	/// </summary>
	private void Reset()
	{
		int particleCount = light_PS.GetParticles(lightParticles);
		light_PS.SetParticles(lightParticles, particleCount);
	}
}
