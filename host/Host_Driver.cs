using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game's frames and turns one typed command into what a player's finger would do:
/// tap, press, hold, release, pick, go, aim, wait and quit. After each it writes what changed on the
/// screen: the active texts, sliders, panels, images that are part filled or tinted, and the view distance.
/// </summary>
public class Host_Driver
{
	readonly TextWriter Out;
	Dictionary<string, string> Shown = new Dictionary<string, string>();
	public bool Quit;

	public Host_Driver(TextWriter output)
	{
		Out = output;
	}

	public void Start()
	{
		Game_Scenes.Register();
		SceneManager.LoadScene("Splash");
		PlayerLoop.Step();
		PlayerLoop.Step();
		Print_Changes();
	}

	public void Run(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#")) {
			return;
		}
		Out.WriteLine("> " + line);
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string name = space < 0 ? "" : line.Substring(space + 1).Trim();
		switch (verb) {
		case "tap": Tap(name); break;
		case "press": Touch(name, true, true); break;
		case "hold": Touch(name, true, false); break;
		case "release": Touch(name, false, true); break;
		case "pick": Pick(name); break;
		case "go": Go(name); break;
		case "aim": Aim(name); break;
		case "wait": PlayerLoop.Run(float.Parse(name, CultureInfo.InvariantCulture)); break;
		case "quit": Quit = true; return;
		default: Out.WriteLine("unknown command: " + verb); return;
		}
		Quit |= Application.quitRequested;
		Print_Changes();
	}

	public void Tap(string name)
	{
		foreach (Button b in UnityEngine.Object.FindObjectsOfType<Button>()) {
			if (b.name == name && b.interactable && On_Screen(b)) {
				b.onClick.Invoke();
				PlayerLoop.Step();
				return;
			}
		}
		Out.WriteLine("no button " + name + " on the screen");
	}

	/// <summary>A touch button bound to or named NAME, or the joystick, which a hold pushes forward.</summary>
	public void Touch(string name, bool down, bool up)
	{
		TouchControl control = null;
		foreach (TouchControl t in UnityEngine.Object.FindObjectsOfType<TouchControl>()) {
			TouchButton b = t as TouchButton;
			if (((b != null && b.buttonName == name) || t.name == name) && On_Screen(t)) {
				control = t;
			}
		}
		if (control == null) {
			Out.WriteLine("no touch control " + name + " on the screen");
			return;
		}
		if (down) {
			TouchJoystick stick = control as TouchJoystick;
			if (stick != null) {
				stick.Hold(new Vector2(0, 1));
			} else {
				control.Press();
			}
			PlayerLoop.Step();
		}
		if (up) {
			control.Release();
			PlayerLoop.Step();
		}
	}

	/// <summary>Active and enabled, and under no disabled Canvas: a disabled Canvas takes no touch.</summary>
	static bool On_Screen(Behaviour control)
	{
		if (!control.isActiveAndEnabled) {
			return false;
		}
		for (Transform t = control.transform; t != null; t = t.parent) {
			Canvas c = t.GetComponent<Canvas>();
			if (c != null && !c.enabled) {
				return false;
			}
		}
		return true;
	}

	/// <summary>"NAME OPTION": sets the named dropdown to the option with that text.</summary>
	public void Pick(string line)
	{
		int space = line.IndexOf(' ');
		string name = space < 0 ? line : line.Substring(0, space);
		string option = space < 0 ? "" : line.Substring(space + 1).Trim();
		foreach (Dropdown d in UnityEngine.Object.FindObjectsOfType<Dropdown>()) {
			if (d.name == name && d.interactable && On_Screen(d)) {
				int i = d.options.FindIndex(o => o.text == option);
				if (i < 0) {
					Out.WriteLine("no option " + option + " in " + name);
					return;
				}
				d.value = i;
				PlayerLoop.Step();
				return;
			}
		}
		Out.WriteLine("no dropdown " + name + " on the screen");
	}

	/// <summary>Puts the player, or the car being driven, at the named object.</summary>
	public void Go(string name)
	{
		GameObject target = GameObject.Find(name);
		GameObject mover = GameObject.FindWithTag("Player");
		if (target == null) {
			Out.WriteLine("nothing named " + name + " to go to");
			return;
		}
		if (mover == null) {
			Out.WriteLine("no player to move");
			return;
		}
		mover = mover.transform.root.gameObject;
		mover.transform.position = target.transform.position;
		Rigidbody body = mover.GetComponent<Rigidbody>();
		if (body != null) {
			body.velocity = Vector3.zero;
		}
		PlayerLoop.Run(0.1f);
	}

	public void Aim(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Out.WriteLine("nothing named " + name + " to aim at");
			return;
		}
		if (Camera.main == null) {
			Out.WriteLine("no main camera to turn");
			return;
		}
		Camera.main.transform.LookAt(target.transform);
		PlayerLoop.Step();
	}

	static string Number(float f)
	{
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	/// <summary>Writes each text, slider, panel, image and the view distance whose state differs from the last print.</summary>
	public void Print_Changes()
	{
		// The key as it is printed, and what follows it
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach (Canvas c in UnityEngine.Object.FindObjectsOfType<Canvas>()) {
			if (!c.enabled) {
				continue;
			}
			foreach (Transform panel in c.transform) {
				if (panel.gameObject.activeInHierarchy) {
					now["panel " + panel.name] = "";
				}
			}
		}
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) {
			if (t.enabled) {
				now["text " + t.name] = ": " + t.text;
			}
		}
		foreach (Slider s in UnityEngine.Object.FindObjectsOfType<Slider>()) {
			now["slider " + s.name] = ": " + Number(s.value);
		}
		foreach (Image i in UnityEngine.Object.FindObjectsOfType<Image>()) {
			if (!i.isActiveAndEnabled) {
				continue;
			}
			if (i.fillAmount < 1) {
				now["image " + i.name + ": fill"] = " " + Number(i.fillAmount);
			}
			Color c = i.color;
			if (c != Color.white) {
				now["image " + i.name + ": colour"] = " " + Number(c.r) + " " + Number(c.g) + " " + Number(c.b) + " " + Number(c.a);
			}
		}
		if (Camera.main != null) {
			now["camera view distance"] = ": " + Number(Camera.main.farClipPlane);
		}
		foreach (KeyValuePair<string, string> kv in Shown) {
			if (!now.ContainsKey(kv.Key)) {
				Out.WriteLine("  - " + kv.Key);
			}
		}
		foreach (KeyValuePair<string, string> kv in now) {
			string old;
			if (!Shown.TryGetValue(kv.Key, out old) || old != kv.Value) {
				Out.WriteLine("  " + kv.Key + kv.Value);
			}
		}
		Shown = now;
	}
}
