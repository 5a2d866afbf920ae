using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 19: today's four challenges, a check that completes one, collecting it; the draw of a new day.</summary>
public class Daily_Challenge_Tests : Play_Test
{
	[Fact]
	public void Two_destroyed_ambulances_complete_the_challenge_and_collecting_pays_500()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		PlayerPrefs.SetString("Chlng_Date", DateTime.Today.ToString("yyyy/MM/dd"));
		int[] today = { 3, 7, 8, 9 };
		for (int i = 0; i < 4; i++) {
			PlayerPrefs.SetInt("TodaysChlnge_F" + i, today[i]);
		}
		Task_List.AmbulanceCnt = 0;
		To_PlayArea();
		Do("press Next Item", "wait 0.6", "aim Ambulance", "press Fire1", "press Fire1", "wait 0.5", "aim Ambulance_2", "press Fire1", "press Fire1");
		Assert.Equal(-1, PlayerPrefs.GetInt("3_F_M"));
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
	public void A_new_day_draws_only_challenges_not_done_yet()
	{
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
