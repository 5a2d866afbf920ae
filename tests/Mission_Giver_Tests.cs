/*
 * Drives mission givers M1 and M2. Entering a giver's zone shows the briefing panel and hides the
 * top bar, and Continue moves through the lines. The last Continue closes the panel and starts the
 * timer, the arrow and the hint. The theory seeds the M1 stage key before play to choose the
 * briefing and hint, and at stage 3 it expects no briefing at all. The last test declines with No.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 5: a giver's zone, its briefing line by line, the mission its last line starts, and declining it.</summary>
public class Mission_Giver_Tests : Play_Test
{
	/// <summary>
	/// This is giver M1's first line at stage 0, which two tests read.
	/// </summary>
	const string Hello = "Hello Harry ! I Have Work For You. Do You Want To Do ?";

	[Fact]
	public void The_zone_briefs_line_by_line_and_the_last_Continue_starts_the_mission()
	{
		To_PlayArea();
		Do("go M1");
		Assert.True(Shown("Before_Talks"));
		Assert.False(Shown("Top_Bar"));
		Assert.False(Shown("Continue"));
		// The wait lets the typed line finish before it is read.
		Do("wait 3.5");
		Assert.Equal(Hello, Text_Of("Talk_Txt"));
		Do("tap Continue", "wait 4");
		Assert.Equal("Ok ! So Get Food On 'GLIDER' For Me I Will Give You $1000.", Text_Of("Talk_Txt"));
		Do("tap Continue");
		Assert.False(Shown("Before_Talks"));
		Assert.True(Shown("Top_Bar"));
		// The timer is read right after the mission starts, while it still shows its first second
		// counted down.
		Assert.Equal("3 : 59", Text_Of("Timer"));
		Assert.True(Shown("Arrow"));
		Assert.Equal("Collect All Foods.", Text_Of("Hint"));
		Do("go M2");
		Assert.False(Shown("Before_Talks"));
	}

	[Theory]
	[InlineData(1, "Welcome Back ! I Need Your Help Harry.You Want to Work With Me ?", "Get Sports Car.")]
	[InlineData(2, "You Have To Reach To Target But You Can Drive Only 4 K.M.", "Driving Limit is 4 K.M.")]
	[InlineData(3, null, null)]
	public void The_givers_stage_picks_its_briefing_and_mission(int stage, string first, string hint)
	{
		// These are the same two keys Mission_Play.Start_Mission seeds before entering the play
		// area.
		PlayerPrefs.SetInt("DummyMission", -1);
		PlayerPrefs.SetInt("M1", stage);
		To_PlayArea();
		Do("go M1", "wait 4");
		Assert.Equal(first != null, Shown("Before_Talks"));
		if (first != null) {
			Assert.Equal(first, Text_Of("Talk_Txt"));
			// The 8 s wait lets the second line finish, so the final Continue starts the mission.
			Do("tap Continue", "wait 8", "tap Continue");
			Assert.Equal(hint, Text_Of("Hint"));
		}
	}

	[Fact]
	public void No_declines_even_while_typing_and_the_next_visit_briefs_from_the_first_line()
	{
		To_PlayArea();
		// No is tapped 1 s in, while the first line is still being typed.
		Do("go M1", "wait 1", "tap No", "wait 3");
		Assert.False(Shown("Before_Talks"));
		Assert.True(Shown("Top_Bar"));
		Assert.True(Find("CF_Canvas").GetComponent<Canvas>().enabled);
		// Leaving for Mission_Zones and coming back enters M1's zone again, and the briefing must
		// start over from its first line.
		Do("go Mission_Zones", "go M1", "wait 3.5");
		Assert.Equal(Hello, Text_Of("Talk_Txt"));
		// Declining M1 does not stop M2 from briefing.
		Do("tap No", "go M2");
		Assert.True(Shown("Before_Talks"));
	}
}
