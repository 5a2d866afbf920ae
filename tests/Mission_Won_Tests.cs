/*
 * Mission_Play is the base for the mission tests. Its constructor zeroes static counters,
 * Start_Mission seeds PlayerPrefs so that a chosen mission's giver offers it, and Brief runs that
 * giver's briefing to its end. Play expands short macros into host lines. Mission_Won_Tests wins
 * each mission and checks the reward, the giver's stage, Chk_Terror's kill counts and the mission
 * 14 keypad.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A mission started from its giver at a saved stage and played by short host macros; statics reset as at launch.</summary>
public abstract class Mission_Play : Play_Test
{
	protected Mission_Play()
	{
		// Static fields keep their values from one test to the next in the same process, so each
		// one is reset here as a fresh launch would have it.
		Mi_4_4.CarTerrorCnt = 0;
		Missions_Chats.Safe_Civic = 0;
		Missions_Chats.Can_Go = false;
		Mission_Stuff.TrrorKillCnt = 0;
	}

	/// <summary>Mission n: giver (n+1)/2 at stage 0 or 1, or giver n-20 at stage 2; the sniper (Gun6) in hand.</summary>
	protected int Start_Mission(int n, int m4 = -1)
	{
		// For example, n=7 gives giver 4 at stage 0, n=8 gives giver 4 at stage 1, and n=22 gives
		// giver 2 at stage 2.
		int giver = n > 20 ? n - 20 : (n + 1) / 2;
		PlayerPrefs.SetInt("DummyMission", -1);
		PlayerPrefs.SetInt("Gun6", -1);
		if (m4 >= 0) {
			// The default of -1 leaves M4 alone. When the giver is 4, the stage written next
			// replaces this value.
			PlayerPrefs.SetInt("M4", m4);
		}
		PlayerPrefs.SetInt("M" + giver, n > 20 ? 2 : (n + 1) % 2);
		To_PlayArea();
		// The next item is selected the same way Health_Tests selects it before play.
		Do("press Next Item", "wait 1");
		Brief(giver);
		return giver;
	}

	protected void Brief(int giver)
	{
		Do("go M" + giver);
		// The loop taps Continue whenever it is shown and otherwise waits half a second. It stops
		// after 100 rounds, so a briefing that never closes cannot hang the test. Brief makes no
		// assertion itself.
		for (int i = 0; i < 100 && Shown("Before_Talks"); i++) {
			Do(Shown("Continue") ? "tap Continue" : "wait 0.5");
		}
		// This extra second passes before the caller starts playing the mission.
		Do("wait 1");
	}

	/// <summary>Host lines and macros: "fire X [s]" aims and shoots five times (s apart), "kill X" goes there first, "drive C T" takes car C to T.</summary>
	protected void Play(string lines)
	{
		// Each part separated by a semicolon is one line, and its words are split on spaces.
		foreach (string line in lines.Split(';')) {
			string[] w = line.Split(' ');
			List<string> l = new List<string>();
			// "kill" first walks to the target and then shoots the same five rounds as "fire".
			if (w[0] == "kill") l.Add("go " + w[1]);
			for (int i = 0; i < 5 && (w[0] == "kill" || w[0] == "fire"); i++) {
				// For example, "fire Terror12_1 3.5" becomes five rounds of aim, Fire1 and "wait
				// 3.5", which is 15 host lines. Without a third word the slot is an empty string,
				// which is still passed to the host.
				l.AddRange(new[] { "aim " + w[1], "press Fire1", w.Length > 2 ? "wait " + w[2] : "" });
			}
			if (w[0] == "drive") l.AddRange(new[] { "go " + w[1], "press GetCar", "wait 1", "go " + w[2], "wait 1" });
			// Any line that is not a macro, such as "go M5_Target", is passed on unchanged.
			if (l.Count == 0) l.Add(line);
			Do(l.ToArray());
		}
	}
}

/// <summary>Job 6: each mission won through its giver, and the win's rules: the stage flags, IncLevel, Chk_Terror's counts, the keypad.</summary>
public class Mission_Won_Tests : Mission_Play
{
	[Fact]
	public void Reaching_mission_ones_target_shows_You_Win_pays_the_reward_and_raises_the_givers_stage()
	{
		Start_Mission(1);
		Assert.True(Shown("Timer"));
		Do("go M1_Target");
		Assert.True(Shown("You_Win"));
		Assert.Equal("$ 1000", Text_Of("Money_Anim_Txt"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("Timer"));
		// The balance is the first-launch 50000 plus mission 1's 1000.
		Assert.Equal(51000, Money);
		Assert.Equal(1, PlayerPrefs.GetInt("M1"));
		// Win_Ok must start time again, and the money animation must have ended within 1.5 s.
		Do("tap Win_Ok", "wait 1.5");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("51000", Text_Of("Money"));
		Assert.False(Shown("Money_Anim"));
	}

	[Theory]
	[InlineData(2, 2000, "drive Ferrari M2_Target")]
	[InlineData(4, 2000, "go Ambulance;press GetCar;wait 1;go M4_Injured;wait 6;go M4_Target")]
	[InlineData(5, 2000, "go M5_Target")]
	[InlineData(6, 2000, "go Witness_Taxi;press GetCar;wait 1;go M6_Pickup;wait 4;go M6_Target")]
	[InlineData(7, 2000, "go M7_Target")]
	[InlineData(9, 4500, "drive Limo1 Target9;drive Limo2 Target9;drive Limo3 Target9")]
	[InlineData(10, 2000, "kill Terror10_1;kill Terror10_2;go Hostages_10;tap Citizen_Go;wait 11")]
	[InlineData(11, 2000, "drive MissingCar Target11")]
	[InlineData(12, 2000, "go Sniper_Spot_12;wait 2;fire Terror12_1 3.5;fire Terror12_2 3.5;fire Terror12_3 3.5")]
	[InlineData(13, 2000, "go Route13_1;wait 2;go Route13_2;wait 2;go Route13_3;wait 13")]
	[InlineData(16, 2000, "kill Terror16;wait 4")]
	[InlineData(17, 2000, "go M17_Target")]
	[InlineData(18, 2000, "drive ConstructorCar Target18;wait 5")]
	[InlineData(19, 3000, "fire Terror_Car1;fire Terror_Car2;fire Terror_Car3;wait 1")]
	[InlineData(21, 2500, "drive Limited M21_Target")]
	[InlineData(22, 3600, "drive Monster_1 M22_Target;drive Monster_2 M22_Target;drive Monster_3 M22_Target")]
	[InlineData(23, 2500, "drive Ferrari M23_Target;drive Ginni M23_Target")]
	[InlineData(24, 1800, "go Car_24;wait 1;press GetCar;wait 1;go Terror_Car24_1;go Terror_Car24_2;go Terror_Car24_3;wait 4")]
	[InlineData(25, 2600, "drive WoodLdr Target25;wait 2")]
	[InlineData(26, 2000, "go Thief_26;aim Thief_26;press Fire1;wait 3")]
	[InlineData(27, 1500, "drive RedFerrari Pickup27;go Target27;wait 1")]
	[InlineData(28, 2800, "go Document;wait 1")]
	[InlineData(30, 5100, "drive Bus1 Target30;drive Bus2 Target30")]
	public void Each_mission_is_won_by_playing_it_and_pays_its_reward_and_raises_its_givers_stage(int n, int reward, string play)
	{
		int giver = Start_Mission(n);
		int stage = PlayerPrefs.GetInt("M" + giver);
		Assert.False(Shown("You_Win"));
		Play(play);
		Assert.True(Shown("You_Win"));
		// Each row's reward is added to the first-launch 50000.
		Assert.Equal(50000 + reward, Money);
		Assert.Equal(stage + 1, PlayerPrefs.GetInt("M" + giver));
	}

	[Fact]
	public void A_win_clears_its_givers_flag_so_the_next_giver_briefs_its_own_mission_and_raises_only_its_stage()
	{
		Start_Mission(1);
		Do("go M1_Target", "tap Win_Ok");
		// Giver 2's stage-0 mission is mission 3, since (3+1)/2 = 2, so its target is M3_Target.
		Brief(2);
		Play("drive Loader M3_Target");
		Assert.True(Shown("You_Win"));
		Assert.Equal(1, PlayerPrefs.GetInt("M1"));
		Assert.Equal(1, PlayerPrefs.GetInt("M2"));
		// Two wins in a row take LevelSkills to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelSkills"));
		Assert.Equal(53000, Money);
	}

	[Theory]
	[InlineData(8, -1, "Terror8_", 3, 8000, 2)]
	[InlineData(20, 0, "Terror20_", 0, 2000, 2)]
	[InlineData(29, 0, "Terror29_", 1, 3600, 3)]
	[InlineData(20, 1, "Terror20_", 3, 8000, 1)]
	public void Chk_Terror_wins_on_the_fourth_kill_by_the_first_saved_stage_it_checks(int n, int m4, string terror, int delay, int reward, int stage)
	{
		// Mission 20 maps to giver 10 at stage 1, while mission 29 maps to giver 9 at stage 2 with
		// M4 seeded separately. Mission 8's giver is 4 itself.
		int giver = Start_Mission(n, m4);
		// The first wait lets the mission settle before the first three terrorists are killed.
		// None of these kills may win.
		Play("wait 5;kill " + terror + "1;kill " + terror + "2;kill " + terror + "3;wait 4");
		Assert.Equal(3, Mission_Stuff.TrrorKillCnt);
		Assert.False(Shown("You_Win"));
		Play("kill " + terror + "4");
		// A delay of 0 means You_Win must show at once, and otherwise only after the wait. With M4
		// seeded at 1, mission 20 waits 3 s, pays 8000 and leaves M10 at 1. With M4 at 0 it wins
		// at once, pays 2000 and raises M10 to 2.
		Assert.Equal(delay == 0, Shown("You_Win"));
		Do("wait " + delay);
		Assert.True(Shown("You_Win"));
		Assert.Equal(50000 + reward, Money);
		Assert.Equal(stage, PlayerPrefs.GetInt("M" + giver));
		// For mission 8 the giver's key is M4 itself, so both keys hold the new stage.
		Assert.Equal(m4 < 0 ? stage : m4, PlayerPrefs.GetInt("M4"));
	}

	[Fact]
	public void The_magnet_truck_takes_one_container_and_the_car_canvas_Drop_lets_it_fall()
	{
		// Mission 15 maps to giver 8 at stage 0.
		Start_Mission(15);
		Play("drive Magnet_Truck Container1");
		Transform box = Find("Container1").transform;
		Assert.Equal("Magnet", box.parent.name);
		// While the container hangs from the magnet it has no Rigidbody. After Drop it has no
		// parent and a Rigidbody again.
		Assert.Null(box.GetComponent<Rigidbody>());
		Do("tap Drop", "wait 1");
		Assert.Null(box.parent);
		Assert.NotNull(box.GetComponent<Rigidbody>());
	}

	/// <summary>Mission 14: the RobCar's locked door asks nothing until its six guards are killed.</summary>
	void Keypad()
	{
		Start_Mission(14);
		Do("go Locked");
		// Before the six guards are killed, standing at the door opens no keypad.
		Assert.False(Shown("Security_Lock"));
		Play("kill Terror14_1;kill Terror14_2;kill Terror14_3;kill Terror14_4;kill Terror14_5;kill Terror14_6;go Locked");
		Assert.True(Shown("Security_Lock"));
		Assert.False(Shown("CF_Canvas"));
	}

	[Fact]
	public void After_a_wrong_code_OPEN_closes_the_keypad_and_opens_the_locked_door_and_the_robbed_car_wins_mission_14()
	{
		Keypad();
		// The wrong code ABCD is cleared within 1.1 s, and the keypad stays open.
		Do("tap Key_A", "tap Key_B", "tap Key_C", "tap Key_D", "wait 1.1");
		Assert.Equal("_", Text_Of("Pass_4"));
		Assert.True(Shown("Security_Lock"));
		Do("tap Key_O", "tap Key_P", "tap Key_E", "tap Key_N");
		Assert.Equal("N", Text_Of("Pass_4"));
		// Within 0.6 s after OPEN the keypad closes, the car canvas comes back and the door's
		// animator is switched on.
		Do("wait 0.6");
		Assert.False(Shown("Security_Lock"));
		Assert.True(Shown("CF_Canvas"));
		Assert.True(Find("Locked").GetComponent<Animator>().enabled);
		Play("drive RobCar Target14");
		Assert.True(Shown("You_Win"));
		// The balance, 55550, is 50000 plus a reward of 5550.
		Assert.Equal(55550, Money);
	}

	[Fact]
	public void A_wrong_code_is_cleared_for_another_try_and_the_tenth_denies_and_closes_the_keypad()
	{
		Keypad();
		for (int i = 1; i <= 10; i++) {
			Do("tap Key_A", "tap Key_B", "tap Key_C", "tap Key_D");
			Assert.Equal("D", Text_Of("Pass_4"));
			Do("wait 1.1");
			// Each of the first nine wrong codes is cleared back to "_". The tenth leaves its "D"
			// in place, shows Denied and disables the slot's text.
			Assert.Equal(i < 10 ? "_" : "D", Text_Of("Pass_4"));
			Assert.Equal(i == 10, Shown("Denied"));
		}
		Assert.False(Find("Pass_4").GetComponent<Text>().enabled);
		Do("wait 3");
		// Three seconds after the denial the keypad is gone, the main canvas is back and the door
		// stays shut.
		Assert.False(Shown("Security_Lock"));
		Assert.True(Shown("Main_Canvas"));
		Assert.False(Find("Locked").GetComponent<Animator>().enabled);
	}
}
