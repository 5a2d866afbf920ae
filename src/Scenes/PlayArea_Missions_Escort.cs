using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Missions 9, 11, 13, 14, 15, 18, 19, 25, 27, 28 and 30: the cars to bring and their targets, the boy to escort to his
/// girlfriend, the magnet truck with its containers and the ship, the ConstructorCar, the terrorists' cars, the document.
/// Each mission's objects stand in a row of their own north of the city (x by mission number, z from 450).
/// </summary>
public static partial class PlayArea_Scene
{
	static void Build_Missions_Escort()
	{
		// 9, 11, 14, 25, 30: traffic cars to take (Get_PlayerCar's copy keeps the name) and the target that takes them (LastNode)
		Esc_Cars(9, 4, "Limo1", "Limo2", "Limo3");
		Esc_Cars(11, 10, "MissingCar");
		Esc_Cars(14, 5, "RobCar");

		// 14's hint "Stolen Car In Given Time[OPEN]": the RobCar's locked door asks the keypad (Missions_Chats.Security_Lock,
		// code OPEN) once its six guards are killed
		Ter_Door("Locked", Missions[13].transform, Esc_At(14, 0, -8));
		for (int i = 0; i < 6; i++) {
			Ter_Man("Terror14_" + (i + 1), Missions[13].transform, Esc_At(14, i % 2 == 0 ? -16 : 16, -18 + (i / 2) * 18), false, 15);
		}
		Esc_Cars(25, 12, "WoodLdr");
		Esc_Cars(30, 3, "Bus1", "Bus2");

		// 27: the RedFerrari picks the girlfriend up (Mis_7_7 opens the target; SlowMotionEffect slows a "Ferrari") and brings her back
		Spawn_Objects back = Esc_Cars(27, 5, "RedFerrari");
		back.gameObject.SetActive(false);
		Spawn_Objects pick = Esc_Point("Pickup27", Missions[26].transform, Esc_At(27, 0, 50), new Vector3(10, 4, 10));
		pick.Mis_7_7 = true;
		pick.NextEle = back.gameObject;
		pick.gameObject.AddComponent<SlowMotionEffect>();

		// 28: the document, taken on touch (m8_8)
		Esc_Point("Document", Missions[27].transform, Esc_At(28, 0, 100), new Vector3(2, 2, 2)).LastNode = true;

		// 18: the ConstructorCar (Car_Own: driven as it is) to the target (m18, Mis_18); Failed_18 fails the mission when it is wrecked and turns its arrow
		Transform m = Missions[17].transform;
		GameObject cc = Car_Own("ConstructorCar", 18, Esc_At(18, 0, 0), 9);
		Spawn_Objects to = Esc_Point("Target18", m, Esc_At(18, 0, 100), new Vector3(10, 4, 10));
		to.LastNode = to.Mis_18 = true;
		Failed_18 failed = Scene_Kit.Add<Failed_18>("Car_Watch", m);
		failed.Car_Hlth = cc.GetComponent<Car_Health>();
		failed.Car_Arrow = Scene_Kit.Obj("Car_Arrow", cc.transform, Esc_At(18, 0, 0) + Vector3.up * 2.5f).transform;
		failed.TargetLoc = to.transform;
		failed.ConditionCFX = failed.Car_Hlth.SmokeParticle;
		failed.CloseCFX = Scene_Kit.Obj("Car_Lights", cc.transform);

		// 15: the truck's magnet takes a container (tag Container) on touch; five containers, the ship; no win, the time runs out
		m = Missions[14].transform;
		GameObject truck = Car_Own("Magnet_Truck", 15, Esc_At(15, 0, 0), 9);
		GameObject magnet = Scene_Kit.Obj("Magnet", truck.transform, Esc_At(15, 0, -3) + Vector3.up * 2);
		magnet.layer = 2;
		Scene_Kit.Box(magnet, new Vector3(3, 3, 3), true);
		magnet.AddComponent<MagnetEffect>();
		for (int i = 0; i < 5; i++) {
			GameObject box = Scene_Kit.Obj("Container" + (i + 1), m, Esc_At(15, i * 15, 50));
			box.tag = "Container";
			box.AddComponent<Rigidbody>().mass = 500;
			Scene_Kit.Box(box, new Vector3(2.5f, 2.5f, 6), false).center = new Vector3(0, 1.25f, 0);
		}
		Esc_Point("Ship", m, Esc_At(15, 0, 150), new Vector3(20, 6, 40));

		// 19: three terrorists' cars by the giver (M10); shot down (layer 12: no police) each one's cntr_19 counts it, the third wins (ResetVars m19)
		m = Missions[18].transform;
		ResetVars vars = Scene_Kit.Add<ResetVars>("Vars19", m);
		vars.m19 = vars.Want_Ads = true;
		for (int i = 0; i < 3; i++) {
			GameObject holder = Scene_Kit.Obj("Terror_Car" + (i + 1), m, Zones[9].transform.position + new Vector3(-20 + i * 20, -2, 40));
			GameObject car = City_Car("Terror_Car", 0, holder.transform, holder.transform.position, 180);
			Object.DestroyImmediate(car.transform.Find("Door").gameObject);
			GameObject body = car.transform.Find("Body").gameObject;
			body.layer = 12;
			cntr_19 counter = holder.AddComponent<cntr_19>();
			counter.MyHlth = body.GetComponent<Car_Health>();
			counter.MyParent = holder;
		}

		// 13: the boy "BF123" that Mission_Spawn makes at M7's zone; Spawn_Objects Mis_13 sets his ShadowCharacter following the player
		// (My_Hlth: a car kills him), along the route to his girlfriend "GF", whose Mis_13 shows the meeting (cam_move, EnaDesCanvs) and wins
		Vector3 z7 = Zones[6].transform.position;
		z7.y = 0;
		GameObject boy = Scene_Kit.Obj("BF123", Prefabs);
		boy.layer = 2;
		City_Sphere(boy, 15);
		ShadowCharacter shadow = boy.AddComponent<ShadowCharacter>();
		shadow.Ch_Anim = boy.AddComponent<Animation>();
		shadow.Ch_Nvm = boy.AddComponent<NavMeshAgent>();
		shadow.Ch_Nvm.speed = 6;
		shadow.DeathCam = Scene_Kit.Hidden("Death_Cam", boy.transform);
		shadow.DeathCam.AddComponent<Camera>();
		shadow.stop = 2;
		shadow.range = 12;
		shadow.range2 = 15;
		shadow.enabled = false;
		GameObject hlth = Scene_Kit.Obj("Hlth", boy.transform);
		hlth.layer = 2;
		CapsuleCollider caps = hlth.AddComponent<CapsuleCollider>();
		caps.center = new Vector3(0, 1, 0);
		caps.radius = 0.4f;
		caps.isTrigger = true;
		hlth.AddComponent<My_Hlth>().MyParent_cs = shadow;
		GameObject spawn = Scene_Kit.Obj("Boy_Spawn", Root("Escort_Scene", Vector3.zero).transform, z7 + new Vector3(3, 0, 0));
		spawn.layer = 2;
		Scene_Kit.Box(spawn, new Vector3(12, 6, 12), true).center = new Vector3(0, 3, 0);
		spawn.AddComponent<Mission_Spawn>().MissionMan = boy;

		m = Missions[12].transform;
		Scene_Kit.Add<Spawn_Objects>("Boy_Go", m).Mis_13 = true;
		for (int i = 1; i <= 3; i++) {
			Scene_Kit.Obj("Route13_" + i, m, z7 + new Vector3(3, 0, -8 * i));
		}
		GameObject gf = Scene_Kit.Obj("GF", m, z7 + new Vector3(3, 0, -34));
		gf.layer = 2;
		City_Sphere(gf, 1.5f);
		GameObject meet = Scene_Kit.Hidden("Meet_Cam", m);
		meet.transform.position = gf.transform.position + new Vector3(0, 3, 6);
		meet.AddComponent<Camera>();
		meet.AddComponent<cam_move>().MainGirl = Scene_Kit.Obj("Cutscene_Girl", meet.transform, gf.transform.position);
		EnaDesCanvs canvs = meet.AddComponent<EnaDesCanvs>();
		canvs.Mis_13 = canvs.MainCanVas = canvs.CFCanvas = true;
		gf.AddComponent<Mis_13>().Cam = meet;
	}

