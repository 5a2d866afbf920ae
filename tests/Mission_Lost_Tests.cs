/*
 * Loses missions and checks that a loss keeps the first-launch money of 50000 and leaves the
 * giver's stage key unchanged. The time-out tests either wait the timer down or set
 * Mission_Stuff.Instance.time directly to reach the more-time offer quickly. The theory plays each
 * mission's fail path as a semicolon-separated macro string handed to Play.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 7: a mission lost by time (the timer, its pause, the more-time offer) or by its own fail path.</summary>
public class Mission_Lost_Tests : Mission_Play
{
	[Fact]
	public void The_time_running_out_shows_Time_Over_pauses_and_keeps_money_and_stage_and_the_giver_offers_it_again()
	{
		// Mission 5 maps to giver (5+1)/2 = 3 at stage (5+1)%2 = 0, which is why M3 is checked
		// below.
		Start_Mission(5);
		Assert.Equal("2 : 58", Text_Of("Timer"));
		// At 170 s no offer has appeared, and 10 s later Time Over shows.
		Do("wait 170");
		Assert.False(Shown("Time_Gain"));
		Do("wait 10");
		Assert.True(Shown("Time_Left"));
		Assert.False(Shown("Timer"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(50000, Money);
		Assert.Equal(0, PlayerPrefs.GetInt("M3"));
		Do("tap TimeLeft_Ok", "go Fountain1");
		Assert.Equal(1, Time.timeScale);
		// The 6 s wait lets the typed first line finish.
		Do("go M3", "wait 6");
		Assert.Equal("Harry ! You Know This City Have Two 'Petrol-Station' ?", Text_Of("Talk_Txt"));
	}

	[Fact]
	public void The_more_time_offer_comes_once_at_twenty_seconds_holds_the_timer_and_No_Thanks_lets_time_run_out()
	{
		Start_Mission(19);
		// With 22 seconds left, the 2.1 s wait crosses twenty seconds, which brings the offer.
		Mission_Stuff.Instance.time = 22;
		Do("wait 2.1");
		Assert.True(Shown("Time_Gain"));
		Assert.Equal(0, Time.timeScale);
		string held = Text_Of("Timer");
		Do("wait 5");
		// The timer text must not move while the offer holds the game.
		Assert.Equal(held, Text_Of("Timer"));
		Do("tap Time_Close", "wait 10");
		Assert.False(Shown("Time_Gain"));
		// After No Thanks the timer runs again and shows 0 : 9 ten seconds later.
		Assert.Equal("0 : 9", Text_Of("Timer"));
		Do("wait 10");
		Assert.True(Shown("Time_Left"));
		// Running out of time after No Thanks shows Time Over without offering more time a second
		// time.
		Assert.False(Shown("Time_Gain"));
	}

	[Theory]
	[InlineData(10, "go Hostages_10;tap Citizen_Go;wait 8")]
	[InlineData(13, "go Route13_1;wait 2;go Sedan;press GetCar;wait 1;go BF123(Clone);wait 4")]
	[InlineData(18, "fire ConstructorCar;wait 1")]
	[InlineData(24, "go Terror_Car24_1;fire Terror24_1;wait 6")]
	[InlineData(12, "go Sniper_Spot_12;wait 45")]
	[InlineData(26, "wait 50")]
	public void A_hostage_shot_the_escort_run_over_the_car_wrecked_a_wrong_kill_or_an_escape_fails_the_mission(int n, string play)
	{
		int giver = Start_Mission(n);
		// The stage is read after Start_Mission has seeded it, so the loss is compared against the
		// seeded value.
		int stage = PlayerPrefs.GetInt("M" + giver);
		Play(play);
		Assert.True(Shown("You_Lost"));
		Assert.False(Shown("Timer"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(50000, Money);
		Assert.Equal(stage, PlayerPrefs.GetInt("M" + giver));
	}
}
