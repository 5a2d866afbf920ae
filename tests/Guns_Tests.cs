/*
 * Grants guns through the Gun1..Gun6 prefs and cycles the loadout with Next Item. The tests check
 * the damage written to BulletDamage, the ammo count, a terrorist's health and how citizens react
 * to shots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 14: owned guns in the loadout, their damage, shots that kill and make citizens flee.</summary>
public class Guns_Tests : Play_Test
{
	[Fact]
	public void A_shot_kills_the_citizen_in_sight_and_makes_the_others_flee()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		To_PlayArea();
		// Gun 6 is the only one owned, so one Next Item brings it out.
		Do("press Next Item", "go Ped_Spawner1", "wait 4");
		Fist_To_Citizen shot = Object.FindObjectOfType<Fist_To_Citizen>();
		Do("aim " + shot.name, "press Fire1", "go Ped_Spawner3", "wait 0.5");
		Fist_To_Citizen other = Object.FindObjectsOfType<Fist_To_Citizen>().Single(c => c != shot);
		Assert.True(shot.Kill);
		Assert.False(other.Kill);
		Assert.Equal(4.5f, other.My_NVM.speed, 2);
		// Ammo 99 shows a single round spent from 100.
		Assert.Equal("99", Text_Of("Ammo"));
	}

	[Fact]
	public void Each_owned_gun_joins_the_loadout_and_sets_its_damage_with_the_weapon_power()
	{
		for (int i = 1; i <= 6; i++) {
			PlayerPrefs.SetInt("Gun" + i, -1);
		}
		PlayerPrefs.SetInt("WeaponPower", 5);
		To_PlayArea();
		string[] guns = { "Pistol", "Machine_Gun", "Rifle", "Second_Gun", "Shot_Gun", "Sniper" };
		// Expected BulletDamage for each gun in loadout order with WeaponPower 5.
		int[] damage = { 15, 40, 25, 35, 35, 55 };
		for (int i = 0; i < 6; i++) {
			Do("press Next Item", "wait 0.6");
			Assert.True(Shown(guns[i]), guns[i]);
			Assert.Equal(damage[i], PlayerPrefs.GetInt("BulletDamage"));
		}
		// A seventh Next Item moves past the sixth gun, so the sniper is put away.
		Do("press Next Item", "wait 0.6");
		Assert.False(Shown("Sniper"));
	}

	[Fact]
	public void An_empty_gun_frightens_no_one()
	{
		PlayerPrefs.SetInt("Gun1", -1);
		To_PlayArea();
		Do("press Next Item", "wait 0.6");
		// After 100 shots the static run flag must read 1; the 101st press, with the ammo at 0,
		// must set it to −1.
		for (int i = 0; i < 100; i++) {
			Do("press Fire1");
		}
		Assert.Equal(1, Fist_To_Citizen.run);
		Do("press Fire1");
		Assert.Equal("0", Text_Of("Ammo"));
		Assert.Equal(-1, Fist_To_Citizen.run);
	}

	[Fact]
	public void A_terrorist_loses_the_damage_less_five_a_shot_and_dies_at_zero()
	{
		PlayerPrefs.SetInt("Gun6", -1);
		PlayerPrefs.SetInt("DummyMission", -1);
		PlayerPrefs.SetInt("M4", 1);
		To_PlayArea();
		Do("press Next Item", "go M4", "wait 6", "tap Continue", "wait 6", "tap Continue", "go Terror8_1", "aim Terror8_2");
		Shoot_AI man = Find("Terror8_2").GetComponent<Shoot_AI>();
		Do("press Fire1", "press Fire1", "press Fire1", "press Fire1");
		Assert.Equal(20, man.AI_Hlth);
		Assert.True(man.Alive);
		Do("press Fire1");
		Assert.False(man.Alive);
		Assert.Equal(1, Mission_Stuff.TrrorKillCnt);
	}
}
