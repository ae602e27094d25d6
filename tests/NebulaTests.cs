using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class NebulaTests
{
	static GameObject Map => GameObject.Find ("NEBULA_MAP");
	static Vector3 Ciel => Map.GetComponent<goTo2> ().list_of_pos [0];
	static scale_by_state Bg => GameObject.Find ("NEBULA_BG").GetComponent<scale_by_state> ();

	// A short tap at world x, y: the camera shows 48 px a unit around (400, 240).
	static void Tap (float x, float y)
	{
		Scena.Mys (400 + 48 * x, 240 + 48 * y, true);
		Scena.Mys (400 + 48 * x, 240 + 48 * y, false);
	}

	[Fact]
	public void TapOnBackgroundCentresTheMap ()
	{
		Scena.Postav ();
		GameObject.Find ("MAP_NEBULA_MAIN").transform.position = new Vector3 (1, 0, 0);
		ParticleSystem ps = GameObject.FindGameObjectsWithTag ("nebula_ps") [0].GetComponent<ParticleSystem> ();
		ps.enableEmission = false;
		Tap (1.5f, 1);
		Assert.Equal (-1, Ciel.x, 3);
		Assert.Equal (-0.4f, Ciel.y, 3);
		Assert.Equal (-117, Ciel.z, 3);
		Assert.Equal (1000, GameObject.Find ("SELECTED_circle").transform.position.x);
		Assert.Equal (2, Bg.state);
		Assert.True (ps.enableEmission);
		Scena.Hraj (4);
		Assert.Equal (-1, Map.transform.position.x, 2);
		Assert.Equal (1.5f, Bg.transform.localScale.x, 2);
	}

	[Fact]
	public void TapDoesNothingWithOptionsOpenOffTheBackgroundOrTwice ()
	{
		Scena.Postav ();
		GameEngine.OPTIONS_OPENED = true;
		Tap (1.5f, 1);
		GameEngine.OPTIONS_OPENED = false;
		Tap (7, -4);
		Assert.Equal (0, Ciel.x);
		Assert.Equal (0, Bg.state);
		Tap (1.5f, 1);
		ParticleSystem ps = GameObject.FindGameObjectsWithTag ("nebula_ps") [0].GetComponent<ParticleSystem> ();
		ps.enableEmission = false;
		Tap (0, 1);
		Assert.False (ps.enableEmission);
	}

	[Fact]
	public void ClickAtFollowsAMovingTargetUntilALaterClick ()
	{
		Scena.Postav ();
		Nebula_MANAGER m = Map.GetComponent<Nebula_MANAGER> ();
		Transform t = Scena.Vytvor ("ship", null, 1.5f).transform;
		m.click_at (0, 0, t);
		Scena.Hraj (0.5f);
		Assert.Equal (-2, Ciel.x, 3);
		t.position = new Vector3 (3, 0, 0);
		Scena.Hraj (0.6f);
		Assert.Equal (-4, Ciel.x, 3);
		m.click_at (0.75f, 0);
		Scena.Hraj (1);
		Assert.Equal (-1, Ciel.x, 3);
	}

	[Fact]
	public void DragOnBackgroundPansTheMapAndDropsTheFollow ()
	{
		Scena.Postav ();
		Scena.Mys (448, 240, true);
		Assert.Equal (1000, GameObject.Find ("nebula_info").transform.position.x);
		Assert.Equal (1000, GameObject.Find ("nebula_info_clear_way").transform.position.x);
		Assert.Equal (0, GameObject.Find ("CRAFTED_ELEMENTS").GetComponent<goTo2> ().state);
		Map.GetComponent<Nebula_MANAGER> ().click_at (0, 0, Scena.Vytvor ("ship", null, 3).transform);
		// The reference (1, 0) moves a tenth toward the pointer at (2, 0), and the map half the gap.
		Scena.Mys (496, 240, true);
		Assert.Equal (-0.45f, Ciel.x, 3);
		Scena.Mys (496, 240, false);
		Scena.Mys (544, 240, false);
		Scena.Hraj (2);
		Assert.Equal (-0.45f, Ciel.x, 3);
	}

	[Fact]
	public void NoDragInAnotherWarpOrWhileAWarpIsUnderWay ()
	{
		Scena.Postav ();
		ALL.WARP_MANAGER_LINK.current_warp = "shop";
		for (int i = 0; i < 2; i++) {
			Scena.Mys (448, 240, true);
			Scena.Mys (496, 240, true);
			Scena.Mys (496, 240, false);
			ALL.WARP_MANAGER_LINK.current_warp = "nebula";
			ALL.WARP_MANAGER_LINK.state = 1;
		}
		Assert.Equal (0, Ciel.x);
		Assert.Equal (0, GameObject.Find ("nebula_info").transform.position.x);
	}

	[Fact]
	public void RoutesLightFromTheSaveAndDim ()
	{
		Scena.Postav ();
		Nebula_MANAGER m = Map.GetComponent<Nebula_MANAGER> ();
		GameObject way = GameObject.Find ("way_1_2");
		Transform sipka = way.transform.Find ("sipka");
		m.zapni_odhalene_cesty ();
		Assert.True (way.GetComponent<SphereCollider> ().enabled);
		Assert.Equal (1, GameObject.Find ("home_flare_bg").GetComponent<color_by_state> ().state);
		Assert.Equal (0, sipka.GetComponent<color_by_state> ().state);
		Scena.Hraj (3);
		Assert.Equal (0.75f, way.GetComponent<SpriteRenderer> ().color.a, 2);
		Assert.Equal (0.75f, way.transform.Find ("path").GetComponent<SpriteRenderer> ().color.a, 2);
		PlayerPrefs.SetString ("nebula_way_unlocked_2", "1");
		m.zapni_odhalene_cesty ();
		Assert.Equal (1, sipka.GetComponent<color_by_state> ().state);
		Scena.Hraj (3);
		Assert.Equal (1 / 6f, way.GetComponent<SpriteRenderer> ().color.a, 2);
		PlayerPrefs.SetString ("nebula_way_unlocked_1", "1");
		m.zapni_odhalene_cesty ();
		Assert.False (way.GetComponent<SphereCollider> ().enabled);
		m.vypni_vsetky_cesty ();
		Assert.Equal (0, GameObject.Find ("home_flare_bg").GetComponent<color_by_state> ().state);
		Scena.Hraj (1);
		Assert.Equal (0.1f, way.GetComponent<SpriteRenderer> ().color.a, 2);
		Assert.Equal (0.1f, sipka.GetComponent<SpriteRenderer> ().color.a, 2);
	}
}
