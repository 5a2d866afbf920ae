/*
 * Drops the player from a marker at z −400 at a chosen height. It checks the glide through the
 * Speed_Motion effect, the disabled Jump button, the camera's far clip and forward travel. The
 * last test wears and drops the terrace glider.
 */
using ControlFreak2;
using UnityEngine;
using Xunit;

/// <summary>Job 10: a long fall turns into a glide that ends on landing; the terrace's glider is worn and dropped.</summary>
public class Glide_Tests : Play_Test
{
	void Fall_From(float height)
	{
		To_PlayArea();
		new GameObject("Sky").transform.position = new Vector3(0, height, -400);
		Do("go Sky", "wait 1.5");
	}

	[Fact]
	public void A_long_fall_glides_forward_until_the_landing()
	{
		Fall_From(40);
		Assert.True(Shown("Speed_Motion"));
		Assert.False(Find("Jump").GetComponent<TouchButton>().enabled);
		// While gliding, the far clip is 30 past Fall_Down.Actual_Far; after landing it goes back.
		Assert.Equal(Fall_Down.Actual_Far + 30, Camera.main.farClipPlane);
		Do("wait 3");
		Assert.False(Shown("Speed_Motion"));
		Assert.True(Find("Jump").GetComponent<TouchButton>().enabled);
		Assert.Equal(Fall_Down.Actual_Far, Camera.main.farClipPlane);
		// Ending beyond −380 means the glide carried the player at least 20 units forward.
		Assert.True(Find("Player").transform.position.z > -380);
	}

	[Fact]
	public void A_short_fall_does_not_glide()
	{
		Fall_From(15);
		Assert.False(Shown("Speed_Motion"));
		Do("wait 2");
		// Precision 1 compares to one decimal place: after a short fall the player must not have
		// moved along z.
		Assert.Equal(-400, Find("Player").transform.position.z, 1);
	}

	[Fact]
	public void The_terrace_offers_the_glider_that_is_worn_and_dropped_and_the_traffic_is_gone_while_it_is_worn()
	{
		To_PlayArea();
		// Going on to Mission_Zones must take the offer away, and the next visit must bring it
		// back.
		Do("go Glider_Point", "go Mission_Zones");
		Assert.False(Shown("Glider_Offer(Clone)"));
		Do("go Glider_Point");
		Assert.True(Shown("Glider_Offer(Clone)") && Shown("Traffic_High"));
		Do("press Get_Glider");
		Assert.False(Shown("Player"));
		Assert.True(Shown("Glider_Model") && Shown("Glider_Camera") && Shown("Drop_Glider"));
		Assert.False(Shown("Jump") || Shown("Glider_Offer(Clone)") || Shown("Traffic_High"));
		Do("press Drop_Glider");
		Assert.True(Shown("Player") && Shown("Jump") && Shown("Traffic_High"));
		Assert.False(Shown("Glider_Model") || Shown("Drop_Glider"));
	}
}
