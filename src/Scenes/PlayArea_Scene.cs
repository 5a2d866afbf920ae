/*
 * Builds the whole PlayArea scene in code and wires every component's fields to the objects it
 * needs. Build starts with an inactive Prefabs holder. It then adds the managers, canvases, touch
 * controls, tutorial, HUD, popups, the player with its camera and weapons, the glider, the ten
 * giver zones, the 30 mission objects, the gun shop and the glider terrace. Each top-level object
 * comes from Root, which creates it inactive and appends it to Roots. Build_City and
 * Build_Missions run once the statics above are filled, since the mission builders index Missions
 * and Zones. Only then are the roots activated in list order, so components start with their
 * references already set.
 */
using System.Collections.Generic;
using ControlFreak2;
using I2.Loc;
using Opsive.ThirdPersonController;
using Opsive.ThirdPersonController.Abilities;
using Opsive.ThirdPersonController.Inventory;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The "PlayArea" scene's core: the managers, the canvases (HUD, touch controls, mission, briefing,
/// popups, car), the player with its controller, abilities, weapons, scripts and camera, the
/// tutorial, the ten mission zones, Mission_Stuff's 30 missions, the gun shop and the glider
/// terrace. The city (PlayArea_City.cs) and the missions' objects (PlayArea_Missions*.cs) are added
/// before the roots are activated.
/// </summary>
public static partial class PlayArea_Scene
{
	// For the city and mission builders. Templates (prefabs) sit under the inactive Prefabs holder, so their copies come out active.
	internal static GameObject Player, Managers, Glider_Model;
	/// <summary>
	/// Holder for templates and mission objects. It is created inactive in Build, so nothing under
	/// it runs until it is copied or moved out.
	/// </summary>
	internal static Transform Prefabs;
	internal static Camera Main_Cam, Car_Cam;
	internal static GameObject Main_Canvas, CF_Canvas, RCC_Canvas, Mission_Canvas, Talk_Canvas, Popup_Canvas;
	internal static Mission_Stuff Mission_Stuff;
	internal static Missions_Chats Chats;
	internal static Get_PlayerCar Car_Getter;
	internal static CharacterHealth Player_Health;
	internal static Police_Stars Stars;
	internal static ShootableWeapon[] Guns;
	/// <summary>
	/// Missions[i] is mission i+1's object, so builders use Missions[n - 1]. Zones[n - 1] is the
	/// giver zone tagged "M" + n.
	/// </summary>
	internal static GameObject[] Missions, Zones;
	/// <summary>Roots activated in this order at the end (managers first); the other builders may add theirs.</summary>
	internal static readonly List<GameObject> Roots = new List<GameObject>();

	/// <summary>
	/// The Player root is placed here. The main camera's start position is derived from it.
	/// </summary>
	static readonly Vector3 Player_Start = new Vector3(0, 0, -350);
	// Each mission's reward as its briefing promises (per car times the count; $2000 where it names none) and its time
	static readonly int[] Reward = { 1000, 2000, 2000, 2000, 2000, 2000, 2000, 8000, 4500, 2000, 2000, 2000, 2000, 5550, 2000,
		2000, 2000, 2000, 3000, 2000, 2500, 3600, 2500, 1800, 2600, 2000, 1500, 2800, 3600, 5100 };
	/// <summary>
	/// Same index as Reward; each pair goes to data[i] in Build. Mission 9 (index 8) gets Timer 420
	/// and Reward 4500. Both arrays hold 30 entries, because the fill loop reads index 0 to 29.
	/// </summary>
	static readonly float[] Timer = { 240, 300, 300, 240, 180, 300, 240, 300, 420, 240, 240, 300, 300, 240, 300,
		300, 240, 360, 240, 300, 300, 420, 360, 300, 300, 240, 300, 240, 300, 360 };

	/// <summary>
	/// Declared here and called by Build after the managers, player, zones and Missions exist.
	/// Build_Missions reads Missions[n - 1] and Zones.
	/// </summary>
	static partial void Build_City();
	static partial void Build_Missions();

