using Opsive.ThirdPersonController;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Missions 8, 10, 12, 16, 20, 24, 26 and 29: the terrorists (Shoot_AI with their SimpleTurret), the police station's doors,
/// the terrorists' cars to run over, the terrorist across the bridge, the hostages to lead out, the sniper's garden and its
/// bullet camera, the thief. Each mission's site stands in a row south of the city's zones (x by mission, z -100).
/// </summary>
public static partial class PlayArea_Scene
{
	static void Build_Missions_Terror()
	{
		// 8 (M4 stage 1), 29 (M9 stage 2): four terrorists each, Chk_Terror counts them; 29's are on the airport's terrace, the
		// last two come out of hiding later, a security guard runs at the player below
		Transform m = Missions[7].transform;
		Ter_Vars(m, false, false);
		Ter_Target("Scope_Hide_8", m, Ter_At(8, 0, 0));
		Ter_Building("Scope_Hide_Building", m, Ter_At(8, 0, 0), new Vector3(16, 20, 16));
		for (int i = 0; i < 4; i++) {
			Ter_Man("Terror8_" + (i + 1), m, Ter_At(8, i % 2 == 0 ? -25 : 25, i < 2 ? -25 : 25), i >= 2, 15);
		}
		m = Missions[28].transform;
		Ter_Vars(m, false, true);
		Ter_Building("Airport_29", m, Ter_At(29, 0, 0), new Vector3(60, 20, 60));
		Ter_Target("Terrace_29", m, Ter_At(29, 0, 0) + Vector3.up * 20);
		GameObject hidden = Scene_Kit.Hidden("Hideout_29", m);
		for (int i = 0; i < 4; i++) {
			Ter_Man("Terror29_" + (i + 1), i < 2 ? m : hidden.transform, Ter_At(29, i % 2 == 0 ? -25 : 25, i < 2 ? -25 : 25) + Vector3.up * 20, false, 15);
		}
		SpawnRandom_Terror later = Scene_Kit.Add<SpawnRandom_Terror>("Hide_Timer_29", m);
		later.NextItem_Act = hidden;
		later.Delay_Seconds = 5;
		GameObject guard = Scene_Kit.Obj("Guard_29", m, Ter_At(29, 0, -40));
		Ter_Sphere(guard, 10);
		Shoot_When_Targeted security = guard.AddComponent<Shoot_When_Targeted>();
		security.MyAnim = guard.AddComponent<Animation>();
		security.MyNVM = guard.AddComponent<NavMeshAgent>();

		// 20 (M10 stage 1): four terrorists in the police station; its doors open on touch
		m = Missions[19].transform;
		Ter_Vars(m, false, false);
		Ter_Building("Police_HQ_20", m, Ter_At(20, 0, 10), new Vector3(30, 10, 10));
		for (int i = 0; i < 2; i++) {
			Ter_Door("Door20_" + (i + 1), m, Ter_At(20, -5 + i * 10, 4));
		}
		for (int i = 0; i < 4; i++) {
			Ter_Man("Terror20_" + (i + 1), m, Ter_At(20, -30 + i * 20, i % 2 == 0 ? -25 : 35), i % 2 == 1, 15);
		}

		// 24 (M4 stage 2): three terrorists' cars to run over with any car (Dth_Car, layer 9); a shot one fails it (Mi_4_4)
		m = Missions[23].transform;
		Ter_Vars(m, true, false);
		Scene_Kit.Add<Mi_4_4>("Mi_4_4", m);
		City_Car("Car_24", 0, m, Ter_At(24, 0, -40), 0);
		for (int i = 0; i < 3; i++) {
			GameObject car = Scene_Kit.Obj("Terror_Car24_" + (i + 1), m, Ter_At(24, -30 + i * 30, 20));
			Scene_Kit.Box(car, Car_Size, true).center = new Vector3(0, 0.75f, 0);
			Dth_Car dth = car.AddComponent<Dth_Car>();
			dth.Sht_Ai_cs = Ter_Man("Terror24_" + (i + 1), car.transform, Ter_At(24, -30 + i * 30 + 2.5f, 20), false, 20);
			if (i == 0) {
				Ter_Target("Target24", car.transform, car.transform.position);
			}
		}

		// 16 (M8 stage 1): the broken bridge and the barrier; the terrorist on the far bank; one kill wins (M16_Video)
		m = Missions[15].transform;
		Ter_Vars(m, false, false);
		Scene_Kit.Add<Mi_16_Set>("Mi_16_Set", m);
		Scene_Kit.Add<M16_Video>("M16_Video", m);
		Ter_Building("Bridge16_Near", m, Ter_At(16, 0, -20), new Vector3(10, 1, 30));
		Ter_Building("Bridge16_Far", m, Ter_At(16, 0, 30), new Vector3(10, 1, 30));
		Ter_Building("Barrier_16", m, Ter_At(16, 0, -5), new Vector3(10, 2, 1));
		Ter_Man("Terror16", m, Ter_At(16, 0, 40) + Vector3.up, false, 20);
		Ter_Target("Target16", m, Ter_At(16, 0, 40) + Vector3.up);

		// 10 (M5 stage 1): four hostages (EnaDesCanvs) wait for the player (Can_We_Go asks Talk_M10), then walk to the exit;
		// two terrorists by the exit shoot civilians in range (CanShoot_Civics, hostages tagged Enemy); a hit hostage fails it
		m = Missions[9].transform;
		Transform exit = Scene_Kit.Obj("Exit_10", m, Ter_At(10, 0, 40)).transform;
		GameObject ask = Scene_Kit.Obj("Hostages_10", m, Ter_At(10, 0, 0));
		ask.layer = 2;
		Scene_Kit.Box(ask, new Vector3(12, 4, 12), true).center = new Vector3(0, 2, 0);
		ask.AddComponent<Can_We_Go>();
		for (int i = 0; i < 4; i++) {
			GameObject civ = Scene_Kit.Obj("Hostage10_" + (i + 1), m, Ter_At(10, -3 + i * 2, 0));
			civ.tag = "Enemy";
			civ.layer = 2;
			Ter_Body(civ);
			EnaDesCanvs walk = civ.AddComponent<EnaDesCanvs>();
			walk.IsCitizen = true;
			walk.My_NVM = civ.AddComponent<NavMeshAgent>();
			walk.My_Anim = civ.AddComponent<Animation>();
			walk.TargetPos = exit;
		}
		for (int i = 0; i < 2; i++) {
			Ter_Man("Terror10_" + (i + 1), m, Ter_At(10, i == 0 ? -6 : 6, 32), false, 12).CanShoot_Civics = true;
		}

		// 26 (M6 stage 2): the thief (a citizen, Fist_To_Citizen) runs his path, the arrow on him; killed he wins (Mi_6_6),
		// at the path's end he is gone (Failed)
		m = Missions[25].transform;
		SWS.PathManager run = Scene_Kit.Add<SWS.PathManager>("Thief_Path_26", m);
		for (int i = 0; i < 4; i++) {
			Scene_Kit.Obj("Waypoint" + (i + 1), run.transform, Ter_At(26, i % 2 == 0 ? 0 : 20, 30 * (i + 1)));
		}
		GameObject thief = Scene_Kit.Obj("Thief_26", m, Ter_At(26, 0, 0));
		thief.tag = "Enemy";
		Ter_Body(thief);
		thief.AddComponent<Rigidbody>().isKinematic = true;
		NavMeshAgent legs = thief.AddComponent<NavMeshAgent>();
		legs.speed = 3;
		thief.AddComponent<SWS.navMove>().pathContainer = run;
		Fist_To_Citizen man = thief.AddComponent<Fist_To_Citizen>();
		man.My_NVM = legs;
		man.My_Anim = thief.AddComponent<Animation>();
		thief.AddComponent<Spawn_Objects>().Targeting = true;
		Mi_6_6 chase = Scene_Kit.Add<Mi_6_6>("Mi_6_6", m);
		chase.Thief_Man = man;
		Ter_Border("Escape_26", m, Ter_At(26, 20, 120)).Thief_Gone = chase;

		// 12 (M6 stage 1): the sniper spot (Spawn_Objects Mis_12) sets the player on the roof by the garden with the sniper's
		// bullet camera (Mis_12 on Get_PlayerCar's projectile); three terrorists walk to the garden: the last one's death wins
		// (Failed_12), one crossing the border fails it (FiledInc); the first one's kill shows its clip (MI_12_Video)
		m = Missions[11].transform;
		GameObject meet = Scene_Kit.Hidden("Meeting_12", m);
		Spawn_Objects spot = Ter_Target("Sniper_Spot_12", m, Ter_At(12, 0, 0));
		Scene_Kit.Box(spot.gameObject, new Vector3(6, 4, 6), true).center = new Vector3(0, 2, 0);
		spot.Mis_12 = true;
		spot.NextEle = meet;
		Transform mt = meet.transform;
		Ter_Building("Sniper_Roof_12", mt, new Vector3(119.12f, 0, 249.53f), new Vector3(3, 16.5f, 3));
		Failed_12 garden = meet.AddComponent<Failed_12>();
		garden.Civics = new Animation[2];
		for (int i = 0; i < 2; i++) {
			garden.Civics[i] = Scene_Kit.Obj("Guest12_" + (i + 1), mt, new Vector3(116 + i * 6, 0, 285)).AddComponent<Animation>();
		}
		garden.BorderCross = Ter_Border("Garden_Border_12", mt, new Vector3(119, 0, 300)).gameObject;
		garden.BorderCross.GetComponent<Mission_Border>().Garden = garden;
		SWS.PathManager way = Scene_Kit.Add<SWS.PathManager>("Garden_Path_12", mt);
		Scene_Kit.Obj("Waypoint1", way.transform, new Vector3(119, 0, 290));
		Scene_Kit.Obj("Waypoint2", way.transform, new Vector3(119, 0, 280));
		GameObject clip = Scene_Kit.Hidden("Kill_Clip_12", mt);
		clip.AddComponent<EnaDesCanvs>().CFCanvas = true;
		clip.AddComponent<Removed_After>().AfterSec = 2;
		for (int i = 0; i < 3; i++) {
			Shoot_AI t = Ter_Man("Terror12_" + (i + 1), mt, new Vector3(110 + i * 9, 0, 360 + i * 40), false, 0);
			t.AI_NVM.speed = 1.5f;
			t.gameObject.AddComponent<SWS.navMove>().pathContainer = way;
			MI_12_Video video = t.gameObject.AddComponent<MI_12_Video>();
			video.My_Anim = t.AI_Anim;
			video.ShowVideo = i == 0;
			video.BorderObj = clip;
			garden.Last_Terror = t;
		}
		GameObject bullet = Scene_Kit.Obj("Sniper_Bullet", Prefabs);
		bullet.tag = "Blt";
		Ter_Sphere(bullet, 0.1f).center = Vector3.zero;
		Projectile fly = bullet.AddComponent<Projectile>();
		fly.m_Speed = 100;
		fly.m_Lifespan = 3;
		Mis_12 bulletCam = bullet.AddComponent<Mis_12>();
		bulletCam.Projectile_Cams = bullet.AddComponent<Camera>();
		Car_Getter.Bullet_Projectile = bullet;
	}

