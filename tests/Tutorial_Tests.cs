/*
 * Walks through the controls tutorial shown on entering the play area. Steps change about 2 s
 * after an input. Each early step waits for its own control, and Next moves through the later
 * ones. Skip, or FINISH on the last step, ends the tutorial, and it must not come back after a
 * Restart. The last test checks that two quick Nexts move it on only one step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Job 3: the controls tutorial's steps, Skip and FINISH, and its once-only "Training" key.</summary>
public class Tutorial_Tests : Play_Test
{
	[Fact]
	public void Next_moves_a_step_on_and_Skip_ends_the_tutorial_for_good()
	{
		To_PlayArea(false);
		Do("wait 2");
		Assert.Equal("Use This For\n\nMovement.", Text_Of("Instruct_Txt"));
		// The 2.1 s wait covers the gap before the next step's text appears.
		Do("tap Next", "wait 2.1");
		Assert.Equal("Use this Button\n\nFor Fight And Fire.", Text_Of("Instruct_Txt"));
		Assert.False(Shown("Joystick"));
		Do("tap Skip");
		Assert.False(Shown("Instruction"));
		Assert.True(Shown("Joystick"));
		// Restart must not bring back a tutorial that was skipped.
		Do("tap Pause", "tap Restart");
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		To_PlayArea(false);
		Do("wait 3");
		Assert.False(Shown("Instruction"));
	}

	[Fact]
	public void Each_step_takes_only_its_own_control_and_FINISH_ends_the_twelfth_for_good()
	{
		To_PlayArea(false);
		// Jump on the fight step must not move the tutorial on, since that step waits for Fire1.
		Do("wait 2", "tap Next", "wait 2.1", "press Jump", "wait 2.1");
		Assert.Equal("Use this Button\n\nFor Fight And Fire.", Text_Of("Instruct_Txt"));
		// Each press moves the tutorial one step on, reaching the weapon step.
		foreach (string control in new[] { "Fire1", "Zoom", "Jump", "ThrowRope", "PowerKick" }) {
			Do("press " + control, "wait 2.1");
		}
		Assert.Equal("Shows Active\n\nWeapon And Change\n\nWeapon if Any.", Text_Of("Instruct_Txt"));
		// Five Next taps, from i = 7 to 11, reach the twelfth step, where Skip is hidden and Next
		// reads FINISHED.
		for (int i = 7; i < 12; i++) {
			Do("tap Next", "wait 2.1");
		}
		Assert.Equal("This is Your\n\nMoney", Text_Of("Instruct_Txt"));
		Assert.False(Shown("Skip"));
		Assert.Equal("FINISHED", Text_Of("Next_Txt"));
		Do("tap Next");
		Assert.False(Shown("Instruction"));
		Assert.True(Shown("Joystick"));
		Assert.Equal(-1, PlayerPrefs.GetInt("Training"));
	}

	[Fact]
	public void A_second_Next_in_the_gap_between_steps_skips_no_step()
	{
		To_PlayArea(false);
		// The second Next is tapped at once, during the gap, and must be ignored.
		Do("wait 2", "tap Next", "tap Next", "wait 4.2");
		Assert.Equal("Use this Button\n\nFor Fight And Fire.", Text_Of("Instruct_Txt"));
	}
}