	static Vector3 Esc_At(int n, float dx, float dz)
	{
		return new Vector3(n * 40 - 600 + dx, 0, 450 + dz);
	}

	/// <summary>Mission n's cars of one kind in a row and, 100 m ahead, the target that the arrow points at.</summary>
	static Spawn_Objects Esc_Cars(int n, int kind, params string[] names)
	{
		Transform m = Missions[n - 1].transform;
		for (int i = 0; i < names.Length; i++) {
			City_Car(names[i], kind, m, Esc_At(n, i * 15, 0), 0);
		}
		Spawn_Objects target = Esc_Point("Target" + n, m, Esc_At(n, 0, 100), new Vector3(10, 4, 10));
		target.LastNode = true;
		return target;
	}

	/// <summary>A Spawn_Objects trigger point on the ground (layer 2: rays pass), pointed at by the arrow when it comes on.</summary>
	static Spawn_Objects Esc_Point(string name, Transform parent, Vector3 pos, Vector3 size)
	{
		GameObject go = Scene_Kit.Obj(name, parent, pos);
		go.layer = 2;
		Scene_Kit.Box(go, size, true).center = new Vector3(0, size.y / 2, 0);
		Spawn_Objects so = go.AddComponent<Spawn_Objects>();
		so.Targeting = true;
		return so;
	}
}
