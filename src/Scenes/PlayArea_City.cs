using net.evtanex.AutoQualityChooser;
using net.evtanex.FPSCounter;
using PathologicalGames;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The play area's city: the ground, buildings on layer 23, the traffic sets that AutoSettings picks, the drivable
/// cars of Get_PlayerCar, the police (pool, spawner, station), pedestrians on paths, street lights and effects.
/// Everything stands under the City root; AutoSettings gets its own root after it.
/// </summary>
public static partial class PlayArea_Scene
{
	internal static GameObject City, Ground, Car_Blast, Police_Car, Police_Point;
	internal static GameObject[] Buildings, Traffic_Sets, Player_Cars, Citizens;
	internal static SpawnPool Spawn_Pool, Police_Pool;
	internal static Police_Spawner Police_Station;
	internal static AutoSettings Auto_Settings;
	internal static SWS.PathManager[] Walk_Paths, Flee_Paths;

	/// <summary>Drivable car N (Get_PlayerCar.PlayerCars[N]) replaces a car whose door trigger is tagged "CarN".</summary>
	static readonly string[] Car_Kinds = { "Sedan", "Taxi", "Ambulance", "Bus", "Limo", "Sports", "Pickup", "Van", "Truck", "Jeep", "Coupe", "Monster", "Loader" };
	/// <summary>The high set's traffic (kind numbers); the mid set takes the first 8, the low set the first 4.</summary>
	static readonly int[] Traffic_Kinds = { 2, 3, 4, 0, 1, 5, 2, 3, 4, 3, 7, 8 };
	static readonly Vector3 Car_Size = new Vector3(2, 1.5f, 4.5f);

	static partial void Build_City()
	{
		City = Root("City", Vector3.zero);
		Transform c = City.transform;

		// Ground and buildings (rope targets, 40 m ahead of the start and 60 m apart)
		Ground = Scene_Kit.Obj("Ground", c, new Vector3(0, -0.5f, 0));
		Scene_Kit.Box(Ground, new Vector3(2000, 1, 2000), false);
		Buildings = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			Buildings[i] = Scene_Kit.Obj("Building" + (i + 1), c, new Vector3(-60 + i * 60, 30, -300));
			Buildings[i].layer = 23;
			Scene_Kit.Box(Buildings[i], new Vector3(20, 60, 20), false);
		}

		// Effects: the car blast (hurts, burns out, drops money) and the particle-rate quality singletons
		GameObject quality = Scene_Kit.Obj("Quality", c);
		quality.AddComponent<FramerateCounter>();
		quality.AddComponent<AutoQualityChooser>();
		Car_Blast = Scene_Kit.Obj("Car_Blast", Prefabs);
		Car_Blast.tag = "BigBlast";
		Car_Blast.layer = 2;
		City_Sphere(Car_Blast, 4);
		Car_Blast.AddComponent<ParticleSystem>().duration = 3;
		Car_Blast.AddComponent<BlastCarDestroyer>().TimeDealyDestroy = 5;
		City_Effect("Fire", Car_Blast.transform, false, 2).gameObject.AddComponent<CFX_AutoDestructShuriken>();
		Scene_Kit.Obj("Debris", Car_Blast.transform).AddComponent<Removed_After>().AfterSec = 3;
		GameObject cash = Scene_Kit.Obj("Money_Pickup", Car_Blast.transform, new Vector3(0, 0.5f, 7));
		cash.layer = 2;
		City_Sphere(cash, 1);
		SoundEffect coin = cash.AddComponent<SoundEffect>();
		coin.SoundClip = AudioClip.Create("Coin", 22050, 1, 44100, false);
		cash.AddComponent<Add_Money>().MySounds = coin;
		for (int i = 0; i < 2; i++) {
			City_Effect("Fountain" + (i + 1), c, true, 5).transform.position = new Vector3(-30 + i * 60, 0, -340);
		}

		// Drivable cars (templates that Get_PlayerCar copies): layer 9 knocks street lights, the siren shows while driven
		Player_Cars = new GameObject[Car_Kinds.Length];
		for (int i = 0; i < Car_Kinds.Length; i++) {
			GameObject pc = Player_Cars[i] = Scene_Kit.Obj("Player_" + Car_Kinds[i], Prefabs);
			pc.layer = 9;
			pc.AddComponent<Rigidbody>().mass = 1000;
			Scene_Kit.Box(pc, Car_Size, false).center = new Vector3(0, 0.75f, 0);
			City_Health(pc, pc);
			City_Door(pc, i);
			GameObject siren = Scene_Kit.Obj("Siren", pc.transform, new Vector3(0, 1.6f, 0));
			On_Off onOff = siren.AddComponent<On_Off>();
			onOff.TagObj = pc;
			onOff.Comp_Tag = "Player";
			onOff.Me = siren.AddComponent<MeshRenderer>();
			onOff.Me.enabled = false;
		}
		Car_Getter.PlayerCars = Player_Cars;