	static Vector3 Ter_At(int n, float dx, float dz)
	{
		int[] order = { 8, 10, 12, 16, 20, 24, 26, 29 };
		return new Vector3(-420 + System.Array.IndexOf(order, n) * 120 + dx, 0, -100 + dz);
	}

	/// <summary>ResetVars (kill count and the add-time offer reset when the mission starts; m4_4 and m9_9 let 24 and 29 win).</summary>
	static void Ter_Vars(Transform m, bool m4_4, bool m9_9)
	{
		ResetVars vars = Scene_Kit.Add<ResetVars>("Vars", m);
		vars.Want_Ads = true;
		vars.m4_4 = m4_4;
		vars.m9_9 = m9_9;
	}

	/// <summary>The point the arrow turns to (Show_Dir) while the mission runs.</summary>
	static Spawn_Objects Ter_Target(string name, Transform parent, Vector3 pos)
	{
		Spawn_Objects so = Scene_Kit.Obj(name, parent, pos).AddComponent<Spawn_Objects>();
		so.Targeting = true;
		return so;
	}

	static void Ter_Building(string name, Transform parent, Vector3 pos, Vector3 size)
	{
		GameObject b = Scene_Kit.Obj(name, parent, pos);
		b.layer = 23;
		Scene_Kit.Box(b, size, false).center = new Vector3(0, size.y / 2, 0);
	}