	/// <summary>
	/// Builds the scene once per call, in a fixed order. Later steps read locals and statics set
	/// earlier: the canvases before the buttons on them, the player before the camera that follows
	/// its anchor, and Missions before Build_Missions.
	/// </summary>
	public static void Build()
	{
		// Roots is static, so a second Build would otherwise reactivate the previous build's roots
		// along with the new ones.
		Roots.Clear();
		Prefabs = new GameObject("Prefabs").transform;
		// Deactivated before any child is added, so templates such as Rope_Sphere, Sniper_Bullet
		// and Glider_Offer never run their own components.
		Prefabs.gameObject.SetActive(false);

		// Managers: every scene-wide singleton on one object
		Managers = Root("Managers", Vector3.zero);
		// Managers is the first object added to Roots, so its components are activated before the
		// canvases and the player.
		GameObject m = Managers;
		Car_Getter = m.AddComponent<Get_PlayerCar>();
		Mission_Stuff = m.AddComponent<Mission_Stuff>();
		Chats = m.AddComponent<Missions_Chats>();
		CanVas_OverLap overlap = m.AddComponent<CanVas_OverLap>();
		Ads_Display ads = m.AddComponent<Ads_Display>();
		m.AddComponent<GoogleMobileAdsDemoScript>();
		Extra_Sounds sounds = m.AddComponent<Extra_Sounds>();
		CuttingMoney_Skills cutting = m.AddComponent<CuttingMoney_Skills>();
		m.AddComponent<Task_List>();
		Daily_Challenge daily = m.AddComponent<Daily_Challenge>();
		NextScene next = m.AddComponent<NextScene>();
		SelectedGun shop = m.AddComponent<SelectedGun>();
		Player_Stamina stamina = m.AddComponent<Player_Stamina>();
		Gliding_Start gliding = m.AddComponent<Gliding_Start>();
		Controls_Training training = m.AddComponent<Controls_Training>();
		// The clips are created in code: PopUp holds 22050 mono samples at 44100 Hz (half a
		// second) and PlayerKill holds 44100 samples (one second).
		sounds.FromRunning_PlayArea = m.AddComponent<AudioSource>();
		sounds.PopUp_Clip = AudioClip.Create("PopUp", 22050, 1, 44100, false);
		sounds.PlayerKill_Clip = AudioClip.Create("PlayerKill", 44100, 1, 44100, false);

		// Canvases: HUD (hidden in a car), touch controls, mission (timer, hint, arrow, alerts), briefing, popups, car
		Main_Canvas = Canvas_Root("Main_Canvas", 2);
		CF_Canvas = Canvas_Root("CF_Canvas", 3);
		Mission_Canvas = Canvas_Root("Mission_Canvas", 4);
		Talk_Canvas = Canvas_Root("Talk_Canvas", 5);
		Popup_Canvas = Canvas_Root("Popup_Canvas", 6);
		RCC_Canvas = Canvas_Root("RCC_Canvas", 3);
		// Taken back out of Roots so the final activation loop leaves it hidden. Get_PlayerCar
		// receives it as RCC_Canvas.
		Roots.Remove(RCC_Canvas);
		Transform hud = Main_Canvas.transform, cf = CF_Canvas.transform, mis = Mission_Canvas.transform;
		Transform talk = Talk_Canvas.transform, pop = Popup_Canvas.transform;
		overlap.Cf_CanVsObj = CF_Canvas.GetComponent<Canvas>();

		// Touch controls: the joystick and the buttons bound to the names the scripts read
		TouchJoystick joy = UI("Joystick", cf).AddComponent<TouchJoystick>();
		// Touch sets each button's buttonName to its object name. These strings are therefore the
		// input names the controller and abilities look up, such as Jump, ThrowRope and PowerKick
		// in Ab below.
		string[] bound = { "Fire1", "Zoom", "Jump", "ThrowRope", "PowerKick", "Next Item" };
		TouchButton[] btns = new TouchButton[bound.Length];
		// Twelve tutorial highlights in step order: 0 joystick, 1 to 6 the bound buttons, 7 pause,
		// 8 stamina, 9 health, 10 stars, 11 money. Slots 7 to 11 are filled further down.
		Animator[] anims = new Animator[12];
		anims[0] = Anim(joy.gameObject);
		for (int i = 0; i < bound.Length; i++) {
			btns[i] = Touch(bound[i], cf, true);
			anims[i + 1] = Anim(btns[i].gameObject);
			BTScale scale = btns[i].gameObject.AddComponent<BTScale>();
			scale.parentsize = CF_Canvas.GetComponent<RectTransform>();
			// Every bound button gets the same 110 by 110 size, scaled against the CF canvas.
			scale.realwidth = scale.realheight = 110;
		}
		// btns follows the order of bound: 0 Fire1, 1 Zoom, 2 Jump, 3 ThrowRope, 4 PowerKick, 5
		// Next Item.
		GameObject fire = btns[0].gameObject, jump = btns[2].gameObject, rope = btns[3].gameObject;
		GameObject kick = btns[4].gameObject, nextItem = btns[5].gameObject;
		// These three are created hidden. They are handed to Touched_Control and Get_PlayerCar,
		// which show them when needed.
		GameObject getCar = Touch("GetCar", cf, false).gameObject;
		GameObject getGlider = Touch("Get_Glider", cf, false).gameObject;
		GameObject dropGlider = Touch("Drop_Glider", cf, false).gameObject;

		// Tutorial: the grey covers, the instruction window with Next and Skip
		GameObject dupCF = Scene_Kit.Hidden("Dup_CF", cf);
		// Eight grey covers for the tutorial, one per control plus the HUD. They are image names
		// only, so "Next_Item" need not match the bound name "Next Item".
		string[] dups = { "Joystick", "Fire1", "Zoom", "Jump", "ThrowRope", "PowerKick", "Next_Item", "Hud" };
		GameObject[] dupObjs = new GameObject[dups.Length];
		for (int i = 0; i < dups.Length; i++) {
			dupObjs[i] = Scene_Kit.Img("Dup_" + dups[i], dupCF.transform).gameObject;
		}
		GameObject instruction = Scene_Kit.Hidden("Instruction", cf);
		Text instructTxt = Loc("Instruct_Txt", instruction.transform, "");
		GameObject insTmp = Scene_Kit.Obj("Ins_Tmp", instruction.transform);
		insTmp.AddComponent<Animation>();
		// Built with Scene_Kit.Btn plus a separate Loc label rather than Btn, so the label's Text
		// can be handed to training.NextTxt.
		Button nextBtn = Scene_Kit.Btn("Next", instruction.transform, training.GoNext);
		Text nextTxt = Loc("Next_Txt", nextBtn.transform, "NEXT");
		Button skipBtn = Btn("Skip", "SKIP", instruction.transform, training.SkipTraining);

		// HUD: top bar (pause, stamina, health, wanted stars, money), weapon, daily button, crosshair
		GameObject top = UI("Top_Bar", hud);
		Transform bar = top.transform;
		GameObject pauseMenu = Scene_Kit.Hidden("Pause_Menu", pop);
		// Pauses first, then opens the menu, then asks NextScene for the interstitial.
		Button pause = Btn("Pause", "||", bar, () => { next.PauseGame(); pauseMenu.SetActive(true); next.Show_InterestialAds(); });
		anims[7] = Anim(pause.gameObject);
		Slider staminaBar = Scene_Kit.Bar("Stamina", bar, 0, 100, 100);
		anims[8] = Anim(staminaBar.gameObject);
		Slider healthBar = Scene_Kit.Bar("Health", bar, 0, 100, 100);
		anims[9] = Anim(healthBar.gameObject);
		GameObject stars = UI("Stars", bar);
		anims[10] = Anim(stars);
		Stars = stars.AddComponent<Police_Stars>();
		Stars.FillStars = new Image[5];
		for (int i = 0; i < 5; i++) {
			Stars.FillStars[i] = Scene_Kit.Img("Star_" + (i + 1), stars.transform);
		}
		Text money = Scene_Kit.Label("Money", bar, "");
		anims[11] = Anim(money.gameObject);
		Animation moneyBlink = money.gameObject.AddComponent<Animation>();
		GameObject moneyGainer = Scene_Kit.Hidden("Money_Gainer", pop);
		// Only opens the popup. Offer fills Money_Gainer with its text and buttons further down.
		Btn("Free_Money", "Free $1000", bar, () => moneyGainer.SetActive(true));
		GameObject weapon = UI("Weapon_Info", hud);
		Text ammo = Scene_Kit.Label("Ammo", weapon.transform, "0");
		GameObject dailyPanel = Scene_Kit.Hidden("Daily_Panel", pop);
		GameObject dailyBtn = Btn("Daily_Btn", "Daily Challenges", hud, () => dailyPanel.SetActive(true)).gameObject;
		Image crosshair = Scene_Kit.Img("Crosshair", hud);
		crosshair.gameObject.AddComponent<Red_WhenTargeted>().Spidy_Crosshair = crosshair;

		// Low stamina and low health warnings
		stuff_6 lowStamina = staminaBar.gameObject.AddComponent<stuff_6>();
		lowStamina.MyTxt = Scene_Kit.Label("Stamina_Txt", bar, "100");
		lowStamina.HlthSlider = staminaBar;
		lowStamina.Rmg_Stamina = Scene_Kit.Img("Stamina_Warn", bar);
		lowStamina.Stamina_Low = lowStamina.Rmg_Stamina.gameObject.AddComponent<Animation>();
		lowStamina.JumpBtn_Cf = jump;
		lowStamina.PowerKick_Cf = kick;
		// Each change of the slider re-runs the warning check. The value itself is ignored because
		// the script reads HlthSlider.
		staminaBar.onValueChanged.AddListener(v => lowStamina.HelthUpd());
		stuff_8 healthTxt = healthBar.gameObject.AddComponent<stuff_8>();
		healthTxt.Showed = Scene_Kit.Label("Health_Txt", bar, "");
		healthTxt.SelfTxt = Scene_Kit.Label("Health_Max", bar, "");
		stuff_New lowHealth = healthBar.gameObject.AddComponent<stuff_New>();
		lowHealth.HlthSlider = healthBar;
		lowHealth.LowHlth_Img = Scene_Kit.Img("Health_Warn", bar);
		lowHealth.LowHlth_Anim = lowHealth.LowHlth_Img.gameObject.AddComponent<Animation>();
		healthBar.onValueChanged.AddListener(v => lowHealth.ChngeStatus());
		Blinking blink = Scene_Kit.Img("Health_Blink", bar).gameObject.AddComponent<Blinking>();
		blink.Slider_Value = healthBar;
		blink.Blink_Image = blink.GetComponent<Image>();
		blink.Blink_Anim = blink.gameObject.AddComponent<Animator>();
		// The blink Animator starts disabled.
		blink.Blink_Anim.enabled = false;

		// Mission canvas: timer, hint, arrow (Show_Dir), the money animation and the alerts
		Text timer = Scene_Kit.Label("Timer", mis, "");
		// Hidden until a mission starts; Mission_Stuff gets it as timerLabel.
		timer.gameObject.SetActive(false);
		Mission_Hint hint = Mission_Canvas.AddComponent<Mission_Hint>();
		hint.HintTxt = Scene_Kit.Label("Hint", mis, "");
		GameObject arrow = UI("Arrow", mis);
		arrow.AddComponent<Show_Dir>();
		GameObject moneyAnim = Scene_Kit.Hidden("Money_Anim", mis);
		Text moneyAnimTxt = Scene_Kit.Label("Money_Anim_Txt", moneyAnim.transform, "");
		GameObject youWin = Alert("You_Win", mis, "Mission Complete !", "Win_Ok");
		GameObject timeLeft = Alert("Time_Left", mis, "Time Over !", "TimeLeft_Ok");
		GameObject youLost = Alert("You_Lost", mis, "Mission Failed !", "Lost_Ok");
		// A lost mission (a wrecked car among them) plays the area again.
		youLost.GetComponentInChildren<Button>(true).onClick.AddListener(() => NextScene.Instance.RestartGame());
		GameObject wasted = Scene_Kit.Hidden("Wasted", mis);
		Scene_Kit.Label("Wasted_Txt", wasted.transform, "Wasted");
		Btn("Wasted_Restart", "Restart", wasted.transform, next.RestartGame);

		// Briefing: the typed text, Continue (next line, then the mission and its hint), No; mission 10's question; the keypad
		GameObject beforeTalks = Chats.AllContent = Scene_Kit.Hidden("Before_Talks", talk);
		Text talkTxt = Scene_Kit.Label("Talk_Txt", beforeTalks.transform, "");
		Write_Auto writer = talkTxt.gameObject.AddComponent<Write_Auto>();
		writer.txt = talkTxt;
		writer.ChngeLngug = writer.txt.gameObject.AddComponent<Localize>();
		// Continue advances the chat first and then refreshes the hint, in that order. Write_Auto
		// controls when this button shows.
		writer.Show_ContBtn = Btn("Continue", "Continue", beforeTalks.transform, () => { Chats.MissionsChats(); hint.Get_Hint(); }).gameObject;
		Btn("No", "No", beforeTalks.transform, Chats.CancelMission);
		GameObject talkM10 = Chats.Talk_M10 = Scene_Kit.Hidden("Talk_M10", talk);
		Loc("Talk_M10_Txt", talkM10.transform, "Can We Go ?");
		// Both answers close the question and bring the touch controls back. They differ only in
		// the Chats call.
		Btn("Citizen_Go", "Yes, Go", talkM10.transform, () => { Chats.Citizen_Go(); talkM10.SetActive(false); CF_Canvas.SetActive(true); });
		Btn("Citizen_Cant_Go", "No, Wait", talkM10.transform, () => { Chats.Citizen_Cant_Go(); talkM10.SetActive(false); CF_Canvas.SetActive(true); });
		GameObject keypad = Chats.Security_Lock = Scene_Kit.Hidden("Security_Lock", talk);
		Password password = keypad.AddComponent<Password>();
		password.Code = "";
		password.PassTxt = new Text[4];
		// Four Text slots show the typed letters, starting as underscores. Password.WriteTxt
		// receives one letter per press.
		for (int i = 0; i < 4; i++) {
			password.PassTxt[i] = Scene_Kit.Label("Pass_" + (i + 1), keypad.transform, "_");
		}
		password.DenyTxt = Scene_Kit.Label("Denied", keypad.transform, "Access Denied").gameObject;
		password.DenyTxt.SetActive(false);
		// C# shares the loop variable c across all iterations. Copying it into letter gives each
		// key's closure its own value; without the copy every key would type the value c holds
		// after the loop ends.
		for (char c = 'A'; c <= 'Z'; c++) {
			string letter = c.ToString();
			Scene_Kit.Btn("Key_" + letter, keypad.transform, () => password.WriteTxt(letter));
		}

		// Popups: pause menu, the ads' offers, the daily challenges, the gun shop and the no-money screen
		pauseMenu.AddComponent<SortOrder_Canvs>().MainCanVas = Main_Canvas.GetComponent<Canvas>();
		Btn("Resume", "Resume", pauseMenu.transform, () => { next.ResumeGame(); pauseMenu.SetActive(false); });
		Btn("Restart", "Restart", pauseMenu.transform, next.RestartGame);
		Btn("MainMenu", "Main Menu", pauseMenu.transform, next.GoTo_MainMenu);
		Btn("Exit", "Exit", pauseMenu.transform, next.Exit_FromGame);
		ads.WeaponMoneyInc = moneyBlink;
		// Each offer is a hidden panel with a text and Watch and Close buttons. The first four
		// play ads.Show_Video.
		ads.Stamina_Gain = Offer("Stamina_Gain", "Stamina", pop, "Low Stamina ! Watch A Video For Full Stamina.", ads.Show_Video, next);
		ads.Health_Gain = Offer("Health_Gain", "Health", pop, "Low Health ! Watch A Video To Get Health Back.", ads.Show_Video, next);
		ads.CarHealth_Gain = Offer("CarHealth_Gain", "CarHealth", pop, "Car Damaged ! Watch A Video To Repair It.", ads.Show_Video, next);
		ads.Time_Gain = Offer("Time_Gain", "Time", pop, "Need More Time ? Watch A Video For 60 Seconds.", ads.Show_Video, next);
		// Reuses the panel made for Free_Money, hence the overload that takes an existing object.
		// Its Watch calls Show_Video_MoneyInc.
		ads.Money_Gainer = Offer(moneyGainer, "Money", "Watch A Video For $1000.", ads.Show_Video_MoneyInc, next);
		gliding.Blinks_Curtons = Popup_Canvas.AddComponent<Animation>();

		Transform dp = dailyPanel.transform;
		daily.Daily_Tasks = new Text[4];
		daily.Collect_Anim = new Animation[4];
		GameObject[] orgColl = new GameObject[4], dupColl = new GameObject[4];
		// Both arrays are indexed by task: slot n holds the daily methods for task n+1.
		UnityAction[] coll = { daily.Coll_1_1, daily.Coll_2_1, daily.Coll_3_1, daily.Coll_4_1 };
		UnityAction<int>[] collect = { daily.Collect_1, daily.Collect_2, daily.Collect_3, daily.Collect_4 };
		for (int i = 0; i < 4; i++) {
			// A per-iteration copy, because all closures share the for variable i. Without it
			// every button would see i == 4 and index past the arrays.
			int n = i;
			daily.Daily_Tasks[i] = Loc("Task_" + (i + 1), dp, "");
			dupColl[i] = Scene_Kit.Label("Collected_" + (i + 1), dp, "Collected").gameObject;
			dupColl[i].SetActive(false);
			Button b = Btn("Collect_" + (i + 1), "Collect", dp, () => {
				// Collects only when both stored values equal -1. For n = 0 it reads "Anim_1" and
				// a key built from the int at "TodaysChlnge_F0": 7 gives "7_F_M".
				// PlayerPrefs.GetInt returns 0 for a missing key, so an unset key blocks
				// collecting.
				if (PlayerPrefs.GetInt("Anim_" + (n + 1)) != -1 || PlayerPrefs.GetInt(PlayerPrefs.GetInt("TodaysChlnge_F" + n) + "_F_M") != -1) {
					return;
				}
				// After the two daily callbacks, the button pays 500 and swaps the Collect button
				// for its Collected label.
				coll[n]();
				collect[n](0);
				Mission_Stuff.SetMoney(500);
				daily.Collect_Anim[n].enabled = false;
				orgColl[n].SetActive(false);
				dupColl[n].SetActive(true);
			});
			// orgColl is filled after the closure is made. The closure reads it only on click,
			// when every slot is set.
			orgColl[i] = b.gameObject;
			daily.Collect_Anim[i] = b.gameObject.AddComponent<Animation>();
			daily.Collect_Anim[i].enabled = false;
		}
		// The fields get the four Collect buttons and Collected labels in task order.
		daily.Org_CollectBtn1 = orgColl[0]; daily.Dup_CollectBtn1 = dupColl[0];
		daily.Org_CollectBtn2 = orgColl[1]; daily.Dup_CollectBtn2 = dupColl[1];
		daily.Org_CollectBtn3 = orgColl[2]; daily.Dup_CollectBtn3 = dupColl[2];
		daily.Org_CollectBtn4 = orgColl[3]; daily.Dup_CollectBtn4 = dupColl[3];
		Btn("Daily_Close", "Close", dp, () => dailyPanel.SetActive(false));

		GameObject gunShop = Scene_Kit.Hidden("Gun_Shop", pop);
		GameObject noMoney = Scene_Kit.Hidden("No_Money", pop);
		Scene_Kit.Label("No_Money_Txt", noMoney.transform, "Not Enough Money !");
		// OK hides the screen and resumes through SelectedGun, which opened it.
		Btn("No_Money_Ok", "OK", noMoney.transform, () => { noMoney.SetActive(false); shop.ResumeGame(); });
		shop.MyGunScreen = ads.GunScreen = gunShop;
		shop.No_MoneyScreen = noMoney;

		// RCC canvas: out of the car, and the magnet truck's Drop (mission 15)
		Btn("Leave_Car", "Get Out", RCC_Canvas.transform, () => Car_Getter.Deactive_PlayerCar());
		Btn("Drop", "Drop", RCC_Canvas.transform, () => {
			// FindObjectOfType returns only active objects. With no magnet truck in the scene,
			// Drop does nothing.
			MagnetEffect magnet = Object.FindObjectOfType<MagnetEffect>();
			if (magnet != null) {
				magnet.DropNode();
			}
		});

		// The player: body, controller and abilities in the Opsive order, health, inventory, the game's scripts
		Player = Root("Player", Player_Start);
		GameObject p = Player;
		p.tag = "Player";
		// The player uses layer 31 and the "Player" tag.
		p.layer = 31;
		Rigidbody body = p.AddComponent<Rigidbody>();
		body.drag = 1;
		CapsuleCollider caps = p.AddComponent<CapsuleCollider>();
		caps.center = new Vector3(0, 1, 0);
		caps.radius = 0.4f;
		caps.height = 2;
		RigidbodyCharacterController rgdc = p.AddComponent<RigidbodyCharacterController>();
		// The order of the abilities array is kept for the controller. Slot 1 jumps on a Jump
		// press, and slot 5 is a second Jump with forward force 10 on a double press of the same
		// input. Slots 2, 7 and 13 have durations 0.8, 0.9 and 0.5. Slot 8 starts automatically
		// but is disabled.
		Ability[] ab = new Ability[14];
		ab[0] = p.AddComponent<Fall>();
		ab[1] = Ab(p.AddComponent<Jump>(), Ability.AbilityStartType.ButtonDown, "Jump", 0);
		ab[2] = Ab(p.AddComponent<Generic>(), Ability.AbilityStartType.ButtonDown, "PowerKick", 0.8f);
		ab[3] = p.AddComponent<Generic>();
		ab[4] = p.AddComponent<Generic>();
		Jump longJump = p.AddComponent<Jump>();
		longJump.m_ForwardForce = 10;
		ab[5] = Ab(longJump, Ability.AbilityStartType.DoublePress, "Jump", 0);
		ab[6] = p.AddComponent<Hang>();
		ab[7] = Ab(p.AddComponent<Generic>(), Ability.AbilityStartType.ButtonDown, "ThrowRope", 0.9f);
		ab[8] = Ab(p.AddComponent<Generic>(), Ability.AbilityStartType.Automatic, "", 0);
		ab[8].enabled = false;
		for (int i = 9; i < 13; i++) {
			ab[i] = p.AddComponent<Generic>();
		}
		ab[13] = Ab(p.AddComponent<Generic>(), Ability.AbilityStartType.Manual, "", 0.5f);
		rgdc.m_Abilities = ab;
		Player_Health = p.AddComponent<CharacterHealth>();
		Inventory inventory = p.AddComponent<Inventory>();
		// The inventory starts disabled.
		inventory.enabled = false;
		FetchValve valve = p.AddComponent<FetchValve>();
		Fall_Down fall = p.AddComponent<Fall_Down>();
		Throw_Rope thrower = p.AddComponent<Throw_Rope>();
		Dec_Stamina decStamina = p.AddComponent<Dec_Stamina>();
		Player_HealthManager healthMgr = p.AddComponent<Player_HealthManager>();
		Touched_Control touched = p.AddComponent<Touched_Control>();
		Activating_Mission activating = p.AddComponent<Activating_Mission>();
		Active_Gun activeGun = p.AddComponent<Active_Gun>();
		Move_Runtime_Angle angle = p.AddComponent<Move_Runtime_Angle>();
		Character_WallProtect wall = p.AddComponent<Character_WallProtect>();
		Animator_Speed attackSpeed = p.AddComponent<Animator_Speed>();

		// Camera anchor, the main camera (rope ray), the feet ray, sounds and speed effects
		Transform anchor = Scene_Kit.Obj("Cam_Anchor", p.transform).transform;
		// The anchor sits just behind and above the player's feet: local (0, 0.97, -0.98).
		anchor.localPosition = new Vector3(0, 0.97f, -0.98f);
		// Placed at anchor plus the same offset the CameraController keeps. With Player_Start (0,
		// 0, -350) that is (0.8, 1.97, -352.48), so the camera starts where it will be held.
		GameObject cam = Root("Main Camera", anchor.position + new Vector3(0.8f, 1f, -1.5f));
		cam.tag = "MainCamera";
		CameraController follow = cam.AddComponent<CameraController>();
		follow.Anchor = anchor;
		follow.Offset = new Vector3(0.8f, 1f, -1.5f);
		Main_Cam = cam.AddComponent<Camera>();
		// A template under the inactive Prefabs holder. RayCast_Camera copies it, and each copy's
		// Removed_After is set to 2.
		GameObject ropeSphere = Scene_Kit.Obj("Rope_Sphere", Prefabs);
		ropeSphere.AddComponent<Removed_After>().AfterSec = 2;
		cam.AddComponent<RayCast_Camera>().SphereObj_Dummy = ropeSphere;
		GameObject speedFall = Scene_Kit.Hidden("Speed_Motion", cam.transform);
		GameObject speedRope = Scene_Kit.Hidden("Rope_Speed_Motion", cam.transform);
		GameObject camShake = Scene_Kit.Hidden("Cam_Shake", cam.transform);
		Transform drawLine = Scene_Kit.Obj("DrawLine", p.transform).transform;
		drawLine.localPosition = new Vector3(0, 0.5f, 0);

		// Hands: the fist (MeleeWeapon with its hit sphere and power punch), the kick sphere, the ropes, the guns
		ItemType fistType = new ItemType("Fist");
		GameObject fistGo = Scene_Kit.Obj("Fist", p.transform);
		fistGo.transform.localPosition = new Vector3(0.3f, 1.2f, 0.6f);
		fistGo.tag = "PlayerFist";
		fistGo.layer = 2;
		SphereCollider fistSphere = fistGo.AddComponent<SphereCollider>();
		fistSphere.radius = 0.05f;
		fistSphere.isTrigger = true;
		// The hit sphere starts disabled and Power_Punch starts off. MeleeWeapon holds the sphere
		// as its hitbox and Power_Punch as its power hit.
		fistSphere.enabled = false;
		MeleeWeapon fist = fistGo.AddComponent<MeleeWeapon>();
		fist.m_ItemType = fistType;
		fist.m_Hitbox = fistSphere;
		Power_Punch power = fistGo.AddComponent<Power_Punch>();
		power.MySphere = fistSphere;
		power.enabled = false;
		fist.m_PowerHit = power;
		GameObject kickGo = Scene_Kit.Obj("Kick_Sphere", p.transform);
		kickGo.transform.localPosition = new Vector3(0, 0.8f, 0.8f);
		kickGo.layer = 2;
		SphereCollider kickSphere = kickGo.AddComponent<SphereCollider>();
		kickSphere.radius = 1;
		kickSphere.isTrigger = true;
		// The kick sphere also starts disabled. Kick_Active holds it as SpColl.
		kickSphere.enabled = false;
		kickGo.AddComponent<Kick_Active>().SpColl = kickSphere;
		GameObject handRope = Scene_Kit.Obj("Hand_Rope", p.transform);
		handRope.transform.localPosition = new Vector3(0.3f, 1.4f, 0.3f);
		handRope.layer = 2;
		Rope_Streching stretch = handRope.AddComponent<Rope_Streching>();
		stretch.MR = handRope.AddComponent<MeshRenderer>();
		stretch.MR.enabled = false;
		stretch.enabled = false;
		GameObject realRope = Scene_Kit.Obj("Real_Rope", p.transform);
		realRope.transform.localPosition = new Vector3(0.3f, 1.4f, 0.3f);
		realRope.layer = 2;
		realRope.AddComponent<MeshRenderer>().enabled = false;
		BoxCollider ropeBox = Scene_Kit.Box(realRope, new Vector3(0.1f, 0.1f, 1), true);
		ropeBox.center = new Vector3(0, 0, 0.5f);
		realRope.AddComponent<Real_Rope>();
		// A kinematic body lets the rope's trigger box report contacts while the rope moves only
		// by its transform.
		realRope.AddComponent<Rigidbody>().isKinematic = true;

		GameObject hand = Scene_Kit.Obj("Right_Hand", p.transform);
		hand.transform.localPosition = new Vector3(0.3f, 1.2f, 0.4f);
		// Order matters: Guns[i], gunObjs[i], primary[i], consumable[i], prices[i] and gun number
		// i+1 all name the same gun. Sniper is index 5, which is handed on as Sniper_Gun.
		string[] gunNames = { "Pistol", "Machine_Gun", "Rifle", "Second_Gun", "Shot_Gun", "Sniper" };
		Guns = new ShootableWeapon[6];
		GameObject[] gunObjs = new GameObject[6];
		ItemAmount[] primary = new ItemAmount[6], consumable = new ItemAmount[6];
		for (int i = 0; i < 6; i++) {
			ItemType gunType = new ItemType(gunNames[i]), ammoType = new ItemType(gunNames[i] + "_Ammo");
			gunObjs[i] = Scene_Kit.Hidden(gunNames[i], hand.transform);
			Guns[i] = gunObjs[i].AddComponent<ShootableWeapon>();
			Guns[i].m_ItemType = gunType;
			Guns[i].m_ConsumableItemType = ammoType;
			Guns[i].m_AmmoText = ammo;
			Guns[i].m_FirePoint = gunObjs[i].transform;
			primary[i] = new ItemAmount(gunType, 1);
			// FetchValve gets a count of 1 for each gun and 100 rounds of its ammo.
			consumable[i] = new ItemAmount(ammoType, 100);
		}
		// Thirteen slots, with only slot 0, the fist, filled here.
		inventory.m_DefaultLoadout = new ItemAmount[13];
		inventory.m_DefaultLoadout[0] = new ItemAmount(fistType, 1);
		valve.Allguns = gunObjs;
		valve.PrimaryType = primary;
		valve.Consumabletype = consumable;
		valve.Throwable = new ItemAmount[0];
		valve.Playermesh = p;
		valve.playerhand = hand;
		activeGun.Fist_PlayerGun = gunObjs;
		activeGun.LoadedBlts = ammo;
		attackSpeed.Fist_Obj = fist;

		// The glider worn, with its camera
		Glider_Model = Scene_Kit.Hidden("Glider_Model", p.transform);
		GameObject gliderCam = Scene_Kit.Hidden("Glider_Camera", Glider_Model.transform);
		gliderCam.transform.localPosition = new Vector3(0, 3, -7);
		gliderCam.AddComponent<Camera>();
		gliding.Glider_Model = Glider_Model;
		gliding.Glider_Camera = gliderCam;
		gliding.JoyObject = joy.transform;
		// CF_Remain gets the six bound buttons in order, Zoom included.
		gliding.CF_Remain = new GameObject[] { fire, btns[1].gameObject, jump, rope, kick, nextItem };

		// The car camera (shown in a car)
		GameObject carCam = new GameObject("Car_Camera");
		// Not created through Root, so it stays inactive after Build. Get_PlayerCar receives it as
		// RCC_Camera.
		carCam.SetActive(false);
		Car_Cam = carCam.AddComponent<Camera>();

		// The player's scripts' fields
		fall.MySound = Scene_Kit.Add<AudioSource>("Glide_Sound", p.transform);
		fall.EmptyObj = anchor;
		fall.MyRigidBdy = body;
		fall.MainCams = cam.transform;
		fall.MainCams_far = Main_Cam;
		fall.DrawLine = drawLine;
		fall.MyRgdc = rgdc;
		fall.CamShake = camShake;
		fall.SpeedMotion = speedFall;
		// Fall_Down gets two sets of controls: the jump, rope and kick buttons, and the same set
		// plus the joystick for mission 12.
		fall.Extra_Stuffs_CF2 = new GameObject[] { jump, rope, kick };
		fall.MI12_Stuffs = new GameObject[] { joy.gameObject, jump, rope, kick };
		thrower.Cf_Controls = new TouchButton[] { btns[0], btns[3], btns[4] };
		thrower.MySound = Scene_Kit.Add<AudioSource>("Rope_Sound", p.transform);
		thrower.Player_Rgb = body;
		thrower.Player_Rgdc = rgdc;
		thrower.Hand_Rope = stretch;
		thrower.Player_Caps = caps;
		thrower.MainCam = cam.transform;
		thrower.SpeedMotion = speedRope;
		decStamina.MyRgdc = rgdc;
		decStamina.FlDown = fall;
		decStamina.RopeThrowBtn = rope;
		decStamina.JumpBtn = jump;
		decStamina.KickBtn = kick;
		healthMgr.Player_Hlth = Player_Health;
		healthMgr.Hlth_Slider = healthMgr.Player_HlthSlider = healthBar;
		healthMgr.YouWasted_Alert = wasted;
		touched.CarEnter_Btn = getCar;
		touched.Get_PCAR = Car_Getter;
		activating.Before_Talks = beforeTalks;
		activating.CallingChats = Chats;
		angle.Fly_Anch = anchor;
		wall.MainCams = Main_Cam;
		wall.AnchorObj = anchor;
		stamina.MainPlayer = p;
		stamina.MainPlayerHlth = Player_Health;
		stamina.Stamina_Slider = staminaBar;

		// Tutorial's twelve steps: joystick, the six buttons, pause, stamina, health, stars, money
		training.CF_Anims = anims;
		training.Other_Obj = new GameObject[] { weapon, dailyBtn, top };
		training.CF_JoyStick = joy;
		training.CF_TouchBtns = btns;
		training.CF_Duplicate = dupObjs;
		training.InstructionWindow = instruction;
		training.InstructTXT = instructTxt;
		training.Dup_CF = dupCF;
		training.RightHandWpn = hand;
		training.Ins_Tmp = insTmp;
		training.SkipBtn = skipBtn.gameObject;
		training.NextTxt = nextTxt;

		// Get_PlayerCar: the player's objects and canvases
		Car_Getter.MainPlayer = p;
		Car_Getter.Player_MainCam = cam;
		Car_Getter.MainCanvas = Main_Canvas;
		Car_Getter.CFCanvas = CF_Canvas;
		Car_Getter.RCC_Canvas = RCC_Canvas;
		Car_Getter.RCC_Camera = carCam;
		Car_Getter.FireBtn = fire;
		Car_Getter.CarEnter_Btn = getCar;
		Car_Getter.Glidr_Btn = getGlider;
		Car_Getter.E_Glidr_Btn = dropGlider;
		Car_Getter.Player_Arrow = arrow.transform;
		Car_Getter.MyHlth = Player_Health;
		Car_Getter.Active_Missn = activating;
		Car_Getter.Sniper_Gun = Guns[5];
		// CuttingMoney_Skills and Mission_Stuff share the same money label.
		cutting.Money_Txt = money;

		// Mission_Stuff: the ten givers' zones (tagged M1..M10, with their story/side markers for SetMissionSeq) and the 30 missions
		GameObject zoneRoot = Root("Mission_Zones", Vector3.zero);
		Zones = new GameObject[10];
		Mission_Stuff.SetOfMission[] seq = new Mission_Stuff.SetOfMission[10];
		for (int n = 1; n <= 10; n++) {
			// The zones are 100 apart on one row: M1 at (-450, 2, -450), M10 at (450, 2, -450).
			// Unity throws when a tag is assigned that the project does not define, so each "M" +
			// n tag must exist.
			GameObject z = Zones[n - 1] = Scene_Kit.Obj("M" + n, zoneRoot.transform, new Vector3(-450 + (n - 1) * 100, 2, -450));
			z.tag = "M" + n;
			Scene_Kit.Box(z, new Vector3(6, 4, 6), true);
			seq[n - 1] = new Mission_Stuff.SetOfMission();
			// Each zone carries a visible story marker and a hidden side marker for SetMissionSeq.
			seq[n - 1].OldMission = Scene_Kit.Obj("M" + n + "_Story", z.transform);
			seq[n - 1].NewMissions = Scene_Kit.Hidden("M" + n + "_Side", z.transform);
		}
		Missions = new GameObject[30];
		Mission_Stuff.Mission_Time[] data = new Mission_Stuff.Mission_Time[30];
		for (int i = 0; i < 30; i++) {
			// Missions are parented under the inactive Prefabs holder, so none of them runs until
			// it is moved out or copied.
			Missions[i] = Scene_Kit.Obj("Mission_" + (i + 1), Prefabs);
			data[i] = new Mission_Stuff.Mission_Time();
			data[i].Mission = Missions[i];
			data[i].Timer = Timer[i];
			data[i].Reward_Amnt = Reward[i];
		}
		Mission_Stuff.SetMissionSeq = seq;
		Mission_Stuff.dataArray = data;
		Mission_Stuff.YouWin_Alert = youWin;
		Mission_Stuff.TimeLeft_Alert = timeLeft;
		Mission_Stuff.YouLost_Alert = youLost;
		Mission_Stuff.Money_Paisa = money;
		Mission_Stuff.Arrow = arrow;
		Mission_Stuff.Money_Anim = moneyAnim;
		Mission_Stuff.Anim_txt = moneyAnimTxt;
		Mission_Stuff.timerLabel = timer;

		// Gun shop: a stand per gun (OpenGunShop), its zone (GunSpawn) showing the pickup, the shop screen's row (M_Capable)
		int[] prices = { 600, 750, 490, 780, 890, 999 };
		GameObject shopRoot = Root("Gun_Shop_Area", new Vector3(-450, 0, -300));
		// Seven slots, filled from gun number 1 to 6, so gun numbers index the array directly and
		// slot 0 stays empty.
		shop.MyGuns_Models = new SphereCollider[7];
		GameObject[] rows = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			int no = i + 1;
			// Stands are 15 apart from the shop root: gun 3 (i = 2) stands at (-420, 0, -300).
			Vector3 at = shopRoot.transform.position + new Vector3(i * 15, 0, 0);
			GameObject stand = Scene_Kit.Obj("Gun_Stand_" + no, shopRoot.transform, at + new Vector3(0, 1, 0));
			Scene_Kit.Box(stand, new Vector3(2, 2, 2), false);
			GameObject pickup = Scene_Kit.Hidden("Gun_Pickup_" + no, shopRoot.transform);
			pickup.transform.position = at + new Vector3(0, 1, 3);
			SphereCollider pickSphere = shop.MyGuns_Models[no] = pickup.AddComponent<SphereCollider>();
			// The pickup gives one of the gun and 50 rounds of its ammo.
			pickup.AddComponent<ItemPickup>().m_ItemList = new ItemAmount[] { new ItemAmount(primary[i].ItemType, 1), new ItemAmount(consumable[i].ItemType, 50) };
			GameObject zone = Scene_Kit.Obj("Gun_Zone_" + no, shopRoot.transform, at + new Vector3(0, 2, 0));
			Scene_Kit.Box(zone, new Vector3(8, 4, 10), true);
			GunSpawn spawn = zone.AddComponent<GunSpawn>();
			spawn.MyParent = shopRoot;
			spawn.MyGun = pickup.transform;
			spawn.GunColl = pickSphere;

			// One hidden row per gun on the shop screen. OpenGunShop receives the row for its
			// stand as MyGunScreen.
			GameObject row = rows[i] = Scene_Kit.Hidden("Gun_" + no, gunShop.transform);
			Scene_Kit.Label("Gun_Name_" + no, row.transform, gunNames[i]);
			M_Capable capable = row.AddComponent<M_Capable>();
			capable.GunNo = no;
			capable.Amnts = prices[i];
			capable.GunStatus = Scene_Kit.Label("Price_Gun_" + no, row.transform, "$" + prices[i]).gameObject;
			capable.PurchasedBtn = Scene_Kit.Label("Owned_Gun_" + no, row.transform, "Purchased").gameObject;
			capable.PurchasedBtn.SetActive(false);
			// Buy calls BuyGun_Now and hides the row. Free By Video calls Show_FreeGun and hides
			// it the same way.
			capable.BuyBtn = Btn("Buy_Gun_" + no, "Buy", row.transform, () => { shop.BuyGun_Now(); row.SetActive(false); });
			Btn("Free_Gun_" + no, "Free By Video", row.transform, () => { ads.Show_FreeGun(); row.SetActive(false); });
			OpenGunShop opener = stand.AddComponent<OpenGunShop>();
			opener.My_No = no;
			opener.GunScreen = gunShop;
			opener.MyGunScreen = row;
		}
		// Close hides every row as well as the screen, so the next stand opens with only its own
		// row showing.
		Btn("Close_Shop", "Close", gunShop.transform, () => {
			foreach (GameObject r in rows) {
				r.SetActive(false);
			}
			gunShop.SetActive(false);
			shop.ResumeGame();
		});

