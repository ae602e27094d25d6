using System;
using UnityEngine;
using Xunit;

public class EfektyTests
{
	static void Tiky (int n, float dt = 0.02f)
	{
		for (int i = 0; i < n; i++) {
			Engine.Frame (dt);
		}
	}

	static ParticleSystem Castice (string name)
	{
		return Scena.Vytvor (name).AddComponent<ParticleSystem> ();
	}

	[Fact]
	public void LowFrameRateOverTenSecondsTurnsEmissionOff ()
	{
		Scena.Postav ();
		ParticleSystem ps = Castice ("fx");
		ps.gameObject.AddComponent<PS_OPTIMIZATOR> ();
		Scena.Vytvor ("bez_castic").AddComponent<PS_OPTIMIZATOR> ();
		Scena.Hraj (13);
		Assert.True (ps.enableEmission);
		Tiky (600, 1 / 30f);
		Assert.True (ALL.fps_current_10sec < 45);
		Assert.False (ps.enableEmission);
	}

	[Fact]
	public void EmissionStopsItselfAfterTheCountdown ()
	{
		Scena.Postav ();
		ParticleSystem ps = Castice ("fx");
		ps.gameObject.AddComponent<PS_self_disable_emission> ();
		ParticleSystem nikdy = Castice ("nikdy");
		nikdy.gameObject.AddComponent<PS_self_disable_emission> ().odpocet = 0;
		Tiky (99);
		Assert.True (ps.enableEmission);
		Tiky (1);
		Assert.False (ps.enableEmission);
		Tiky (100);
		Assert.True (nikdy.enableEmission);
	}

	[Fact]
	public void ObjectIsDestroyedOnceItsParticlesAreGone ()
	{
		Scena.Postav ();
		ParticleSystem ps = Castice ("fx");
		ps.gameObject.AddComponent<ParticleSystemAutoDestroy> ();
		Scena.Vytvor ("dieta", ps.gameObject);
		ParticleSystem vycistene = Castice ("vycistene");
		vycistene.gameObject.AddComponent<ParticleSystemAutoDestroy> ();
		Scena.Vytvor ("bez_castic").AddComponent<ParticleSystemAutoDestroy> ();
		Scena.Hraj (1);
		ps.enableEmission = false;
		vycistene.enableEmission = false;
		vycistene.Clear ();
		Scena.Hraj (0.5f);
		Assert.NotNull (GameObject.Find ("fx"));
		Assert.Null (GameObject.Find ("vycistene"));
		Scena.Hraj (0.6f);
		Assert.Null (GameObject.Find ("fx"));
		Assert.Null (GameObject.Find ("dieta"));
		Assert.NotNull (GameObject.Find ("bez_castic"));
	}

	[Fact]
	public void QueuedPulsesEndAtTheFirstScale ()
	{
		Scena.Postav ();
		Pulzovanie p = Scena.Vytvor ("p").AddComponent<Pulzovanie> ();
		p.transform.localScale = Vector3.one * 2;
		Tiky (1);
		p.start_pulz_todo ();
		p.start_pulz_todo ();
		Tiky (40);
		Assert.True (p.transform.localScale.x > 2.05f);
		Tiky (70);
		Assert.Equal (1, p.pulz_todo);
		Assert.Equal (2, p.transform.localScale.x);
		Tiky (200);
		Assert.Equal (0, p.pulz_todo);
		Assert.Equal (2, p.transform.localScale.x);
	}

	[Fact]
	public void IdlePulseEndsEachCycleWhereItBegan ()
	{
		Scena.Postav ();
		Transform t = Scena.Vytvor ("p").transform;
		t.gameObject.AddComponent<Pulzovanie2> ();
		Tiky (37);
		Assert.Equal (1.026f, t.localScale.x, 4);
		Assert.Equal (13, Math.Abs (t.eulerAngles.z), 4);
		Tiky (963);
		Assert.Equal (1, t.localScale.x, 4);
		Assert.Equal (0, t.eulerAngles.z, 4);
	}

	[Fact]
	public void ScaleByStateStepsWrapsAndAlternatesItsWaits ()
	{
		Scena.Postav ();
		Pulzovanie3 p = Scena.Vytvor ("p").AddComponent<scale_by_state> ();
		p.transform.localScale = Vector3.one * 2;
		p.list_of_scales = new float[] { 1, 2 };
		p.auto_increase = true;
		p.every_secound_count_reduce_timer_x_times = 4;
		Tiky (1);
		Assert.Equal (1, p.state);
		Tiky (24);
		Assert.Equal (1, p.state);
		Assert.True (p.transform.localScale.x > 2.5f);
		Tiky (1);
		Assert.Equal (0, p.state);
		Tiky (99);
		Assert.Equal (0, p.state);
		Assert.Equal (2, p.transform.localScale.x, 1);
		Tiky (1);
		Assert.Equal (1, p.state);
	}

	[Fact]
	public void HandHintShrinksTiltsAndComesBack ()
	{
		Scena.Postav ();
		Transform t = Scena.Vytvor ("hand").transform;
		t.gameObject.AddComponent<Pulzovanie_hand_help> ();
		Tiky (75, 1 / 60f);
		Assert.Equal (1 - 26 * 0.00015f, t.localScale.x, 5);
		Assert.Equal (5.2f, t.eulerAngles.z, 3);
		Tiky (26, 1 / 60f);
		Assert.Equal (1, t.localScale.x, 3);
		Assert.Equal (0, t.eulerAngles.z, 0);
	}
}
