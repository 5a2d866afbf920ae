/*
 * Buys upgrades in the menu and reads each bar's slider and each button's interactable state. It
 * checks the money spent, the health maximum shown in play, the rule about having enough money,
 * and the cap on stamina speed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 18: car speed and torque, extra health, regeneration and stamina speed bought with money.</summary>
public class Upgrades_Tests : Play_Test
{
	static float Bar(string name)
	{
		return Find(name).GetComponent<Slider>().value;
	}

	static bool Can_Tap(string name)
	{
		return Find(name).GetComponent<Button>().interactable;
	}

	[Fact]
	public void Each_upgrade_takes_its_price_and_raises_its_bar_and_the_play_area_follows()
	{
		Do("tap Upgrades", "tap Car_Speed_Up", "tap Car_Torque_Up", "tap Extra_Health_Up", "tap Health_Regen_Up", "tap Stamina_Speed_Up");
		// After one purchase each, these are the expected bar values. Money drops from 50000 to
		// 20000, so 30000 is spent.
		Assert.Equal(new[] { 100, 2100, 90, 1, 0.1f }, new[] { Bar("Car_Speed"), Bar("Car_Torque"), Bar("Extra_Health"), Bar("Health_Regen"), Bar("Stamina_Speed") });
		Assert.Equal(20000, Money);
		Assert.Equal("20000", Text_Of("Money"));
		Do("tap Upgrades_Back");
		To_PlayArea();
		// The play area's maximum health follows the Extra_Health bar's 90.
		Assert.Equal("/ 90", Text_Of("Health_Max"));
	}

	[Fact]
	public void An_upgrade_needs_more_money_than_its_price()
	{
		// The money is seeded before the menu opens, so the buttons are set from 10000.
		PlayerPrefs.SetInt("Money_Paisa", 10000);
		Do("tap Upgrades", "wait 0.1");
		Assert.True(Can_Tap("Extra_Health_Up"));
		Do("tap Extra_Health_Up");
		// The button is tappable, but with exactly 10000 the purchase leaves the bar at 80 and the
		// money unchanged.
		Assert.Equal(80, Bar("Extra_Health"));
		Assert.Equal(10000, Money);
		Do("tap Car_Speed_Up", "wait 0.1");
		// The car speed purchase takes 5000, after which the extra health button is no longer
		// tappable.
		Assert.Equal(5000, Money);
		Assert.False(Can_Tap("Extra_Health_Up"));
		Assert.True(Can_Tap("Car_Torque_Up"));
		Do("tap Car_Torque_Up");
		// The torque button stays tappable, yet its bar and the money do not change.
		Assert.Equal(2000, Bar("Car_Torque"));
		Assert.Equal(5000, Money);
	}

	[Fact]
	public void Stamina_speed_stops_at_its_top()
	{
		Do("tap Upgrades");
		for (int i = 0; i < 7; i++) {
			Do("tap Stamina_Speed_Up");
		}
		// Seven taps leave the saved speed at 0.15, compared to 4 places. Money ends at 20000,
		// 30000 below the start.
		Assert.Equal(0.15f, PlayerPrefs.GetFloat("StaminaIncSpeed"), 4);
		Assert.Equal(20000, Money);
	}
}
