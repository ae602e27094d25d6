using UnityEngine;
using System;


/// <summary>
/// Eases the SpriteRenderer's color toward color_to_go[state]; a higher speed eases more slowly.
/// A change of state or color_change_pending starts the easing, which clears the flag on arrival.
/// </summary>
public class color_by_state : MonoBehaviour
{
	public int state = 0;
	public int speed = 25;
	public Color[] color_to_go;
	public bool color_change_pending = false;
	private int old_state = 0;

	void FixedUpdate ()
	{
		if (state != old_state) {
			old_state = state;
			color_change_pending = true;
		}
		if (color_change_pending == true) {
			SpriteRenderer r = GetComponent<SpriteRenderer> ();
			Color c = color_to_go [state];
			r.color = (r.color * speed + c) / (speed + 1);
			if (Math.Abs (r.color.r - c.r) + Math.Abs (r.color.g - c.g) + Math.Abs (r.color.b - c.b) + Math.Abs (r.color.a - c.a) < 0.01f) {
				r.color = c;
				color_change_pending = false;
			}
		}
	}
}