	/// <summary>A door (layer 2: rays pass) that Open_DoorAnim opens on touch, or, named "Locked", through the keypad.</summary>
	static void Ter_Door(string name, Transform parent, Vector3 pos)
	{
		GameObject door = Scene_Kit.Obj(name, parent, pos);
		door.layer = 2;
		Scene_Kit.Box(door, new Vector3(2, 3, 1), true).center = new Vector3(0, 1.5f, 0);
		Open_DoorAnim open = door.AddComponent<Open_DoorAnim>();
		open.My_Anim = door.AddComponent<Animator>();
		open.My_Anim.enabled = false;
	}

	static void Ter_Body(GameObject go)
	{
		CapsuleCollider caps = go.AddComponent<CapsuleCollider>();
		caps.center = new Vector3(0, 1, 0);
		caps.radius = 0.4f;
	}

	static SphereCollider Ter_Sphere(GameObject go, float radius)
	{
		SphereCollider s = go.AddComponent<SphereCollider>();
		s.center = new Vector3(0, 1, 0);
		s.radius = radius;
		s.isTrigger = true;
		return s;
	}

	/// <summary>
	/// A terrorist: body (the shots' target; a kinematic body so its range's triggers reach Shoot_AI), the gun (SimpleTurret,
	/// always on for a follower, on in range for the others) and the range (layer 2: rays pass).
	/// </summary>
	static Shoot_AI Ter_Man(string name, Transform parent, Vector3 pos, bool follow, float range)
	{
		GameObject t = Scene_Kit.Obj(name, parent, pos);
		Ter_Body(t);
		t.AddComponent<Rigidbody>().isKinematic = true;
		Shoot_AI ai = t.AddComponent<Shoot_AI>();
		ai.AI_Anim = t.AddComponent<Animation>();
		ai.AI_NVM = t.AddComponent<NavMeshAgent>();
		ai.Follow = follow;
		ai.Fire_InRange = !follow && range > 0;
		ai.MyBlood = Scene_Kit.Hidden("Blood", t.transform);
		ai.MyGun = Scene_Kit.Add<SimpleTurret>("Gun", t.transform);
		ai.MyGun.m_SqrFireRange = follow ? 35 : range * range;
		ai.MyGun.enabled = follow;
		if (range > 0) {
			GameObject r = Scene_Kit.Obj("Range", t.transform);
			r.layer = 2;
			Ter_Sphere(r, range);
		}
		return ai;
	}

	static Mission_Border Ter_Border(string name, Transform parent, Vector3 pos)
	{
		GameObject go = Scene_Kit.Obj(name, parent, pos);
		go.layer = 2;
		Scene_Kit.Box(go, new Vector3(30, 4, 4), true).center = new Vector3(0, 2, 0);
		return go.AddComponent<Mission_Border>();
	}
}

/// <summary>
/// Stands in for the animation events that end missions 12 and 26: a living terrorist crossing into the garden fails 12
/// (Failed_12.FiledInc), the thief reaching his way out fails 26 (Mi_6_6.Failed).
/// </summary>
public class Mission_Border : MonoBehaviour
{
	public Failed_12 Garden;
	public Mi_6_6 Thief_Gone;

	void OnTriggerEnter(Collider col)
	{
		Shoot_AI t = col.GetComponent<Shoot_AI>();
		if (Garden != null && Garden.enabled && t != null && t.Alive) {
			Garden.FiledInc();
		}
		if (Thief_Gone != null && Thief_Gone.Thief_Man != null && col.gameObject == Thief_Gone.Thief_Man.gameObject && !Thief_Gone.Thief_Man.Kill) {
			Thief_Gone.Failed();
		}
	}
}
