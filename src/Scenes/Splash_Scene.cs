/*
 * Builds the Splash menu in code under a root that stays inactive until every field is set.
 * Buttons call manager scripts through lambdas that capture locals. Main-menu buttons hide the
 * menu and show a hidden panel, and each panel's Back button reverses this. The exit popup lives
 * on a second canvas. Localized labels take their term from Loc_Label, and the upgrade buttons get
 * their price through Upgrade_Btn.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Splash" scene: the main menu (Play, Upgrades, Language, links, cloud save, Exit), the
/// upgrade screen of Car_Manager and Health_Manager, the language choice and the exit popup.
/// </summary>
public static class Splash_Scene
{
	public static void Build()
	{
		// Menu managers: scene switching, links, cloud save, ads, the money shown and the upgrade screens' scripts
		GameObject root = new GameObject("Splash_Root");
		// While the root is inactive, components added below do not get Awake or OnEnable. They
		// only start at the final SetActive(true), after their references and values have been
		// assigned.
		root.SetActive(false);
		GameObject managers = Scene_Kit.Obj("Menu_Managers", root.transform);
		NextScene next = managers.AddComponent<NextScene>();
		ExtraStuff links = managers.AddComponent<ExtraStuff>();
		Save_OnCloud cloud = managers.AddComponent<Save_OnCloud>();
		managers.AddComponent<GoogleMobileAdsDemoScript>();
		CuttingMoney_Skills cutting = managers.AddComponent<CuttingMoney_Skills>();
		Car_Manager cars = managers.AddComponent<Car_Manager>();
		Health_Manager health = managers.AddComponent<Health_Manager>();

		GameObject canvas_go = Scene_Kit.Canvas_("Menu_Canvas", root.transform);
		RectTransform canvas_rect = canvas_go.AddComponent<RectTransform>();
		// BTScale on the Play button receives this 1032 by 600 rect as its parentsize.
		canvas_rect.sizeDelta = new Vector2(1032, 600);
		Canvas canvas = canvas_go.GetComponent<Canvas>();
		// Order 2 draws the menu canvas above the popup canvas at order 1.
		canvas.sortingOrder = 2;
		canvas_go.AddComponent<RegisterGlobalParameters>();
		GameObject popups = Scene_Kit.Canvas_("Popup_Canvas", root.transform);
		popups.GetComponent<Canvas>().sortingOrder = 1;

		// Top bar (the money, on every screen) and the main menu
		Transform bar = Scene_Kit.Obj("Top_Bar", canvas_go.transform).transform;
		Loc_Label("Money_Label", bar, "This is Your Money");
		// This label has no Localize component and starts empty, so only code gives it text.
		cutting.Money_Txt = Scene_Kit.Label("Money", bar, "");
		Transform menu = Scene_Kit.Obj("Main_Menu", canvas_go.transform).transform;
		Loc_Label("Title", menu, "Main Menu");
		Button play = Loc_Btn("Play", menu, "Play", () => next.GoTo_PlayArea());
		play.gameObject.AddComponent<RectTransform>();
		BTScale scale = play.gameObject.AddComponent<BTScale>();
		scale.parentsize = canvas_rect;
		// The Play button's real size is given to BTScale as 220 by 90.
		scale.realwidth = 220;
		scale.realheight = 90;
		// The panels are created before the menu buttons so the buttons' lambdas can capture them.
		// Upgrades and Language sit on the menu canvas, while Exit sits on the popup canvas.
		GameObject upgrades = Scene_Kit.Hidden("Upgrades_Panel", canvas_go.transform);
		GameObject language = Scene_Kit.Hidden("Language_Panel", canvas_go.transform);
		GameObject exit = Scene_Kit.Hidden("Exit_Panel", popups.transform);
		Loc_Btn("Upgrades", menu, "Upgrades", () => { menu.gameObject.SetActive(false); upgrades.SetActive(true); });
		Loc_Btn("Language", menu, "Language", () => { menu.gameObject.SetActive(false); language.SetActive(true); });
		Loc_Btn("Privacy", menu, "Privacy Policy", () => links.PrivacyPolicy());
		Loc_Btn("MoreGames", menu, "More Games", () => links.MoreGames());
		Loc_Btn("RateUs", menu, "Rate Us", () => links.RateUs());
		Loc_Btn("Cloud_Save", menu, "Save", () => cloud.Save_Data());
		Loc_Btn("Exit", menu, "Exit", () => { exit.SetActive(true); cloud.Show_Exit_Interestial(); });

		// Upgrades: car speed 50..300 and torque 2000..2500 at 5000; extra health 80..130 at 10000, regeneration 0..5 and stamina speed 0.09..0.15 at 5000
		Transform up = upgrades.transform;
		// Each bar starts at its minimum.
		cars.SpeedSlider = Scene_Kit.Bar("Car_Speed", up, 50, 300, 50);
		cars.TorqSlider = Scene_Kit.Bar("Car_Torque", up, 2000, 2500, 2000);
		health.ExtraHlth = Scene_Kit.Bar("Extra_Health", up, 80, 130, 80);
		health.HlthRegen = Scene_Kit.Bar("Health_Regen", up, 0, 5, 0);
		health.StaminaInc = Scene_Kit.Bar("Stamina_Speed", up, 0.09f, 0.15f, 0.09f);
		Upgrade_Btn("Car_Speed_Up", up, 5000, () => cars.Inc_Speed());
		Upgrade_Btn("Car_Torque_Up", up, 5000, () => cars.Inc_Torque());
		Upgrade_Btn("Extra_Health_Up", up, 10000, () => health.Inc_ExtraHlth());
		Upgrade_Btn("Health_Regen_Up", up, 5000, () => health.Inc_RegenHlthSpeed());
		Upgrade_Btn("Stamina_Speed_Up", up, 5000, () => health.Inc_StaminaSpeed());
		// Unlike Language_Back, this Back button also calls Show_InterestialAds.
		Loc_Btn("Upgrades_Back", up, "Back", () => { upgrades.SetActive(false); menu.gameObject.SetActive(true); next.Show_InterestialAds(); });

		// Language: a button per language of the data (LanguageSelected's index, then SetLanguage through SimpleButton's OnClick, the name shown);
		// the title's localize callback re-runs LanguageSelected's glow check; the dropdown; the cycler
		Transform lang = language.transform;
		LanguageSelected selected = language.AddComponent<LanguageSelected>();
		// The language list is read once, at build time. The indexes of Languages, SelLanguGlow
		// and the buttons below line up one to one.
		selected.Languages = LocalizationManager.GetAllLanguages(true).ToArray();
		selected.LanguageTxt = Scene_Kit.Label("Language_Name", lang, LocalizationManager.CurrentLanguage);
		selected.SelLanguGlow = new GameObject[selected.Languages.Length];
		Localize title = Loc_Label("Language_Title", lang, "Language").GetComponent<Localize>();
		title.LocalizeCallBack.Target = selected;
		title.LocalizeCallBack.MethodName = "Start";
		for (int i = 0; i < selected.Languages.Length; i++) {
			// The loop variable is copied so each lambda keeps its own index. If i were captured
			// directly, with three languages every button would pass 3 after the loop ends.
			int no = i;
			string name = selected.Languages[i];
			// No action is passed here, because the listener needs the SimpleButton that is added
			// below it.
			Button b = Scene_Kit.Btn(name, lang, null);
			Scene_Kit.Label(name + "_Text", b.transform, name);
			b.gameObject.AddComponent<SetLanguage>()._Language = name;
			SimpleButton simple = b.gameObject.AddComponent<SimpleButton>();
			Scene_Kit.Box(b.gameObject, new Vector3(2, 1, 0.1f), true);
			// Each glow starts hidden and holds a single Image child.
			selected.SelLanguGlow[i] = Scene_Kit.Hidden(name + "_Glow", b.transform);
			Scene_Kit.Img("Glow", selected.SelLanguGlow[i].transform);
			// On click, LanguageSelected gets the index first, then SimpleButton's OnMouseUp runs,
			// and only then does the shown name change.
			b.onClick.AddListener(() => { selected.ApplyingNow(no); simple.OnMouseUp(); selected.LanguageTxt.text = name; });
		}
		GameObject dropdown = Scene_Kit.Obj("Language_Dropdown", lang);
		dropdown.AddComponent<Image>();
		dropdown.AddComponent<Dropdown>().captionText = Scene_Kit.Label("Language_Dropdown_Text", dropdown.transform, "");
		dropdown.AddComponent<SetLanguageDropdown>();
		// ToggleLanguage sits on a hidden object, so it does not run until the Cycle button
		// activates it.
		GameObject cycler = Scene_Kit.Hidden("Language_Cycler", lang);
		cycler.AddComponent<ToggleLanguage>();
		Loc_Btn("Cycle_Languages", lang, "Cycle", () => cycler.SetActive(true));
		Loc_Btn("Language_Back", lang, "Back", () => { language.SetActive(false); menu.gameObject.SetActive(true); });

		// Exit popup: the menu canvas goes behind it while it shows
		exit.AddComponent<SortOrder_Canvs>().MainCanVas = canvas;
		Loc_Label("Exit_Question", exit.transform, "Exit");
		// Data is saved to the cloud before Exit_FromGame is called.
		Loc_Btn("Exit_Yes", exit.transform, "Yes", () => { cloud.Save_Data(); next.Exit_FromGame(); });
		Loc_Btn("Exit_No", exit.transform, "No", () => exit.SetActive(false));

		// I2 helpers: a localized string's example
		Example_LocalizedString example = Scene_Kit.Add<Example_LocalizedString>("Loc_Example", root.transform);
		example._NormalString = "Play";
		example._StringWithTermPopup = "Play";

		// Activating the root last starts every component in the scene at once, with its fields
		// already set.
		root.SetActive(true);
	}

	/// <summary>
	/// The Text shows the raw term at first, and the Localize component receives that same term
	/// through mTerm.
	/// </summary>
	static Text Loc_Label(string name, Transform parent, string term)
	{
		Text t = Scene_Kit.Label(name, parent, term);
		t.gameObject.AddComponent<Localize>().mTerm = term;
		return t;
	}

	/// <summary>
	/// The label becomes a child named after the button plus "_Text", so each button's text object
	/// is found under it.
	/// </summary>
	static Button Loc_Btn(string name, Transform parent, string term, UnityEngine.Events.UnityAction onClick)
	{
		Button b = Scene_Kit.Btn(name, parent, onClick);
		Loc_Label(name + "_Text", b.transform, term);
		return b;
	}

	/// <summary>
	/// Every upgrade button shares the term "Upgrade". Its price, such as 5000 or 10000, and the
	/// button itself are handed to Profiler_AddPts.
	/// </summary>
	static void Upgrade_Btn(string name, Transform parent, int price, UnityEngine.Events.UnityAction onClick)
	{
		Button b = Loc_Btn(name, parent, "Upgrade", onClick);
		Profiler_AddPts pts = b.gameObject.AddComponent<Profiler_AddPts>();
		pts.Min_Amnt = price;
		pts.MyBtn = b;
	}
}