		// Glider terrace: a tall building whose roof clones the take-glider button while the player stands there
		GameObject terrace = Root("Glider_Terrace", new Vector3(450, 0, -300));
		GameObject tower = Scene_Kit.Obj("Glider_Tower", terrace.transform, terrace.transform.position + new Vector3(0, 20, 0));
		tower.layer = 23;
		Scene_Kit.Box(tower, new Vector3(20, 40, 20), false);
		GameObject roof = Scene_Kit.Obj("Glider_Point", terrace.transform, terrace.transform.position + new Vector3(0, 41.5f, 0));
		Scene_Kit.Box(roof, new Vector3(6, 3, 6), true);
		// The offer canvas is a template under the inactive Prefabs holder. Glider_Cloning on the
		// roof receives it as Glider_Prefeb.
		GameObject offer = Canvas_Prefab("Glider_Offer");
		Touch("Get_Glider", offer.transform, true);
		roof.AddComponent<Glider_Cloning>().Glider_Prefeb = offer;

		// The city, then the missions' objects; then the roots come to life, managers first
		Build_City();
		Build_Missions();
		// Iterates a copy of the list. Activation runs OnEnable on the roots' components, which
		// may change Roots mid-loop.
		foreach (GameObject r in Roots.ToArray()) {
			r.SetActive(true);
		}
		// The arrow is hidden only after its canvas is active. Mission_Stuff and Show_Dir handle
		// it from here.
		arrow.SetActive(false);
	}

	/// <summary>
	/// The object is deactivated before anything is added to it, so no component on it starts
	/// before the final activation loop.
	/// </summary>
	static GameObject Root(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = pos;
		Roots.Add(go);
		return go;
	}

	/// <summary>
	/// Scene_Kit.Obj gives a plain object; the RectTransform makes it a UI element.
	/// </summary>
	static GameObject UI(string name, Transform parent)
	{
		GameObject go = Scene_Kit.Obj(name, parent);
		go.AddComponent<RectTransform>();
		return go;
	}

	static GameObject Canvas_Root(string name, int order)
	{
		GameObject go = Root(name, Vector3.zero);
		// Every root canvas is 1032 by 600, the size BTScale measures buttons against.
		go.AddComponent<RectTransform>().sizeDelta = new Vector2(1032, 600);
		go.AddComponent<Canvas>().sortingOrder = order;
		return go;
	}

	static GameObject Canvas_Prefab(string name)
	{
		// Sorting order 3 matches the CF canvas.
		GameObject go = UI(name, Prefabs);
		go.AddComponent<Canvas>().sortingOrder = 3;
		return go;
	}

	static TouchButton Touch(string name, Transform parent, bool shown)
	{
		GameObject go = UI(name, parent);
		go.AddComponent<Image>();
		TouchButton b = go.AddComponent<TouchButton>();
		b.buttonName = name;
		// Touch sets its button's name and its visibility before returning it.
		go.SetActive(shown);
		return b;
	}

	/// <summary>A tutorial highlight: a disabled Animator on a RectTransform object.</summary>
	static Animator Anim(GameObject go)
	{
		// Labels may already carry a RectTransform; a second RectTransform cannot be added, hence
		// the check.
		if (go.GetComponent<RectTransform>() == null) {
			go.AddComponent<RectTransform>();
		}
		Animator a = go.AddComponent<Animator>();
		a.enabled = false;
		return a;
	}

	static Ability Ab(Ability a, Ability.AbilityStartType start, string input, float duration)
	{
		// Sets the start type, input name and duration on the ability and returns it, so a call
		// can sit inside an array assignment.
		a.m_StartType = start;
		a.m_InputName = input;
		a.m_Duration = duration;
		return a;
	}

	/// <summary>A button with its label (name_Text).</summary>
	static Button Btn(string name, string label, Transform parent, UnityAction onClick)
	{
		Button b = Scene_Kit.Btn(name, parent, onClick);
		// The label is named after the button plus "_Text" and is localised by Loc.
		Loc(name + "_Text", b.transform, label);
		return b;
	}

	static Text Loc(string name, Transform parent, string text)
	{
		Text t = Scene_Kit.Label(name, parent, text);
		// The Localize component is added to each label's object.
		t.gameObject.AddComponent<Localize>();
		return t;
	}

	/// <summary>A hidden alert whose button closes it, resumes time and brings the canvases back.</summary>
	static GameObject Alert(string name, Transform parent, string text, string btn)
	{
		GameObject a = Scene_Kit.Hidden(name, parent);
		Loc(name + "_Txt", a.transform, text);
		// Closing an alert resumes time through the NextScene singleton and resets the extra
		// canvases through CanVas_OverLap.
		Btn(btn, "OK", a.transform, () => {
			a.SetActive(false);
			NextScene.Instance.ResumeGame();
			CanVas_OverLap.Instance.Reset_ExtraCnVs();
		});
		return a;
	}

	static GameObject Offer(string name, string prefix, Transform parent, string text, UnityAction watch, NextScene next)
	{
		return Offer(Scene_Kit.Hidden(name, parent), prefix, text, watch, next);
	}

	/// <summary>A reward-video offer: Watch plays the video, Close resumes time.</summary>
	static GameObject Offer(GameObject panel, string prefix, string text, UnityAction watch, NextScene next)
	{
		Loc(prefix + "_Offer_Txt", panel.transform, text);
		Btn(prefix + "_Watch", "Watch Video", panel.transform, watch);
		// Close hides the panel and resumes time. Watch only starts the video and leaves the panel
		// to the video's callback.
		Btn(prefix + "_Close", "No Thanks", panel.transform, () => { panel.SetActive(false); next.ResumeGame(); });
		return panel;
	}
}
