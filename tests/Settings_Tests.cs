/*
 * Checks that the camera's far plane, the ray range and the traffic set shown are chosen from the
 * machine's memory, unless a view distance was saved beforehand.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 21: the view distance and the traffic set follow the machine's memory unless a distance was chosen.</summary>
public class Settings_Tests : Play_Test
{
	[Fact]
	public void The_machines_memory_sets_the_view_distance_and_the_traffic()
	{
		To_PlayArea();
		// For example, 2048 MB gives set 1 and a distance of 80, 1500 MB gives set 0 and 40, and
		// 4096 MB gives set 2 and 120.
		int mem = SystemInfo.systemMemorySize, set = mem <= 1500 ? 0 : mem <= 2500 ? 1 : 2;
		Assert.Equal(40 * (set + 1), Camera.main.farClipPlane);
		Assert.Equal(40 * (set + 1), RayCast_Camera.MyRange);
		string[] traffic = { "Traffic_Low", "Traffic_Mid", "Traffic_High" };
		for (int i = 0; i < 3; i++) {
			// Exactly one traffic object must be shown, the one matching the set.
			Assert.Equal(i == set, Shown(traffic[i]));
		}
	}

	[Fact]
	public void A_chosen_view_distance_wins_over_the_memory_default()
	{
		// Both keys are seeded before play. The saved 60 must reach the camera and
		// Fall_Down.Actual_Far, and one traffic set must still be shown.
		PlayerPrefs.SetInt("ChangeFar", -1);
		PlayerPrefs.SetInt("FarValue", 60);
		To_PlayArea();
		Assert.Equal(60, Camera.main.farClipPlane);
		Assert.Equal(60, Fall_Down.Actual_Far);
		Assert.True(Shown("Traffic_High") || Shown("Traffic_Mid") || Shown("Traffic_Low"));
	}
}
