using UnityEngine;


/// <summary>
/// The host's part: builds the scene that the scripts look up, with each component's inspector
/// values, and plays frames and pointer input.
/// </summary>
public static class Scena
{
	public static GameObject Vytvor(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject (name);
		if (parent != null) {
			g.transform.SetParent (parent.transform);
		}
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	static color_by_state Farba(GameObject g)
	{
		g.AddComponent<SpriteRenderer> ();
		color_by_state c = g.AddComponent<color_by_state> ();
		c.color_to_go = new Color[] { new Color (1, 1, 1, 0.1f), Color.white };
		return c;
	}

	public static void Postav()
	{
		Engine.Reset ();
		Assets.SimpleAndroidNotifications.NotificationManager.CancelAll ();
		GameEngine.OPTIONS_OPENED = false;
		GameEngine.vyska_itemov_shopu = 20;
		GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT = 0;
		Shop_HideShow.open = false;

		GameObject game = Vytvor ("GAME");
		game.AddComponent<SystemZaznamenaniaKliknutia2> ();
		game.AddComponent<ALL> ();
		game.AddComponent<WARP_MANAGER> ().current_warp = "nebula";
		game.AddComponent<NOTIFICATION_MANAGER> ();
		Vytvor ("Main Camera", null, 0, 0, -1000).AddComponent<Camera> ();

		// The star map: a background to tap and drag, the map with a route, and what it moves.
		GameObject bg = Vytvor ("NEBULA_BG");
		bg.AddComponent<SphereCollider> ().radius = 4;
		bg.AddComponent<scale_by_state> ().list_of_scales = new float[] { 1, 1.2f, 1.5f };
		GameObject main = Vytvor ("MAP_NEBULA_MAIN");
		GameObject map = Vytvor ("NEBULA_MAP", main, 0, 0, -117);
		map.AddComponent<goTo2> ().list_of_pos = new Vector3[] { new Vector3 (0, 0, -117) };
		map.AddComponent<Nebula_MANAGER> ();
		GameObject way = Vytvor ("way_1_2", map, 6, 3);
		Farba (way);
		way.AddComponent<SphereCollider> ().radius = 0.3f;
		Farba (Vytvor ("path", way));
		Farba (Vytvor ("sipka", way));
		Farba (Vytvor ("home_flare_bg", map));
		Vytvor ("SELECTED_circle", map);
		Vytvor ("nebula_info");
		Vytvor ("nebula_info_clear_way");
		GameObject crafted = Vytvor ("CRAFTED_ELEMENTS");
		goTo2 g2 = crafted.AddComponent<goTo2> ();
		g2.list_of_pos = new Vector3[] { new Vector3 (0, -3, 0), Vector3.zero };
		g2.state = 1;
		for (int i = 0; i < 2; i++) {
			GameObject ps = Vytvor ("nebula_ps_" + i, map);
			ps.tag = "nebula_ps";
			ps.AddComponent<ParticleSystem> ();
		}

		// The shop list and its edge glows.
		foreach (string name in new string[] { "shop_zarazka_dolna", "shop_zarazka_horna" }) {
			GameObject ziara = Vytvor (name);
			ziara.AddComponent<SpriteRenderer> ().color = ALL.COLOR_WHITE_EMPTY;
			ziara.AddComponent<fade_in_out_by_state> ();
		}
		Vytvor ("shop_items", null, 0, -8.22f).AddComponent<Posuvnik> ();

		// Effects: a spark that stops itself and is cleaned up, and the pulses.
		GameObject spark = Vytvor ("spark");
		spark.AddComponent<ParticleSystem> ();
		spark.AddComponent<PS_OPTIMIZATOR> ();
		spark.AddComponent<PS_self_disable_emission> ();
		spark.AddComponent<ParticleSystemAutoDestroy> ();
		GameObject pulz = Vytvor ("pulz");
		pulz.AddComponent<Pulzovanie> ();
		pulz.AddComponent<OPTI_perf_nerf_sprite_FX> ();
		Vytvor ("pulz2").AddComponent<Pulzovanie2> ();
		Pulzovanie3 p3 = Vytvor ("pulz3").AddComponent<Pulzovanie3> ();
		p3.list_of_scales = new float[] { 1, 1.3f };
		p3.auto_increase = true;
		p3.every_secound_count_reduce_timer_x_times = 4;
		Vytvor ("hand").AddComponent<Pulzovanie_hand_help> ();
	}

	public static void Hraj(float sekundy)
	{
		for (float t = 0; t < sekundy; t += 1 / 60f) {
			Engine.Frame (1 / 60f);
		}
	}

	/// <summary>
	/// Puts the pointer at x, y on screen, held or not, and plays one frame.
	/// </summary>
	public static void Mys(float x, float y, bool drzane)
	{
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.mouseButtonHeld = drzane;
		Engine.Frame (1 / 60f);
	}
}
