/*
 * Checks a first launch: 50000 money on the menu, a loading bar part-filled after 1 s, and the
 * same money in the play area.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Start_Tests : Play_Test
{
	[Fact]
	public void Play_fills_the_loading_bar_and_opens_the_play_area_with_the_first_launch_money()
	{
		Assert.Equal("50000", Text_Of("Money"));
		Do("tap Play");
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		Slider bar = Find("Loading_Bar").GetComponent<Slider>();
		Do("wait 1");
		// After 1 s the bar must be neither empty nor full.
		Assert.InRange(bar.value, 0.01f, 0.99f);
		To_PlayArea(false);
		Assert.Equal(50000, Money);
		Assert.Equal("50000", Text_Of("Money"));
	}
}
