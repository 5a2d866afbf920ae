/*
 * Checks taking over a car by its tag: the driven car is tagged Player while the walking player is
 * hidden. After gun damage it follows the smoke, the repair offer, the crash blast and the scene
 * change that comes after it.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 16: take a traffic car, leave it, take it again; damage, smoke, the blast and the restart.</summary>
public class Cars_Tests : Play_Test
{
	[Fact]
	public void A_traffic_car_is_taken_left_and_taken_again()
	{
		To_PlayArea();
		Do("go Sedan", "press GetCar");
		GameObject car = Find("Sedan");
		Assert.Equal("Player", car.tag);
		Assert.False(Shown("Player"));
		Assert.True(Shown("Leave_Car"));
		Do("tap Leave_Car", "wait 0.1");
		Assert.True(Shown("Player"));
		Assert.NotEqual("Player", car.tag);
		Do("press GetCar");
		Assert.Equal("Player", car.tag);
		Assert.False(Shown("Player"));
	}

	[Fact]
	public void A_damaged_car_smokes_and_its_blast_restarts_the_play_area()
	{
		PlayerPrefs.SetInt("Gun1", -1);
		PlayerPrefs.SetInt("WeaponPower", 39);
		To_PlayArea();
		Do("press Next Item", "wait 0.6", "aim Sedan", "press Fire1", "press Fire1", "go Sedan", "press GetCar", "wait 0.1");
		GameObject car = Find("Sedan");
		Assert.True(car.transform.Find("Smoke").gameObject.activeSelf);
		Assert.True(Shown("CarHealth_Gain"));
		Do("tap CarHealth_Close", "go Street_Light1");
		Assert.False(car.activeSelf);
		Assert.NotNull(Find("Car_Blast(Clone)"));
		Do("wait 3");
		// The restart goes through the scene named Loading, reached within three seconds of the
		// blast.
		Assert.Equal("Loading", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}
