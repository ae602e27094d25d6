/*
 * Stops particle emission after odpocet physics ticks; a start value of zero or below never stops
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class PS_self_disable_emission : MonoBehaviour
{
	public int odpocet = 100;
	void Start ()
	{
	}
	void FixedUpdate ()
	{
		if (odpocet > 0) {
			odpocet--;
			if (odpocet == 0) {
				GetComponent<ParticleSystem> ().enableEmission = false;
			}
		}
	}
}
