/*
 * Turns pointer input on the nebula map into targets for the goTo2 component on this object, and
 * switches the map's ways on or off. Update reads input flags from SystemZaznamenaniaKliknutia2. A
 * press on NEBULA_BG while the warp is "nebula" in state 0 starts a drag, movement while the
 * pointer is held feeds click_at3, and a quick tap on the background calls click_at. The static
 * fields carry drag state between frames and hold the Transform that click_at2 follows. Every
 * target move also sets NEBULA_BG's scale_by_state state to 2.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Nebula_MANAGER :  MonoBehaviour {
	void Update () 
	{
		if (SystemZaznamenaniaKliknutia2.klik_first) 
		{
			// Only starting a drag is gated by the warp; the tap branch below runs on any warp.
			if (ALL.WARP_MANAGER_LINK.current_warp == "nebula" && ALL.WARP_MANAGER_LINK.state==0)
			{
				ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
				if (ALL.pom_hit.collider != null && ALL.pom_hit.collider.gameObject == GameObject.Find("NEBULA_BG"))
				{
					// Parking at (1000, 1000, 1000) moves the info panels off screen without
					// disabling them.
					GameObject.Find ("nebula_info").transform.position = Vector3.one * 1000;
					GameObject.Find ("nebula_info_clear_way").transform.position = Vector3.one * 1000;
					GameObject.Find ("CRAFTED_ELEMENTS").GetComponent<goTo2> ().state = 0;
					out_clicked = true;
					// Converting to Vector2 keeps the hit's x and y; click_at3 then smooths this
					// reference.
					referencny_bod = ALL.pom_hit.point;
				}
			}
		}
		// A zero screen position counts as no input, and an unchanged position skips the raycast,
		// so holding still does no work.
		if (out_clicked && SystemZaznamenaniaKliknutia2.klik_down && SystemZaznamenaniaKliknutia2.myPosition != Vector2.zero) {
			if (SystemZaznamenaniaKliknutia2.myPosition != pos_old) {
				GameObject.Find ("nebula_info").transform.position = Vector3.one * 1000;
				GameObject.Find ("nebula_info_clear_way").transform.position = Vector3.one * 1000;
				ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
				click_at3 (ALL.pom_hit.point.x, ALL.pom_hit.point.y);
			}
			pos_old = SystemZaznamenaniaKliknutia2.myPosition;
		}
		if (SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero)
		{
			ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
			if (ALL.pom_hit.collider != null && ALL.pom_hit.collider.gameObject == GameObject.Find("NEBULA_BG")) {
				click_at (ALL.pom_hit.point.x, ALL.pom_hit.point.y);
			}
		}
		if (SystemZaznamenaniaKliknutia2.klik_up) {
			// Release only ends the drag; referencny_bod keeps its value until click_at or the
			// next press replaces it.
			out_clicked = false;
		}
	}

	/// <summary>
	/// These fields are static, so every Nebula_MANAGER instance shares one drag state and one
	/// followed Transform.
	/// </summary>
	public static bool out_clicked = false;
	public static Vector2 referencny_bod = Vector2.zero;
	public static Vector2 pos_old;
	public static Transform _t;
	/// <summary>
	/// With t it follows that Transform for 1.5 s; without t it centres once on the point (x, y).
	/// </summary>
	public void click_at(float x, float y, Transform t = null)
	{
		if (GameEngine.OPTIONS_OPENED == true) {
			return;
		}
		// Dropping any follow still pending from an earlier tap means only the newest target is
		// chased.
		CancelInvoke ("click_at2");
		// Particles restart only when NEBULA_BG's state is not already 2, which each centring
		// sets.
		if (GameObject.Find ("NEBULA_BG").GetComponent<scale_by_state> ().state != 2) {
			foreach (GameObject ps in GameObject.FindGameObjectsWithTag("nebula_ps")) {
				ps.GetComponent<ParticleSystem> ().enableEmission = true;
				ps.GetComponent<ParticleSystem> ().Clear ();
			}
		}
		if (t != null) {
			_t = t;
			// Re-reading t 34 times over 1.5 s, densest in the first 0.2 s, keeps the target on t
			// while t moves.
			Invoke ("click_at2", 0.01f);
			Invoke ("click_at2", 0.02f);
			Invoke ("click_at2", 0.03f);
			Invoke ("click_at2", 0.04f);
			Invoke ("click_at2", 0.05f);
			Invoke ("click_at2", 0.06f);
			Invoke ("click_at2", 0.07f);
			Invoke ("click_at2", 0.08f);
			Invoke ("click_at2", 0.09f);
			Invoke ("click_at2", 0.1f);
			Invoke ("click_at2", 0.11f);
			Invoke ("click_at2", 0.12f);
			Invoke ("click_at2", 0.13f);
			Invoke ("click_at2", 0.14f);
			Invoke ("click_at2", 0.15f);
			Invoke ("click_at2", 0.16f);
			Invoke ("click_at2", 0.17f);
			Invoke ("click_at2", 0.18f);
			Invoke ("click_at2", 0.19f);
			Invoke ("click_at2", 0.2f);
			Invoke ("click_at2", 0.25f);
			Invoke ("click_at2", 0.33f);
			Invoke ("click_at2", 0.4f);
			Invoke ("click_at2", 0.5f);
			Invoke ("click_at2", 0.6f);
			Invoke ("click_at2", 0.7f);
			Invoke ("click_at2", 0.8f);
			Invoke ("click_at2", 0.9f);
			Invoke ("click_at2", 1f);
			Invoke ("click_at2", 1.1f);
			Invoke ("click_at2", 1.2f);
			Invoke ("click_at2", 1.3f);
			Invoke ("click_at2", 1.4f);
			Invoke ("click_at2", 1.5f);
		} else {
			// A zero reference stops click_at3 from panning until a new press sets it again.
			referencny_bod = Vector2.zero;
			GameObject.Find ("SELECTED_circle").transform.position = Vector3.one * 1000;
			// Map point to target: x is divided by -0.75, y by -2.5, depth is fixed at -117, then
			// MAP_NEBULA_MAIN's x and y are added. A tap at (1.5, 5) with the map at (2, 3) gives
			// (0, 1, -117).
			GetComponent<goTo2> ().list_of_pos [0] = ALL.newVector3 (-x / 0.75f, -y / 2.5f, -117) + ALL.newVector3 (GameObject.Find ("MAP_NEBULA_MAIN").transform.position.x, GameObject.Find ("MAP_NEBULA_MAIN").transform.position.y, 0);
			GameObject.Find ("NEBULA_BG").GetComponent<scale_by_state> ().state = 2;
		}
	}

	/// <summary>
	/// Runs only through the Invoke calls in click_at and reads the static _t, so click_at must
	/// have stored a Transform first.
	/// </summary>
	public void click_at2()
	{
		if (GameEngine.OPTIONS_OPENED == true) {
			return;
		}
		GetComponent<goTo2> ().list_of_pos [0] = ALL.newVector3 (-_t.position.x / 0.75f, -_t.position.y / 2.5f, -117) + ALL.newVector3 (GameObject.Find ("MAP_NEBULA_MAIN").transform.position.x, GameObject.Find ("MAP_NEBULA_MAIN").transform.position.y, 0);
		GameObject.Find ("NEBULA_BG").GetComponent<scale_by_state> ().state = 2;
	}

	public void click_at3(float x, float y)
	{
		// This comes before the options check, so a drag cancels a follow even while options are
		// open.
		CancelInvoke ("click_at2");
		if (GameEngine.OPTIONS_OPENED == true) {
			return;
		}
		GameObject.Find ("SELECTED_circle").transform.position = Vector3.one * 1000;
		// A reference of exactly zero means none is set, so no pan happens.
		if (referencny_bod != Vector2.zero) {
			// The reference moves a tenth of the way toward the pointer on each step. With the
			// reference at (2, 0) and the pointer at (1, 0), it becomes (1.9, 0), and the target
			// shifts by half of (0.9, 0), which is 0.45 in x, opposite to the pointer's motion.
			referencny_bod = (referencny_bod*9 + ALL.newVector2 (x, y))/10;
			GetComponent<goTo2> ().list_of_pos [0] += (ALL.newVector3 (referencny_bod.x, referencny_bod.y, 0) - ALL.newVector3 (x, y, 0))*0.5f;
			GameObject.Find ("NEBULA_BG").GetComponent<scale_by_state> ().state = 2;
		}
	}

	public void vypni_vsetky_cesty()
	{
		// Only renderers whose name contains "way" are touched, and their optional "path" and
		// "sipka" children fade with them at speed 5.
		foreach (SpriteRenderer r in GameObject.Find("NEBULA_MAP").GetComponentsInChildren<SpriteRenderer>()) {
			if (r.name.Contains ("way")) {
				r.GetComponent<color_by_state> ().state = 0;
				r.GetComponent<color_by_state> ().speed = 5;
				r.GetComponent<SphereCollider> ().enabled = false;
				if (r.transform.Find ("path") != null) {
					r.transform.Find ("path").GetComponent<color_by_state> ().state = 0;
					r.transform.Find ("path").GetComponent<color_by_state> ().speed = 5;
				}
				if (r.transform.Find ("sipka") != null) {
					r.transform.Find ("sipka").GetComponent<color_by_state> ().state = 0;
					r.transform.Find ("sipka").GetComponent<color_by_state> ().speed = 5;
				}
			}
		}
		GameObject.Find ("home_flare_bg").GetComponent<color_by_state> ().state = 0;
	}

	public void zapni_odhalene_cesty()
	{
		// Resetting every way first means only the ways that qualify below end up lit and
		// clickable.
		vypni_vsetky_cesty ();
		GameObject.Find ("home_flare_bg").GetComponent<color_by_state> ().state = 1;
		foreach (SpriteRenderer r in GameObject.Find("NEBULA_MAP").GetComponentsInChildren<SpriteRenderer>()) {
			if (r.name.Contains ("way")) {
				r.GetComponent<SphereCollider> ().enabled = false;
				// Names are split on '_', so a way needs at least two underscores, as in
				// "way_3_4"; with fewer, the index throws.
				ALL.pom_string = r.name.Split ('_') [1];
				ALL.pom_string2 = r.name.Split ('_') [2];
				// GetString returns "" for a missing key, so a way whose own key was never written
				// takes this branch. It becomes clickable at speed 25, aiming at a colour that is
				// one-sixth white and five-sixths COLOR_WHITE_EMPTY.
				if (PlayerPrefs.GetString ("nebula_way_unlocked_" + ALL.pom_string) == string.Empty) {
					r.GetComponent<SphereCollider> ().enabled = true;
					r.GetComponent<color_by_state> ().state = 1;
					r.GetComponent<color_by_state> ().speed = 25;
					r.GetComponent<color_by_state> ().color_to_go [1] = (Color.white + ALL.COLOR_WHITE_EMPTY * 5) / 6;
					r.GetComponent<color_by_state> ().color_change_pending = true;
					if (r.transform.Find ("path") != null) {
						r.transform.Find ("path").GetComponent<color_by_state> ().color_to_go [1] = (Color.white + ALL.COLOR_WHITE_EMPTY * 5) / 6;
						r.transform.Find ("path").GetComponent<color_by_state> ().state = 1;
						r.transform.Find ("path").GetComponent<color_by_state> ().speed = 25;
					}
					// The arrow lights only when the key for the second number is set; otherwise
					// the way and its path are brightened toward three-quarters white instead.
					if (r.transform.Find ("sipka") != null && PlayerPrefs.GetString ("nebula_way_unlocked_" + ALL.pom_string2) != string.Empty) {
						r.transform.Find ("sipka").GetComponent<color_by_state> ().state = 1;
						r.transform.Find ("sipka").GetComponent<color_by_state> ().speed = 25;
					} else {
						if (r.transform.Find ("path") != null) {
							r.transform.Find ("path").GetComponent<color_by_state> ().color_to_go [1] = (Color.white*3 + ALL.COLOR_WHITE_EMPTY) / 4;
							r.transform.Find ("path").GetComponent<color_by_state> ().color_change_pending = true;
							r.transform.Find ("path").GetComponent<color_by_state> ().speed = 25;
						}
						r.GetComponent<color_by_state> ().color_to_go [1] = (Color.white*3 + ALL.COLOR_WHITE_EMPTY) / 4;
						r.GetComponent<color_by_state> ().color_change_pending = true;
					}
				}
			}
		}
	}
}
