/*
 * Checks what a car blast does to the player's health, using host lines. Each test gets to the
 * play area with the next item selected, then fires twice at a car from an empty spot placed three
 * units beside it. It then reads the health text, the slider, the warning animations and the
 * Wasted screen. Die chains two such blasts and closes the first health offer between them, so the
 * Wasted tests start from zero health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 13: health taken by a car blast, the low-health warnings and offer, regeneration, Wasted and restart.</summary>
public class Health_Tests : Play_Test
{
	public Health_Tests()
	{
		// This runs after Play_Test's constructor has cleared PlayerPrefs and started the host, so
		// the clearing does not wipe this key.
		PlayerPrefs.SetInt("Gun6", -1);
	}

	void Blast_Beside(string car)
	{
		// The new empty object sits three units along z from the car and gives "go" a named spot.
		// Each car gets its own spot because the car's name is added to the prefix.
		new GameObject("Beside_" + car).transform.position = Find(car).transform.position + new Vector3(0, 0, 3);
		Do("go Beside_" + car, "aim " + car, "press Fire1", "wait 0.5", "press Fire1", "wait 0.1");
	}

	void Play_With_Sniper()
	{
		To_PlayArea();
		Do("press Next Item", "wait 1");
	}

	[Fact]
	public void A_car_blast_beside_the_player_takes_70_health_and_offers_a_video()
	{
		Play_With_Sniper();
		Blast_Beside("Sedan");
		Assert.Equal("10", Text_Of("Health_Txt"));
		// With a precision of 1, the slider value is compared to one decimal place.
		Assert.Equal(10, Find("Health").GetComponent<Slider>().value, 1);
		Assert.True(Find("Health_Warn").GetComponent<Animation>().IsPlaying("LowHealth"));
		Assert.True(Shown("Health_Gain"));
		// The game's time stays stopped while the video offer is open.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Bought_regeneration_brings_health_back_and_ends_the_blinking_above_40()
	{
		Do("tap Upgrades");
		for (int i = 0; i < 5; i++) {
			// These are five regeneration purchases, made from the main menu before play starts.
			Do("tap Health_Regen_Up");
		}
		Do("tap Upgrades_Back");
		Play_With_Sniper();
		Blast_Beside("Sedan");
		Slider bar = Find("Health").GetComponent<Slider>();
		float left = bar.value;
		Assert.True(left < 40 && Find("Health_Blink").GetComponent<Animator>().enabled);
		Do("wait 3");
		// Health should rise by 15 over the 3 seconds, about 5 a second, compared after rounding
		// to whole units.
		Assert.Equal(left + 15, bar.value, 0);
		Assert.False(Find("Health_Blink").GetComponent<Animator>().enabled);
	}

	void Die()
	{
		Play_With_Sniper();
		Blast_Beside("Sedan");
		// The first blast's offer is closed so that play goes on and the second blast can land.
		Do("tap Health_Close");
		Blast_Beside("Limo");
		Do("wait 0.8");
	}

	[Fact]
	public void Health_at_zero_shows_Wasted_and_Restart_brings_full_health_back()
	{
		Die();
		// Wasted must still be hidden 0.8 s after the second blast and shown 0.3 s later.
		Assert.False(Shown("Wasted"));
		Do("wait 0.3");
		Assert.True(Shown("Wasted"));
		Assert.Equal(0, Time.timeScale);
		Do("tap Wasted_Restart");
		// Restart goes through the Loading scene, and false leaves out the Skip tap.
		To_PlayArea(false);
		Assert.Equal("80", Text_Of("Health_Txt"));
	}

	[Fact]
	public void A_second_death_after_Restart_shows_Wasted_again()
	{
		Die();
		Do("wait 0.3", "tap Wasted_Restart");
		Die();
		Do("wait 0.3");
		Assert.True(Shown("Wasted"));
	}

	[Fact]
	public void Wasted_restarts_the_game_by_itself_half_a_second_after_it_shows()
	{
		Die();
		Do("wait 0.3");
		Assert.True(Shown("Wasted"));
		// Together with the earlier 0.3 s, this puts the check past the half second after Wasted
		// appears.
		Do("wait 0.6");
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
	}
}
