/*
 * Throws the rope at a target in sight and measures what moved. A car must end at least 3 units
 * closer to the player. A citizen spawned at Ped_Spawner3 must be marked Kill and lifted. A car
 * the sight passed over on the way to a citizen must stay where it was.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 9: the rope pulls a car or a citizen in sight toward the player.</summary>
public class Rope_Pull_Tests : Play_Test
{
	[Fact]
	public void A_car_in_sight_is_pulled_toward_the_player()
	{
		To_PlayArea();
		Transform car = Find("Sedan").transform, player = Find("Player").transform;
		float before = Vector3.Distance(car.position, player.position);
		Do("aim Sedan", "press ThrowRope", "wait 1");
		Assert.True(Vector3.Distance(car.position, player.position) < before - 3);
	}

	[Fact]
	public void A_citizen_in_sight_is_pulled_down_and_thrown()
	{
		To_PlayArea();
		Do("go Ped_Spawner3", "wait 0.5");
		// This takes the citizen found by type, the one spawned by the Ped_Spawner3 visit.
		Fist_To_Citizen man = Object.FindObjectOfType<Fist_To_Citizen>();
		Vector3 was = man.transform.position;
		// A spot 12 units back along z lets the player aim at the citizen from a distance.
		new GameObject("Back").transform.position = was + new Vector3(0, 0, -12);
		Do("go Back", "aim " + man.name, "press ThrowRope", "wait 1");
		Assert.True(man.Kill);
		// Kill is set, and a height above y 2 shows the citizen was thrown.
		Assert.True(man.transform.position.y > 2);
	}

	[Fact]
	public void A_car_the_sight_passed_on_the_way_to_a_citizen_is_not_pulled_too()
	{
		To_PlayArea();
		Do("go Ped_Spawner3", "wait 0.5");
		Fist_To_Citizen man = Object.FindObjectOfType<Fist_To_Citizen>();
		new GameObject("Back").transform.position = man.transform.position + new Vector3(0, 0, -12);
		Transform car = Find("Sedan").transform;
		Do("go Back", "aim Sedan");
		// The car's position is recorded after the sight has rested on it. It must move less than
		// 0.1 after the rope goes to the citizen.
		Vector3 was = car.position;
		Do("aim " + man.name, "press ThrowRope", "wait 1");
		Assert.True(man.Kill);
		Assert.True(Vector3.Distance(was, car.position) < 0.1f);
	}
}
