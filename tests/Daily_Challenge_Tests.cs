/*
 * Plants today's draw and done marks in PlayerPrefs, then plays challenges and taps the daily
 * panel. TodaysChlnge_F0..3 hold the challenge ids of the four slots, and "n_F_M" is -1 once
 * challenge n is done. The panel's Task, Collect and Collected names count slots from 1.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

/// <summary>Job 19: today's four challenges, a check that completes one, collecting it; the draw of a new day.</summary>
public class Daily_Challenge_Tests : Play_Test
{
	/// <summary>Today's four challenges already drawn, as on a second launch of the day.</summary>
	static void Today(params int[] today)
	{
		// Writing today's date in yyyy/MM/dd makes the game find today's draw and keep the given
		// ids instead of drawing new ones.
		PlayerPrefs.SetString("Chlng_Date", DateTime.Today.ToString("yyyy/MM/dd"));
		for (int i = 0; i < 4; i++) {
			PlayerPrefs.SetInt("TodaysChlnge_F" + i, today[i]);
		}
	}

	[Fact]
	public void Two_destroyed_ambulances_complete_the_challenge_and_collecting_pays_500()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		Today(3, 7, 8, 9);
		// The count is static and survives earlier tests, so it is zeroed before the two kills.
		Task_List.AmbulanceCnt = 0;
		To_PlayArea();
		Do("press Next Item", "wait 0.6", "aim Ambulance", "press Fire1", "press Fire1", "wait 0.5", "aim Ambulance_2", "press Fire1", "press Fire1");
		Assert.Equal(-1, PlayerPrefs.GetInt("3_F_M"));
		// Slot 2 holds challenge 7, which is not done, so its Collect pays nothing and stays
		// shown. Slot 1's Collect then pays 500 on top of 50000.
		Do("tap Daily_Btn", "tap Collect_2");
		Assert.Equal("Destroy 2 Ambulances", Text_Of("Task_1"));
		Assert.Equal("Destroy 3 Buses", Text_Of("Task_2"));
		Assert.True(Shown("Collect_2"));
		Do("tap Collect_1", "wait 1");
		Assert.Equal(50500, Money);
		Assert.True(Shown("Collected_1"));
		Assert.False(Shown("Collect_1"));
	}

	[Fact]
	public void Five_citizens_each_knocked_down_by_the_fists_third_swing_complete_challenge_0()
	{
		Today(0, 7, 8, 9);
		Fist_To_Citizen.FistCnt = 0;
		To_PlayArea();
		GameObject spot = new GameObject("Spot");
		for (int k = 1; k <= 5; k++) {
			Do("go Ped_Spawner" + k, "wait 0.5");
			Fist_To_Citizen man = Object.FindObjectsOfType<Fist_To_Citizen>().First(c => !c.Kill);
			for (int i = 0; i < 3; i++) {
				// The citizen moves, so before each swing the spot is placed 0.3 along −x and 0.6
				// along −z from it.
				spot.transform.position = man.transform.position - new Vector3(0.3f, 0, 0.6f);
				Do("go Spot", "press Fire1", "wait 0.5");
			}
			Assert.True(man.Kill);
			Assert.Equal(k == 5 ? -1 : 0, PlayerPrefs.GetInt("0_F_M"));
		}
		// Challenge 0 sits in slot index 0, so its mark is Anim_1; slot 2's mark stays 0.
		Assert.Equal(-1, PlayerPrefs.GetInt("Anim_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Anim_2"));
	}

	[Fact]
	public void On_a_new_day_a_slots_Collect_pays_only_once_its_own_challenge_of_today_is_done()
	{
		// An old date forces a new draw at play-area start, so the planted slot, done mark and
		// Anim_3 belong to a past day.
		PlayerPrefs.SetString("Chlng_Date", "2000/01/01");
		PlayerPrefs.SetInt("TodaysChlnge_F2", 3);
		PlayerPrefs.SetInt("3_F_M", -1);
		PlayerPrefs.SetInt("Anim_3", -1);
		To_PlayArea();
		int today = PlayerPrefs.GetInt("TodaysChlnge_F2");
		Do("tap Daily_Btn", "tap Collect_3");
		Assert.Equal(50000, Money);
		Assert.True(Shown("Collect_3"));
		PlayerPrefs.SetInt(today + "_F_M", -1);
		Do("tap Collect_3");
		Assert.Equal(50500, Money);
		Assert.True(Shown("Collected_3"));
	}

	[Fact]
	public void A_new_day_draws_only_challenges_not_done_yet()
	{
		// With challenges 0 to 6 done, only 7, 8 and 9 can be drawn: three slots fill and Task_4
		// stays empty.
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.SetInt(i + "_F_M", -1);
		}
		PlayerPrefs.SetString("Chlng_Date", "2000/01/01");
		To_PlayArea();
		Assert.Equal(new[] { 7, 8, 9 }, Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetInt("TodaysChlnge_F" + i)).OrderBy(n => n));
		Assert.Equal(new[] { 0, 0, 0 }, new[] { PlayerPrefs.GetInt("7_F_M"), PlayerPrefs.GetInt("8_F_M"), PlayerPrefs.GetInt("9_F_M") });
		Assert.Equal(-1, PlayerPrefs.GetInt("6_F_M"));
		Do("tap Daily_Btn");
		Assert.Equal("", Text_Of("Task_4"));
		Assert.True(Task_List.Instance.active_7 && Task_List.Instance.active_8 && !Task_List.Instance.active_0);
	}
}
