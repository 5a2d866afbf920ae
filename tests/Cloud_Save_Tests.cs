/*
 * Drives the main menu: it buys two upgrades and taps Cloud_Save, or confirms Exit. It then reads
 * the static CloudVariables fields and Application.quitRequested to see what was copied and
 * whether the quit was asked for.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 22: Save and Exit copy the progress into CloudVariables with the types it was stored with.</summary>
public class Cloud_Save_Tests : Play_Test
{
	[Fact]
	public void Save_copies_upgrades_guns_money_and_stages_into_the_cloud_values()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		PlayerPrefs.SetInt("M3", 2);
		Do("tap Upgrades", "tap Stamina_Speed_Up", "tap Extra_Health_Up", "tap Upgrades_Back", "tap Cloud_Save");
		Assert.Equal(0.1f, CloudVariables.StaminaIncSpeed_F, 4);
		Assert.Equal(90, CloudVariables.ExtraHlth_F);
		Assert.Equal(50, CloudVariables.CarSpeed_F);
		Assert.Equal(35000, CloudVariables.Money_Paisa_F);
		Assert.Equal(-1, CloudVariables.Gun6_F);
		Assert.Equal(2, CloudVariables.M3);
	}

	[Fact]
	public void Exit_saves_before_the_game_quits()
	{
		PlayerPrefs.SetInt("Money_Paisa", 12345);
		Do("tap Exit");
		Assert.True(Shown("Exit_Panel"));
		Assert.False(Application.quitRequested);
		Do("tap Exit_Yes");
		Assert.Equal(12345, CloudVariables.Money_Paisa_F);
		Assert.True(Application.quitRequested);
		// The flag is static and would carry into later tests, so it is cleared here.
		Application.quitRequested = false;
	}
}
