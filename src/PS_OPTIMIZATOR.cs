/*
 * While ALL.fps_current_10sec is under 45, disables this object's particle emission on any tick
 * where ALL.timer plus a random 0–599 offset divides by 120.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;


public class PS_OPTIMIZATOR : MonoBehaviour
{
	int posuv = 0;
	void Awake () 
	{
		posuv = UnityEngine.Random.Range (0, 600);
	}
	void FixedUpdate () 
	{
		if (ALL.fps_current_10sec < 45) {
			if ((ALL.timer+posuv) % 120 == 0) {
				if (GetComponent<ParticleSystem> () != null) {
					GetComponent<ParticleSystem> ().enableEmission = false;
				}
			}
		}
	}
}
