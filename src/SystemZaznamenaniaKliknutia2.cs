using UnityEngine;


/// <summary>
/// Reads button 0 and the pointer once a frame; it must run before the scripts that read it.
/// klik_first is the frame the button goes down, klik_down the frames after it while held.
/// A press shorter than 0.3 s that moved under 10 px is a click_down_and_up_fast at its let-go point.
/// </summary>
public class SystemZaznamenaniaKliknutia2 : MonoBehaviour
{
	public static bool klik_first = false;
	public static bool klik_down = false;
	public static bool klik_up = false;
	public static Vector2 myPosition = Vector2.zero;
	public static Vector2 click_down_and_up_fast = Vector2.zero;
	bool drzane = false;
	Vector2 start_pos;
	float start_time;

	void Update ()
	{
		bool down = Input.GetMouseButton (0);
		klik_first = down && !drzane;
		klik_up = !down && drzane;
		klik_down = down && !klik_first;
		drzane = down;
		myPosition = down ? (Vector2)Input.mousePosition : Vector2.zero;
		click_down_and_up_fast = Vector2.zero;
		if (klik_first) {
			start_pos = Input.mousePosition;
			start_time = Time.time;
		}
		Vector2 posun = (Vector2)Input.mousePosition - start_pos;
		if (klik_up && Time.time - start_time < 0.3f && posun.x * posun.x + posun.y * posun.y < 100) {
			click_down_and_up_fast = Input.mousePosition;
		}
	}
}
