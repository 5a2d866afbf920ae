/*
 * Spends stamina with jumps and rope throws and watches the slider, the buttons, the warning
 * animation and the video offer. The offer stops time until it is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 12: stamina spent and refilled, the low-stamina warning at 18 and the video offer near empty.</summary>
public class Stamina_Tests : Play_Test
{
	[Fact]
	public void A_jump_spends_stamina_that_refills_over_time()
	{
		To_PlayArea();
		Do("press Jump");
		// One jump takes stamina from 100 to 98.
		Assert.Equal("98", Text_Of("Stamina_Txt"));
		Do("wait 2");
		Assert.InRange(Find("Stamina").GetComponent<Slider>().value, 99.5f, 100);
	}

	[Fact]
	public void Low_stamina_hides_jump_and_kick_and_nearly_empty_offers_a_video_once()
	{
		To_PlayArea();
		Slider bar = Find("Stamina").GetComponent<Slider>();
		// Jumping continues until the Jump button hides, capped at 60 tries. That must happen with
		// the bar between 16 and 18, with the kick hidden too.
		for (int i = 0; i < 60 && Shown("Jump"); i++) {
			Do("press Jump", "wait 0.2");
		}
		Assert.InRange(bar.value, 16, 18);
		Assert.False(Shown("PowerKick"));
		Assert.True(Find("Stamina_Warn").GetComponent<Animation>().IsPlaying("LowStamina"));
		Do("wait 3");
		// After 3 s of refilling, both buttons are back.
		Assert.True(Shown("Jump") && Shown("PowerKick"));
		for (int i = 0; i < 20 && !Shown("Stamina_Gain"); i++) {
			// Rope throws continue until the offer appears, capped at 20 tries. The bar must then
			// be at 5 or less, with time stopped.
			Do("press ThrowRope", "wait 0.9");
		}
		Assert.True(bar.value <= 5);
		Assert.Equal(0, Time.timeScale);
		// After Close, another throw must not bring the offer back, and time runs again.
		Do("tap Stamina_Close", "press ThrowRope", "wait 1");
		Assert.False(Shown("Stamina_Gain"));
		Assert.Equal(1, Time.timeScale);
	}
}
