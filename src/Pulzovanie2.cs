using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;


public class Pulzovanie2 : MonoBehaviour
{
	float i = 0;
	Vector3 rot = ALL.newVector3(0, 0, 1);
	int smer = 1;

	void Start () 
	{
	}

	void FixedUpdate () 
	{
		// Each 50-tick cycle grows and turns one degree per tick for 13 ticks, then undoes both
		// over 13. The direction flips with 50% chance per cycle.
		i += 2;
		if (i >= 50 && i <= 75) {
			transform.localScale += Vector3.one * 0.002f;
			transform.eulerAngles += rot * smer;
		} else if (i > 75) {
			transform.localScale -= Vector3.one * 0.002f;
			transform.eulerAngles -= rot * smer;
		}
		if (i >= 100) {
			i = 0;
			if (UnityEngine.Random.Range (0, 100) < 50) {
				smer = smer * (-1);	
			}
		}
	}
}
