/*
 * The constructor spawns one citizen from Ped_Spawner3, and xUnit runs it anew for every test. The
 * tests then check health and knock-downs from punches and power kicks, and how far a kicked car
 * moves.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 11: punches, the power punch and the power kick on citizens and cars.</summary>
public class Fight_Tests : Play_Test
{
	Fist_To_Citizen Man;

	public Fight_Tests()
	{
		To_PlayArea();
		Do("go Ped_Spawner3", "wait 0.5");
		Man = Object.FindObjectOfType<Fist_To_Citizen>();
	}

	[Fact]
	public void Two_punches_hurt_a_citizen_and_the_third_power_punch_knocks_it_down()
	{
		GameObject spot = new GameObject("Spot");
		// Health goes to 65, then 30, and stays 30 on the third swing, which knocks the citizen
		// down instead of taking more.
		int[] left = { 65, 30, 30 };
		for (int i = 0; i < 3; i++) {
			// The citizen may walk between swings, so the spot is moved back beside it each time.
			spot.transform.position = Man.transform.position - new Vector3(0.3f, 0, 0.6f);
			Do("go Spot", "press Fire1", "wait 0.5");
			Assert.Equal(left[i], Man.Citizen_Hlth);
			Assert.Equal(i == 2, Man.Kill);
		}
		Assert.True(Man.transform.position.y > 2);
	}

	[Fact]
	public void A_power_kick_knocks_down_a_citizen_and_pushes_a_car()
	{
		Do("go " + Man.name, "press PowerKick", "wait 1");
		Assert.True(Man.Kill);
		Vector3 car = Find("Sedan").transform.position;
		Do("go Sedan", "press PowerKick", "wait 1");
		Vector3 moved = Find("Sedan").transform.position - car;
		Assert.True(new Vector2(moved.x, moved.z).magnitude > 2);
	}

	[Fact]
	public void A_power_kick_throws_both_citizens_that_it_hits_together()
	{
		Do("go Ped_Spawner2", "wait 0.5");
		Fist_To_Citizen other = System.Array.Find(Object.FindObjectsOfType<Fist_To_Citizen>(), f => f != Man);
		Do("go " + Man.name);
		Vector3 kick = Find("Kick_Sphere").transform.position;
		// The second citizen is put at the kick sphere's x and z, at the first one's height, so
		// one kick hits both.
		other.transform.position = new Vector3(kick.x, Man.transform.position.y, kick.z);
		Do("press PowerKick", "wait 1");
		// The citizen's throw lifts each far higher than the push that every body in the sphere gets.
		Assert.True(Man.transform.position.y > 10 && other.transform.position.y > 10);
	}
}
