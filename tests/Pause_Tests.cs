/*
 * Checks the pause menu's Resume, Restart, Main Menu and Exit buttons, and the main menu's exit
 * popup. The stamina slider is used as a clock to show that time stops. Scene names show where
 * Restart and Main Menu lead, and quitting is seen through Host.Quit and
 * Application.quitRequested.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 2: the pause menu's Resume, Restart, Main Menu and Exit, and the main menu's exit popup.</summary>
public class Pause_Tests : Play_Test
{
	[Fact]
	public void Pause_stops_time_and_Resume_runs_it_again()
	{
		To_PlayArea();
		Slider stamina = Find("Stamina").GetComponent<Slider>();
		// Jumping first spends some stamina, so refilling becomes visible. The value must not
		// change during the 2 s pause and must be back above 99 after Resume.
		Do("press Jump", "tap Pause");
		float paused = stamina.value;
		Do("wait 2");
		Assert.True(Shown("Pause_Menu"));
		Assert.True(paused < 99);
		Assert.Equal(paused, stamina.value);
		Do("tap Resume", "wait 2");
		Assert.False(Shown("Pause_Menu"));
		Assert.True(stamina.value > 99);
	}

	[Theory]
	[InlineData("Restart", "Loading")]
	[InlineData("MainMenu", "Splash")]
	public void The_pause_menu_restarts_or_goes_to_the_main_menu(string button, string scene)
	{
		To_PlayArea();
		Do("tap Pause", "tap " + button);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		// Restart lands in Loading, so To_PlayArea just waits for the play area. From Splash it
		// taps Play first.
		To_PlayArea(false);
		Assert.Equal(1, Time.timeScale);
		// Stamina must be full and time running, even though the game was left paused.
		Assert.Equal("100", Text_Of("Stamina_Txt"));
	}

	[Fact]
	public void Exit_quits_from_the_pause_menu_and_after_Yes_in_the_main_menu_popup()
	{
		// The static flag is cleared before and after, so no other test sees it set.
		Application.quitRequested = false;
		Do("tap Exit", "tap Exit_No");
		Assert.False(Shown("Exit_Panel"));
		Assert.False(Application.quitRequested);
		Do("tap Exit", "tap Exit_Yes");
		// The main menu's Yes is seen by the host, while the pause menu's Exit sets
		// Application.quitRequested.
		Assert.True(Host.Quit);
		Application.quitRequested = false;
		To_PlayArea();
		Do("tap Pause", "tap Exit");
		Assert.True(Application.quitRequested);
		Application.quitRequested = false;
	}
}
