/*
 * Walks to a gun stand and waits for the paused shop to open. It then buys a gun, fails to buy
 * one, or gets one by video, and checks money, ownership in PlayerPrefs, the pause and the gun
 * taken at its pickup point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 15: the stand opens the shop; buying, the no-money screen, the free gun by video, owned guns shown.</summary>
public class Gun_Shop_Tests : Play_Test
{
	[Fact]
	public void The_stand_opens_the_shop_and_a_bought_gun_is_picked_up_and_shown_owned()
	{
		To_PlayArea();
		Do("go Gun_Stand_3", "wait 1.5");
		Assert.True(Shown("Gun_3"));
		Assert.Equal(0, Time.timeScale);
		Do("tap Buy_Gun_3");
		// 49510 is the opening 50000 less 490 for gun 3.
		Assert.Equal(49510, Money);
		Assert.Equal("49510", Text_Of("Money"));
		Assert.False(Shown("Gun_Shop"));
		Assert.Equal(1, Time.timeScale);
		Do("go Gun_Pickup_3");
		Assert.True(Shown("Rifle"));
		Assert.Equal("200", Text_Of("Ammo"));
		// Walking off to Fountain1 and back reopens the shop for the owned check.
		Do("go Fountain1", "go Gun_Stand_3", "wait 1.5");
		Assert.True(Shown("Owned_Gun_3"));
		Assert.False(Shown("Buy_Gun_3"));
	}

	[Fact]
	public void Money_short_of_the_price_or_equal_to_it_buys_nothing_and_shows_the_no_money_screen()
	{
		PlayerPrefs.SetInt("Money_Paisa", 600);
		To_PlayArea();
		Do("go Gun_Stand_2", "wait 1.5");
		Assert.False(Find("Buy_Gun_2").GetComponent<Button>().interactable);
		// With 600, gun 2's button is disabled. Gun 1's can be tapped, but the purchase is refused
		// with the No_Money screen.
		Do("tap Close_Shop", "go Fountain1", "go Gun_Stand_1", "wait 1.5", "tap Buy_Gun_1");
		Assert.True(Shown("No_Money"));
		Assert.Equal(600, Money);
		Assert.Equal(0, PlayerPrefs.GetInt("Gun1"));
		Do("tap No_Money_Ok");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void A_watched_video_gives_the_gun_for_free()
	{
		To_PlayArea();
		Do("go Gun_Stand_4", "wait 1.5", "tap Free_Gun_4");
		Assert.Equal(-1, PlayerPrefs.GetInt("Gun4"));
		Assert.Equal(50000, Money);
		Assert.False(Shown("Gun_Shop"));
		Assert.Equal(1, Time.timeScale);
		Do("go Gun_Pickup_4");
		Assert.True(Shown("Second_Gun"));
	}
}
