/*
 * Scrolls shop content vertically by drag while Shop_HideShow.open is true, with momentum and hard
 * stops. Update moves the content by the drag delta and stores that delta in dobeh. FixedUpdate
 * keeps coasting on dobeh as it decays. LateUpdate runs after both, clamps y between max and min,
 * and flashes a stop marker. The change_to methods set the bounds for the missions or the bazzar
 * layout.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class Posuvnik : MonoBehaviour
{
	Vector2 oldpos = Vector2.zero;
	Vector2 currpos = Vector2.zero;
	public bool enabled = true;
	float dobeh = 0;
	public float min;
	public float max;

	void Start () 
	{
		change_to_missions_posun_vysku ();
	}

	public void change_to_missions_posun_vysku()
	{
		// Here min is the upper y limit and max is the lower one. With vyska_itemov_shopu at 12, y
		// stays within -10.38 to -8.22.
		max = 1.62f-GameEngine.vyska_itemov_shopu;
		min = -8.22f;
	}

	public void change_to_bazzar_posun_vysku()
	{
		min = -6.9f;
		max = -6.9f-GameEngine.vyska_itemov_shopu + 8.5f;
	}

	public void resetniPoziciuNadol()
	{
		// Subtracting -1000 raises y by 1000, and LateUpdate then snaps it back to min. Syncing
		// both positions makes the next drag delta zero.
		transform.localPosition -= ALL.newVector3 (0, -1000, 0);
		currpos = SystemZaznamenaniaKliknutia2.myPosition;
		oldpos = SystemZaznamenaniaKliknutia2.myPosition;
	}

	void FixedUpdate () 
	{
		// Coasting ends once |dobeh| is 0.1 or less; at a decay of 0.9 per tick, a value of 3 gets
		// there in 33 ticks.
		if (dobeh > 0.1f || dobeh < -0.1f) 
		{
			dobeh *= 0.9f;
			transform.localPosition -= ALL.newVector3 (0, dobeh, 0) / 35;
		}	
	}

	void LateUpdate () 
	{
		if (transform.localPosition.y > min) 
		{
			transform.localPosition += ALL.newVector3 (0, min - transform.localPosition.y, 0);
			GameObject.Find ("shop_zarazka_dolna").GetComponent<fade_in_out_by_state> ().state = 1;
			Invoke ("zruz_ziaru_dolnu", 0.4f);
			dobeh = 0;
		}
		if (transform.localPosition.y < max)
		{
			transform.localPosition += ALL.newVector3 (0, max - transform.localPosition.y, 0);
			GameObject.Find ("shop_zarazka_horna").GetComponent<fade_in_out_by_state> ().state = 1;
			Invoke ("zruz_ziaru_hornu", 0.4f);
			dobeh = 0;
		}
	}

	public void zruz_ziaru_dolnu()
	{
		GameObject.Find ("shop_zarazka_dolna").GetComponent<fade_in_out_by_state> ().state = 0;
	}
	public void zruz_ziaru_hornu()
	{
		GameObject.Find ("shop_zarazka_horna").GetComponent<fade_in_out_by_state> ().state = 0;
	}

	void Update () 
	{
		// Dragging is gated by this class's own public enabled field.
		if (Shop_HideShow.open == true && enabled == true) {
			if (SystemZaznamenaniaKliknutia2.klik_first == true) {
				currpos = SystemZaznamenaniaKliknutia2.myPosition;
				oldpos = SystemZaznamenaniaKliknutia2.myPosition;
			} else if (SystemZaznamenaniaKliknutia2.klik_down == true) {
				currpos = SystemZaznamenaniaKliknutia2.myPosition;
				// Setting the factor to 1.5 avoids a division by zero when the aspect factor is
				// unset.
				if (GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT == 0) {
					GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT = 1.5f;
				}
				dobeh = (currpos.y - oldpos.y) / (GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT * 4);
				transform.localPosition -= ALL.newVector3 (0, dobeh, 0) / 25;
				oldpos = currpos;
			}
		}
	}
}
