using UnityEngine;
using Xunit;

public class PosuvnikTests
{
	static Transform List => GameObject.Find ("shop_items").transform;
	static Posuvnik P => List.GetComponent<Posuvnik> ();

	[Fact]
	public void DragMovesTheOpenListAndItCoasts ()
	{
		Scena.Postav ();
		Shop_HideShow.open = true;
		Scena.Mys (50, 50, true);
		Scena.Mys (50, 80, true);
		Assert.Equal (-8.42f, List.localPosition.y, 4);
		Assert.Equal (1.5f, GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT);
		Scena.Mys (50, 80, false);
		Scena.Hraj (2);
		// 38 ticks of dobeh 5 * 0.9^n / 35 until dobeh is under 0.1.
		Assert.Equal (-9.68f, List.localPosition.y, 2);
	}

	[Fact]
	public void ClosedOrDisabledListIgnoresTheDragButCoastsAndClamps ()
	{
		Scena.Postav ();
		Scena.Mys (50, 50, true);
		Scena.Mys (50, 80, true);
		Assert.Equal (-8.22f, List.localPosition.y, 4);
		Scena.Mys (50, 80, false);
		Shop_HideShow.open = true;
		Scena.Mys (50, 50, true);
		Scena.Mys (50, 80, true);
		P.enabled = false;
		Scena.Mys (50, 200, true);
		Scena.Mys (50, 200, false);
		Scena.Hraj (2);
		Assert.Equal (-9.68f, List.localPosition.y, 2);
		List.localPosition = new Vector3 (0, -30, 0);
		Scena.Hraj (0.1f);
		Assert.Equal (P.max, List.localPosition.y);
	}

	[Fact]
	public void PastAnEndTheListStopsAndThatEndGlows ()
	{
		Scena.Postav ();
		Shop_HideShow.open = true;
		fade_in_out_by_state dolna = GameObject.Find ("shop_zarazka_dolna").GetComponent<fade_in_out_by_state> ();
		Scena.Mys (50, 80, true);
		Scena.Mys (50, 50, true);
		Assert.Equal (-8.22f, List.localPosition.y, 4);
		Assert.Equal (1, dolna.state);
		Scena.Mys (50, 50, false);
		Scena.Hraj (0.3f);
		Assert.True (dolna.GetComponent<SpriteRenderer> ().color.a > 0.8f);
		Scena.Hraj (0.2f);
		Assert.Equal (0, dolna.state);
		Scena.Hraj (1);
		Assert.True (dolna.GetComponent<SpriteRenderer> ().color.a < 0.01f);
		Scena.Mys (50, 50, true);
		Scena.Mys (50, 4000, true);
		Assert.Equal (1.62f - 20, List.localPosition.y, 4);
		Assert.Equal (0, dolna.state);
		Assert.Equal (1, GameObject.Find ("shop_zarazka_horna").GetComponent<fade_in_out_by_state> ().state);
	}

	[Fact]
	public void HeightsAndResetPutTheListAtItsMinEndWithNoJump ()
	{
		Scena.Postav ();
		Scena.Hraj (0.1f);
		Assert.Equal (1.62f - 20, P.max, 4);
		Assert.Equal (-8.22f, P.min);
		P.change_to_bazzar_posun_vysku ();
		Assert.Equal (-6.9f, P.min);
		Assert.Equal (-6.9f - 20 + 8.5f, P.max, 4);
		Shop_HideShow.open = true;
		Scena.Mys (50, 50, true);
		Shop_HideShow.open = false;
		Scena.Mys (50, 200, true);
		List.localPosition = new Vector3 (0, -15, 0);
		P.resetniPoziciuNadol ();
		Shop_HideShow.open = true;
		Scena.Mys (50, 200, true);
		Assert.Equal (-6.9f, List.localPosition.y, 4);
	}
}
