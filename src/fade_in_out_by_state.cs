using UnityEngine;


/// <summary>
/// Eases the SpriteRenderer's alpha to 1 at state 1 and to 0 at state 0.
/// </summary>
public class fade_in_out_by_state : MonoBehaviour
{
	public int state = 0;

	void FixedUpdate ()
	{
		Color c = GetComponent<SpriteRenderer> ().color;
		c.a = (c.a * 5 + state) / 6;
		GetComponent<SpriteRenderer> ().color = c;
	}
}
