using UnityEngine;

/// <summary>
/// Missions 1-7, 17 and 21-23: their targets (Spawn_Objects LastNode, shown by the arrow), the cars to deliver,
/// mission 4's injured man with the stretcher and mission 6's witness. Each mission's objects sit north of its giver.
/// </summary>
public static partial class PlayArea_Scene
{
	static void Build_Missions_Cars()
	{
		// 1, 5, 7, 17: reach the target (7 also frees the girl, its Mis_7)
		Car_Target(1, 1);
		Car_Target(5, 3);
		Car_Target(7, 4).Mis_7 = Scene_Kit.Obj("M7_Girl", Missions[6].transform, Car_At(4, 266));
		Car_Target(17, 9);

		// 2: the hotel's Ferrari (SO_Car2, left to its Despawn_Range_out once delivered); its spot turns the arrow to the target
		Spawn_Objects t2 = Car_Target(2, 1);
		t2.gameObject.SetActive(false);
		GameObject ferrari = Car_Own("Ferrari", 2, Car_At(1, 120), 9);
		t2.SO_Car2 = ferrari.GetComponent<Spawn_Objects>();
		t2.Des_RO_Enable = new Despawn_Range_out[] { ferrari.GetComponent<Despawn_Range_out>() };
		Spawn_Objects spot = Car_Node("Ferrari_Spot", 2, Car_At(1, 120));
		spot.Spawn_Next = true;
		spot.NextEle = t2.gameObject;

		// 3, 21, 22, 23: parked cars that Get_PlayerCar swaps for the city's drivable ones, keeping their names
		Car_Target(3, 2);
		City_Car("Loader", 12, Missions[2].transform, Car_At(2, 120), 90);
		Car_Target(21, 1);
		City_Car("Limited", 0, Missions[20].transform, Car_At(1, 120), 90);
		Car_Target(22, 2);
		for (int i = 1; i <= 3; i++) {
			City_Car("Monster_" + i, 11, Missions[21].transform, Car_At(2, 100 + i * 12), 90);
		}
		Car_Target(23, 3);
		City_Car("Ferrari", 5, Missions[22].transform, Car_At(3, 112), 90);
		City_Car("Ginni", 5, Missions[22].transform, Car_At(3, 136), 90);

		// 4: any ambulance (the city's drivable one carries the Car_Dir arrow); at the injured man Mis_4 stops and renames it,
		// the stretcher takes him in, then the hospital appears
		GameObject dir = Scene_Kit.Obj("Car_Dir", Player_Cars[2].transform);
		dir.transform.localPosition = new Vector3(0, 3, 0);
		dir.AddComponent<MeshRenderer>();
		dir.AddComponent<Car_Dir>();
		Transform m4 = Missions[3].transform;
		Spawn_Objects hospital = Car_Target(4, 2);
		hospital.gameObject.SetActive(false);
		Spawn_Objects injured = Car_Node("M4_Injured", 4, Car_At(2, 120));
		injured.Mis_4 = true;
		Streacher_Run stretcher = Scene_Kit.Obj("Stretcher", m4, Car_At(2, 126)).AddComponent<Streacher_Run>();
		stretcher.streacher = true;
		stretcher.Injured_Man = Scene_Kit.Obj("Injured_Man", m4, Car_At(2, 124));
		stretcher.ParkingPlace = hospital.gameObject;
		stretcher.gameObject.SetActive(false);
		injured.NextEle = stretcher.gameObject;

		// 6: the witness car (layer 10) at Mis_6 stops, the witness walks in (M6_Video); when he is gone M6_LastNode shows the target
		Car_Own("Witness_Taxi", 6, Car_At(3, 60), 10);
		Spawn_Objects pickup = Car_Node("M6_Pickup", 6, Car_At(3, 140));
		pickup.Mis_6 = true;
		GameObject witness = pickup.NextEle = Scene_Kit.Obj("Witness", Missions[5].transform, Car_At(3, 146));
		witness.transform.rotation = Quaternion.Euler(0, 180, 0);
		witness.SetActive(false);
		M6_Video video = pickup.MyVideo = witness.AddComponent<M6_Video>();
		video.enabled = false;
		video.MyAnim = witness.AddComponent<Animation>();
		GameObject cam = Scene_Kit.Hidden("Witness_Cam", witness.transform);
		cam.transform.localPosition = new Vector3(4, 2, 4);
		video.VideoCam = cam.AddComponent<Camera>();
		Spawn_Objects t6 = Car_Target(6, 3);
		t6.gameObject.SetActive(false);
		witness.AddComponent<M6_LastNode>().CFXLastNode = t6.gameObject;
	}

	static Vector3 Car_At(int giver, float z)
	{
		return new Vector3(-420 + (giver - 1) * 100, 0, z);
	}

	/// <summary>A trigger that the arrow points at while it is on.</summary>
	static Spawn_Objects Car_Node(string name, int mission, Vector3 pos)
	{
		GameObject go = Scene_Kit.Obj(name, Missions[mission - 1].transform, pos + Vector3.up);
		Scene_Kit.Box(go, new Vector3(8, 6, 8), true);
		Spawn_Objects so = go.AddComponent<Spawn_Objects>();
		so.Targeting = true;
		return so;
	}

	static Spawn_Objects Car_Target(int mission, int giver)
	{
		Spawn_Objects so = Car_Node("M" + mission + "_Target", mission, Car_At(giver, 260));
		so.LastNode = true;
		return so;
	}

	/// <summary>
	/// A mission's own car, driven as it is (door "AfterCar"); it leaves the mission on start (DontParented) so it
	/// outlives it, and once its Spawn_Objects turns off (Active_Des_cs) Despawn_Range_out removes it out of range.
	/// </summary>
	static GameObject Car_Own(string name, int mission, Vector3 pos, int layer)
	{
		GameObject car = Scene_Kit.Obj(name, Missions[mission - 1].transform, pos);
		car.layer = layer;
		car.AddComponent<Rigidbody>().mass = 1000;
		Scene_Kit.Box(car, Car_Size, false).center = new Vector3(0, 0.75f, 0);
		City_Health(car, car);
		GameObject door = Scene_Kit.Obj("Door", car.transform);
		door.tag = "AfterCar";
		door.layer = 2;
		Scene_Kit.Box(door, new Vector3(6, 2, 3), true).center = new Vector3(0, 1, 0);
		Spawn_Objects so = car.AddComponent<Spawn_Objects>();
		so.DontParented = so.Active_Des_cs = true;
		car.AddComponent<Despawn_Range_out>().enabled = false;
		return car;
	}
}
