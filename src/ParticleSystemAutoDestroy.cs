/*
 * Destroys its GameObject once its particle system has no live particles; with no particle system,
 * nothing happens.
 */
using UnityEngine;

public class ParticleSystemAutoDestroy : MonoBehaviour {
	private ParticleSystem ps;

	public void Start() 
	{
		ps = GetComponent<ParticleSystem>();
	}

	public void Update() 
	{
		if(ps != null) 
		{
			if(!ps.IsAlive()) 
			{
				DestroyObject(gameObject);
			}
		}
	}
}
