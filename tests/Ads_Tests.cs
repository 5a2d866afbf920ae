/*
 * Each test reaches the play area through the Play_Test helpers and drives it with scripted taps,
 * presses and waits. It then reads the reward back from the HUD and the game's state: money, the
 * stamina and health sliders, the car's health and smoke, and the mission timer. PlayerPrefs
 * written before To_PlayArea set up owned guns, weapon power or mission state. A paused game shows
 * as Time.timeScale 0.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 20: each reward video grants what its open offer asks; interstitials on pause.</summary>
public class Ads_Tests : Play_Test
{
	[Fact]
	public void A_money_video_adds_1000_and_the_pause_shows_an_interstitial()
	{
		To_PlayArea();
		StringWriter console = new StringWriter();
		TextWriter old = Console.Out;
		// Console output is captured so the ad log line can be checked. The finally restores the
		// real writer even if a step throws, so later tests don't write into this StringWriter.
		Console.SetOut(console);
		try {
			Do("tap Free_Money", "tap Money_Watch", "wait 1", "tap Pause");
		} finally {
			Console.SetOut(old);
		}
		// 51000 is the 50000 the play area opens with (as Gun_Shop_Tests also expects) plus the
		// video's 1000. Checking the Money label as well makes sure the HUD was refreshed, not
		// only the stored total.
		Assert.Equal(51000, Money);
		Assert.Equal("51000", Text_Of("Money"));
		Assert.False(Shown("Money_Gainer"));
		Assert.Contains("[Ads] interstitial shown", console.ToString());
	}

	[Fact]
	public void The_stamina_offer_comes_when_stamina_runs_low_and_its_video_fills_it()
	{
		To_PlayArea();
		// At most 80 rounds of half a second each spend stamina until the offer appears, jumping
		// when the Jump button is shown and throwing the rope otherwise. The asserts below fail if
		// the offer never comes.
		for (int i = 0; i < 80 && !Shown("Stamina_Gain"); i++) {
			Do(Shown("Jump") ? "press Jump" : "press ThrowRope", "wait 0.5");
		}
		Assert.True(Find("Stamina").GetComponent<Slider>().value <= 5);
		// A timeScale of 0 shows the offer has paused the game; the video must put it back to 1.
		Assert.Equal(0, Time.timeScale);
		Do("tap Stamina_Watch");
		Assert.InRange(Find("Stamina").GetComponent<Slider>().value, 99, 100);
		Assert.False(Shown("Stamina_Gain"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void The_health_offer_comes_after_a_blast_and_its_video_brings_the_health_back()
	{
		// -1 marks a gun as owned, the same value the shop test reads back for a gun given by
		// video.
		PlayerPrefs.SetInt("Gun6", -1);
		To_PlayArea();
		// A marker 3 units along z from the sedan, where the player stands when the car blows up,
		// so the blast leaves 10 health.
		new GameObject("Beside_Sedan").transform.position = Find("Sedan").transform.position + new Vector3(0, 0, 3);
		Do("press Next Item", "wait 0.6", "go Beside_Sedan", "aim Sedan", "press Fire1", "press Fire1", "wait 0.1");
		Assert.Equal("10", Text_Of("Health_Txt"));
		Assert.True(Shown("Health_Gain"));
		Do("tap Health_Watch");
		Assert.Equal(80, Find("Health").GetComponent<Slider>().value);
		Assert.False(Shown("Health_Gain"));
	}

	[Fact]
	public void The_repair_video_mends_the_damaged_car()
	{
		// Two shots at WeaponPower 30 leave the sedan damaged but still there, so the player can
		// get in and tap the repair offer.
		PlayerPrefs.SetInt("Gun1", -1);
		PlayerPrefs.SetInt("WeaponPower", 30);
		To_PlayArea();
		Do("press Next Item", "wait 0.6", "aim Sedan", "press Fire1", "press Fire1", "go Sedan", "press GetCar", "wait 0.1", "tap CarHealth_Watch");
		GameObject car = Find("Sedan");
		Assert.Equal(100, car.GetComponent<Car_Health>().Car_Hlth);
		Assert.False(car.transform.Find("Smoke").gameObject.activeSelf);
		Assert.False(GoogleMobileAdsDemoScript.CarRepaired);
	}

	[Fact]
	public void The_time_offer_comes_at_twenty_seconds_left_and_its_video_adds_a_minute()
	{
		// As in the terrorist test of Guns_Tests, these prefs let going to M4 and tapping Continue
		// twice start that timed mission.
		PlayerPrefs.SetInt("DummyMission", -1);
		PlayerPrefs.SetInt("M4", 1);
		To_PlayArea();
		Do("go M4", "wait 6", "tap Continue", "wait 6", "tap Continue");
		// Setting the time to 21 and waiting 1.5 s takes it under the twenty-second mark, which
		// raises the offer.
		Mission_Stuff.Instance.time = 21;
		Do("wait 1.5");
		Assert.True(Shown("Time_Gain"));
		Do("tap Time_Watch", "wait 0.1");
		// About 19.4 s left plus the added minute is 79.4 s, shown as minutes and whole seconds: 1
		// : 19.
		Assert.Equal("1 : 19", Text_Of("Timer"));
	}
}
