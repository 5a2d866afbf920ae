/*
 * Covers the city's background life through scripted walks and waits: the pedestrian cap, street
 * lights knocked by a driven car, money left by a blast, timed removal of blast effects, fountain
 * emission, and canvas scaling and sort order.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 24: pedestrians up to the cap, street lights, money pickups, effects that go, particles by frame rate, scaled and ordered canvases.</summary>
public class City_Life_Tests : Play_Test
{
	[Fact]
	public void Pedestrians_walk_their_paths_up_to_four_at_once()
	{
		To_PlayArea();
		// Six spawners are visited, yet only four citizens must exist afterwards.
		for (int i = 1; i <= 6; i++) {
			Do("go Ped_Spawner" + i);
		}
		Fist_To_Citizen[] men = Object.FindObjectsOfType<Fist_To_Citizen>();
		Assert.Equal(4, men.Length);
		Vector3 at = men[0].transform.position;
		Do("wait 2");
		Assert.True(Vector3.Distance(at, men[0].transform.position) > 2);
	}

	[Fact]
	public void A_driven_car_shows_its_siren_and_knocks_a_street_light_that_stands_again_after_ten_seconds()
	{
		To_PlayArea();
		Do("go Sedan", "press GetCar");
		Assert.True(Find("Sedan").transform.Find("Siren").GetComponent<MeshRenderer>().enabled);
		Transform pole = Find("Street_Light1").transform.Find("Pole");
		Do("go Street_Light1");
		Assert.False(pole.GetComponent<Rigidbody>().isKinematic);
		// A knocked pole stops being kinematic and is lifted off its rest point. Ten seconds later
		// it is kinematic again at local zero.
		Assert.True(pole.localPosition.y > 0.1f);
		Do("wait 10");
		Assert.True(pole.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(Vector3.zero, pole.localPosition);
	}

	[Fact]
	public void A_blast_leaves_money_to_pick_up_and_its_effects_go_while_fountains_grow()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		To_PlayArea();
		Do("press Next Item", "wait 0.6", "aim Sedan", "press Fire1", "press Fire1", "go Money_Pickup", "wait 1");
		// The pickup is worth between 100 and 199 on top of the opening 50000.
		Assert.InRange(Money, 50100, 50199);
		Assert.Null(Find("Money_Pickup"));
		Assert.NotNull(Find("Fire"));
		Assert.NotNull(Find("Debris"));
		Do("wait 2.3");
		Assert.Null(Find("Fire"));
		Assert.Null(Find("Debris"));
		Assert.NotNull(Find("Car_Blast(Clone)"));
		ParticleSystem fountain = Find("Fountain1").GetComponent<ParticleSystem>();
		float rate = fountain.emissionRate;
		Do("wait 3");
		Assert.Null(Find("Car_Blast(Clone)"));
		// Precision 0 compares the rates rounded to whole numbers, so the fountain must gain 30
		// over the three seconds.
		Assert.Equal(rate + 30, fountain.emissionRate, 0);
	}

	[Fact]
	public void Buttons_scale_to_the_screen_and_a_popup_puts_the_menu_behind_it()
	{
		Find("Menu_Canvas").GetComponent<RectTransform>().sizeDelta = new Vector2(2064, 900);
		Do("wait 0.1");
		Assert.Equal(new Vector2(330, 135), Find("Play").GetComponent<RectTransform>().sizeDelta);
		Canvas menu = Find("Menu_Canvas").GetComponent<Canvas>();
		Do("tap Exit");
		Assert.Equal(0, menu.sortingOrder);
		Do("tap Exit_No");
		Assert.Equal(2, menu.sortingOrder);
	}
}
