/*
 * Eases the object's scale toward list_of_scales[state] times its starting scale, and can advance
 * state on a timer. Each tick, scale becomes (scale * speed_used + target) / (speed_used + 1), so
 * a larger speed is slower: at speed 25, going from 1 toward 2 gives 1.038. After each automatic
 * step, speed_used jumps to 4 * speed and relaxes back through (speed_used * 5 + speed) / 6.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;


public class Pulzovanie3 : MonoBehaviour
{
	public int state = 0;
	public float[] list_of_scales;
	public int speed = 25;
	private float speed_used = 0;
	Vector3 default_scale;
	private int old_state = 0;
	public bool auto_increase = false;
	public int auto_increase_timer_max = 100;
	public int auto_increase_timer = 1;
	public bool auto_increase_random_start = false;
	public int every_secound_count_reduce_timer_x_times = 1;
	private int counter = 0;

	void Start () 
	{
		speed_used = speed;
		default_scale = transform.localScale;
		if (auto_increase == true && auto_increase_random_start == true) {
			auto_increase_timer = UnityEngine.Random.Range(1, auto_increase_timer_max + 1);
		}
	}

	void FixedUpdate () 
	{
		if (auto_increase == true && auto_increase_timer > 0) {
			auto_increase_timer --;
			if (auto_increase_timer <= 0) {
				auto_increase_timer = auto_increase_timer_max;
				state++;
				speed_used = 4 * speed;
				counter++;
				// Odd steps wait max / every_secound_count_reduce_timer_x_times ticks and even
				// steps wait max; with 100 and 2 the waits run 50, 100, 50 and so on.
				if (counter % 2 == 1) {
					auto_increase_timer = auto_increase_timer_max / every_secound_count_reduce_timer_x_times;
				} else {
					auto_increase_timer = auto_increase_timer_max;
				}
				if (state == list_of_scales.Length) {
					state = 0;
				}
			}
		}
		speed_used = (speed_used*5+speed) / 6;
		transform.localScale = (transform.localScale * speed_used + list_of_scales [state] * default_scale) / (speed_used + 1);
	}
}
