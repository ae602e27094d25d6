/*
 * Plays queued scale pulses. Each start_pulz_todo call adds one pulse. FixedUpdate grows the
 * object for 51 ticks, shrinks it for 51, then restores the stored scale exactly, so the scale
 * never drifts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class Pulzovanie : MonoBehaviour
{
	float i = 0;
	public int pulz_todo = 0;
	bool pulz_in_progress = false;
	public float multiplier = 1;
	Vector3 scale_default;

	void Start () 
	{
		scale_default = transform.localScale;
	}

	public void start_pulz_todo()
	{
		// The first pulse starts at i = 49 and begins growing after two ticks; queued pulses
		// restart from 0 and wait 99 ticks first.
		i = 49;
		pulz_todo++;
	}

	void FixedUpdate () 
	{
		if (pulz_todo > 0) {
			i += 0.5f;
			if (i <= 0 && pulz_in_progress == false) {
				pulz_in_progress = true;
			}
			if (i >= 50 && i <= 75) {
				transform.localScale += Vector3.one * 0.003f * multiplier;
			} else if (i > 75) {
				transform.localScale -= Vector3.one * 0.003f * multiplier;
			}
			if (i > 100) {
				i = 0;
				pulz_in_progress = false;
				this.pulz_todo--;
				transform.localScale = scale_default;
			}
		}
	}
}
