/*
 * Destroys traffic and police cars with gun 6 and reads the wanted level from the fill amounts of
 * five star images. Alongside it checks the crime count, the traffic and police car that appear,
 * and the chase.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 17: destroyed cars raise the wanted stars, police cars come and chase, the first crime ends at once.</summary>
public class Crime_Tests : Play_Test
{
	/// <summary>
	/// Fill amounts of Star_1 to Star_5 in order; in these tests each is 0, 0.5 or 1.
	/// </summary>
	static float[] Stars()
	{
		return Enumerable.Range(1, 5).Select(i => Find("Star_" + i).GetComponent<Image>().fillAmount).ToArray();
	}

	void Shoot(string name)
	{
		// Two shots, then half a second: in these tests that destroys the car aimed at.
		Do("aim " + name, "press Fire1", "press Fire1", "wait 0.5");
	}

	[Fact]
	public void Destroyed_cars_raise_the_stars_and_bring_a_police_car_that_chases()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		To_PlayArea();
		Do("press Next Item", "wait 0.6");
		Shoot("Ambulance");
		Assert.False(Shown("Ambulance"));
		Assert.Equal(new[] { 0.5f, 0, 0, 0, 0 }, Stars());
		Assert.True(Shown("Traffic_High"));
		Assert.False(Active_Gun.Crime_Running);
		Assert.Null(Find("Police_Car"));
		Shoot("Bus");
		Assert.Equal(new[] { 1, 0.5f, 0, 0, 0 }, Stars());
		Assert.False(Shown("Traffic_High"));
		Vector3 player = Find("Player").transform.position;
		float far = Vector3.Distance(Find("Police_Car").transform.position, player);
		Do("wait 3");
		Assert.True(Vector3.Distance(Find("Police_Car").transform.position, player) < far - 20);
	}

	[Fact]
	public void Each_crime_adds_half_a_star_up_to_four_and_a_half()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		To_PlayArea();
		Do("press Next Item", "wait 0.6");
		Shoot("Ambulance");
		Shoot("Bus");
		float[][] stars = {
			new[] { 1, 1, 0.5f, 0, 0 }, new[] { 1, 1, 1, 0.5f, 0 }, new[] { 1, 1, 1, 1, 0.5f }, new[] { 1, 1, 1, 1, 0.5f } };
		for (int i = 0; i < 4; i++) {
			Shoot("Police_Car");
			// Crime_Rate n shows n − 0.5 stars. Rates 3, 4 and 5 give 2.5, 3.5 and 4.5, and rate 6
			// stays at 4.5, so the fifth star never fills.
			Assert.Equal(i + 3, Active_Gun.Crime_Rate);
			Assert.Equal(stars[i], Stars());
		}
	}
}
