/*
 * On each enable, turns off emission on every ParticleSystem in this object and its children, then
 * a coroutine waits one frame before re-enabling emission and replaying each system.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;

	void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach(var ps in systems)		
			ps.enableEmission=false;
		StartCoroutine("WaitFrame");
	}
	IEnumerator WaitFrame()
	{
		yield return null;
		foreach(var ps in systems)
		{
			ps.enableEmission=true;
			ps.Play(true);
		}
	}
}
