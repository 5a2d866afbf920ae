/*
 * Throws the rope at Building2 and follows the player by position and by the controller's
 * abilities. A throw should carry the player up to the building, and Jump brings the player back
 * to the ground. The crosshair must turn red only on Building2 or a car. A spot too near the
 * building, or a wall placed halfway along the path, must leave the player on the ground.
 */
using Opsive.ThirdPersonController;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 8: the rope swing to a building and the landing after it, the crosshair on targets, a building too near.</summary>
public class Rope_Swing_Tests : Play_Test
{
	[Fact]
	public void A_rope_thrown_at_a_building_carries_the_player_there_and_the_landing_gives_the_controls_back()
	{
		To_PlayArea();
		Do("aim Building2", "press ThrowRope", "wait 2.5");
		Vector3 at = Find("Player").transform.position;
		// After 2.5 s the player must be within this z band and above y 20.
		Assert.InRange(at.z, -311.5f, -310f);
		Assert.True(at.y > 20);
		Do("press Jump", "wait 4");
		// After Jump and 4 s, the player must be back at ground height.
		Assert.InRange(Find("Player").transform.position.y, -0.1f, 0.2f);
		RigidbodyCharacterController body = Find("Player").GetComponent<RigidbodyCharacterController>();
		// Abilities 1 and 7 must be enabled again and ability 8 disabled.
		Assert.True(body.Abilities[1].enabled && body.Abilities[7].enabled && !body.Abilities[8].enabled);
	}

	[Fact]
	public void The_crosshair_is_red_only_on_a_building_or_a_car_in_range()
	{
		To_PlayArea();
		Image crosshair = Find("Crosshair").GetComponent<Image>();
		Do("aim Building2");
		Assert.Equal(Color.red, crosshair.color);
		Do("aim Glider_Terrace");
		Assert.NotEqual(Color.red, crosshair.color);
		Do("aim Sedan");
		Assert.Equal(Color.red, crosshair.color);
	}

	[Fact]
	public void A_building_nearer_than_ten_metres_takes_no_rope()
	{
		To_PlayArea();
		// The spot shares its z of -311.5 with the landing band, so the player starts right by
		// Building2.
		new GameObject("Near").transform.position = new Vector3(0, 0, -311.5f);
		Do("go Near", "aim Building2", "press ThrowRope", "wait 2");
		Assert.Equal(-311.5f, Find("Player").transform.position.z, 1);
		Assert.True(Find("Player").transform.position.y < 0.2f);
	}

	[Fact]
	public void A_rope_trip_cut_short_by_a_wall_gives_the_rope_back_on_landing()
	{
		To_PlayArea();
		GameObject wall = new GameObject("Wall");
		// Layer 2 is Unity's Ignore Raycast layer, so aiming passes through the wall. Its 200 by
		// 200 collider, placed halfway between the player and the building, lies across the path.
		wall.layer = 2;
		wall.transform.position = Vector3.Lerp(Find("Player").transform.position, Find("Building2").transform.position, 0.5f);
		wall.AddComponent<BoxCollider>().size = new Vector3(200, 200, 1);
		Do("aim Building2", "press ThrowRope", "wait 4");
		RigidbodyCharacterController body = Find("Player").GetComponent<RigidbodyCharacterController>();
		Assert.True(Find("Player").transform.position.y < 0.2f);
		// Ability 7 must be enabled again after the landing.
		Assert.True(body.Abilities[7].enabled);
	}
}
