/*
 * Wraps a nested ParticleCollision component whose OnParticleCollision callback has an empty body.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
	public class ParticleCollision : MonoBehaviour
	{
		private void OnParticleCollision(GameObject other)
		{
		}
	}
}