		// Traffic: three parked sets by memory (AutoSettings turns one on), two rows along the street, in the container that
		// Gliding_Start hides while the glider is worn
		string[] sets = { "Traffic_Low", "Traffic_Mid", "Traffic_High" };
		int[] counts = { 4, 8, 12 };
		Traffic_Sets = new GameObject[3];
		Transform traffic = Scene_Kit.Obj("TrafficCarsContainer", c).transform;
		for (int s = 0; s < 3; s++) {
			Traffic_Sets[s] = Scene_Kit.Hidden(sets[s], traffic);
			int[] seen = new int[Car_Kinds.Length];
			for (int i = 0; i < counts[s]; i++) {
				int k = Traffic_Kinds[i];
				string name = Car_Kinds[k] + (++seen[k] > 1 ? "_" + seen[k] : "");
				City_Car(name, k, Traffic_Sets[s].transform, new Vector3(-75 + (i % 6) * 30, 0, i < 6 ? -380 : -410), 90);
			}
		}

		// Police: the pooled chasing car, the spawner it comes from (swapped with traffic by Police_Spawner)
		Police_Pool = City_Pool("PoliceRCC", c);
		Police_Car = Scene_Kit.Obj("Police_Car", Prefabs);
		Rigidbody prb = Police_Car.AddComponent<Rigidbody>();
		prb.mass = 1000;
		NavMeshAgent agent = Police_Car.AddComponent<NavMeshAgent>();
		agent.speed = 12;
		agent.stoppingDistance = 2;
		AutoFind_Car find = Police_Car.AddComponent<AutoFind_Car>();
		find.My_RigiBdy = prb;
		find.My_Nvm = agent;
		find.Self_Obj = Police_Car.transform;
		Police_Car.AddComponent<Automatic_CarMove>();
		GameObject pbody = Scene_Kit.Obj("Body", Police_Car.transform);
		pbody.tag = "Police";
		Scene_Kit.Box(pbody, Car_Size, false).center = new Vector3(0, 0.75f, 0);
		City_Health(pbody, Police_Car);
		Police_Point = Scene_Kit.Hidden("Police_Point", c);
		Police_Point.transform.position = new Vector3(150, 0, -380);
		Police_Point.transform.rotation = Quaternion.Euler(0, -90, 0);
		Police_Point.AddComponent<SpawnPoliceCar>().Spawn_PoliceCar = Police_Car;
		Police_Station = Scene_Kit.Add<Police_Spawner>("Police_Station", c);
		Police_Station.TrafficSpawner = Traffic_Sets[2];
		Police_Station.PoliceSpawner = Police_Point;

		// Pedestrians: the "Spawn" pool's citizens, walk and flee paths, six spawn zones entered by the player's SpawnCh
		Spawn_Pool = City_Pool("Spawn", c);
		Citizens = new GameObject[] { City_Citizen("Citizen_Man"), City_Citizen("Citizen_Woman") };
		Walk_Paths = new SWS.PathManager[] { City_Path("Walk_Path1", c, -140, -10, -345, -335), City_Path("Walk_Path2", c, 10, 140, -345, -335) };
		Flee_Paths = new SWS.PathManager[] { City_Path("Flee_Path1", c, -250, -200, -250, -200), City_Path("Flee_Path2", c, 200, 250, -250, -200) };
		for (int i = 0; i < 6; i++) {
			GameObject sp = Scene_Kit.Obj("Ped_Spawner" + (i + 1), c, new Vector3(-125 + i * 50, 0, -325));
			sp.layer = 2;
			Scene_Kit.Box(sp, new Vector3(20, 6, 16), true).center = new Vector3(0, 3, 0);
			SpawnWithMaxLimit spawner = sp.AddComponent<SpawnWithMaxLimit>();
			spawner.prefeb = new Transform[] { Citizens[0].transform, Citizens[1].transform };
			spawner.PrefebWayPointPath = Walk_Paths[i / 3];
			spawner.AlterNativePath = Flee_Paths;
			spawner.StartingPoint = i % 3;
		}
		GameObject check = Scene_Kit.Obj("Spawn_Check", Player.transform);
		check.transform.localPosition = new Vector3(0, 1, -2);
		check.tag = "SpawnCh";
		check.layer = 2;
		check.AddComponent<Rigidbody>().isKinematic = true;
		City_Sphere(check, 0.3f);

		// Street lights on the sidewalk between the rows: a car (layer 9) knocks one loose, it comes back after 10 s
		for (int i = 0; i < 4; i++) {
			GameObject pole = Scene_Kit.Obj("Pole", Scene_Kit.Obj("Street_Light" + (i + 1), c, new Vector3(-60 + i * 40, 0, -395)).transform);
			pole.layer = 2;
			Rigidbody lrb = pole.AddComponent<Rigidbody>();
			lrb.isKinematic = true;
			Scene_Kit.Box(pole, new Vector3(0.3f, 6, 0.3f), false).center = new Vector3(0, 3, 0);
			Scene_Kit.Box(pole, new Vector3(1.5f, 6, 1.5f), true).center = new Vector3(0, 3, 0);
			BrakeStrret_Light light = pole.AddComponent<BrakeStrret_Light>();
			light.Street_Rigi = lrb;
			light.MySelf = pole;
		}

		// Settings from the machine's memory: view distance and the traffic set, after the city exists
		Auto_Settings = Root("City_Settings", Vector3.zero).AddComponent<AutoSettings>();
		Auto_Settings.Selected_w = Police_Station;
		Auto_Settings.Main_Camera = Main_Cam;
		Auto_Settings.RCC_Car_Camera = Car_Cam;
		Auto_Settings.All_Trfc_Spawner = Traffic_Sets;
	}

	/// <summary>
	/// A traffic car: the root's Rigidbody, the solid "Body" (tagged TrafficCar, its Car_Health takes the shots and
	/// the rope's pull) and the "Door" trigger tagged "Car"+no (ignored by rays) where the player can take it.
	/// </summary>
	internal static GameObject City_Car(string name, int no, Transform parent, Vector3 pos, float yaw)
	{
		GameObject car = Scene_Kit.Obj(name, parent, pos);
		car.transform.rotation = Quaternion.Euler(0, yaw, 0);
		car.AddComponent<Rigidbody>().mass = 100;
		GameObject body = Scene_Kit.Obj("Body", car.transform);
		body.tag = "TrafficCar";
		Scene_Kit.Box(body, Car_Size, false).center = new Vector3(0, 0.75f, 0);
		City_Health(body, car);
		City_Door(car, no);
		return car;
	}

	static void City_Door(GameObject car, int no)
	{
		GameObject door = Scene_Kit.Obj("Door", car.transform);
		door.tag = "Car" + no;
		door.layer = 2;
		Scene_Kit.Box(door, new Vector3(6, 2, 3), true).center = new Vector3(0, 1.2f, 0);
	}

	static Car_Health City_Health(GameObject on, GameObject car)
	{
		Car_Health h = on.AddComponent<Car_Health>();
		h.MyParent = car;
		h.Blast_Obj_Car = Car_Blast;
		h.SmokeParticle = City_Effect("Smoke", car.transform, true, 5).gameObject;
		h.SmokeParticle.SetActive(false);
		return h;
	}

	static ParticleSystem City_Effect(string name, Transform parent, bool loop, float duration)
	{
		ParticleSystem ps = Scene_Kit.Add<ParticleSystem>(name, parent);
		ps.loop = loop;
		ps.duration = duration;
		if (loop) {
			ps.gameObject.AddComponent<ParticleAmountIncreaser>();
		}
		return ps;
	}

	static void City_Sphere(GameObject go, float radius)
	{
		SphereCollider s = go.AddComponent<SphereCollider>();
		s.radius = radius;
		s.isTrigger = true;
	}

	static SpawnPool City_Pool(string name, Transform parent)
	{
		SpawnPool pool = Scene_Kit.Add<SpawnPool>(name, parent);
		pool.poolName = name;
		return pool;
	}

	/// <summary>A pedestrian template for the "Spawn" pool: tagged Enemy (rope pull), walking its path with a NavMeshAgent.</summary>
	static GameObject City_Citizen(string name)
	{
		GameObject man = Scene_Kit.Obj(name, Prefabs);
		man.tag = "Enemy";
		CapsuleCollider caps = man.AddComponent<CapsuleCollider>();
		caps.center = new Vector3(0, 1, 0);
		caps.radius = 0.4f;
		Rigidbody rb = man.AddComponent<Rigidbody>();
		rb.mass = 80;
		rb.isKinematic = true;
		NavMeshAgent nav = man.AddComponent<NavMeshAgent>();
		nav.speed = 1.5f;
		man.AddComponent<SWS.navMove>();
		Fist_To_Citizen ftc = man.AddComponent<Fist_To_Citizen>();
		ftc.My_NVM = nav;
		ftc.My_Anim = man.AddComponent<Animation>();
		return man;
	}

	/// <summary>A loop of four waypoints (the path's children) around the rectangle x0..x1, z0..z1.</summary>
	static SWS.PathManager City_Path(string name, Transform parent, float x0, float x1, float z0, float z1)
	{
		SWS.PathManager path = Scene_Kit.Add<SWS.PathManager>(name, parent);
		Vector3[] corners = { new Vector3(x0, 0, z0), new Vector3(x1, 0, z0), new Vector3(x1, 0, z1), new Vector3(x0, 0, z1) };
		for (int i = 0; i < 4; i++) {
			Scene_Kit.Obj("Waypoint" + (i + 1), path.transform, corners[i]);
		}
		return path;
	}
}
