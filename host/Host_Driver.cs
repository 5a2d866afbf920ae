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
/// tap, press, hold, release, go, aim, wait and quit. After each it writes what changed on the
/// screen: the active texts, sliders and panels.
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
			if (b.name == name && b.interactable && b.isActiveAndEnabled) {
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
			if (((b != null && b.buttonName == name) || t.name == name) && t.isActiveAndEnabled) {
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

	/// <summary>Puts the player, or the car being driven, at the named object.</summary>
	public void Go(string name)
	{
		GameObject target = GameObject.Find(name);
		GameObject mover = GameObject.FindWithTag("Player");
		if (target == null || mover == null) {
			Out.WriteLine("nothing named " + name + " to go to");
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
		if (target == null || Camera.main == null) {
			Out.WriteLine("nothing named " + name + " to aim at");
			return;
		}
		Camera.main.transform.LookAt(target.transform);
		PlayerLoop.Step();
	}

	/// <summary>Writes each text, slider and panel whose state differs from the last print.</summary>
	public void Print_Changes()
	{
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach (Canvas c in UnityEngine.Object.FindObjectsOfType<Canvas>()) {
			if (!c.enabled) {
				continue;
			}
			foreach (Transform panel in c.transform) {
				if (panel.gameObject.activeInHierarchy) {
					now["panel " + panel.name] = "shown";
				}
			}
		}
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) {
			if (t.enabled) {
				now["text " + t.name] = t.text;
			}
		}
		foreach (Slider s in UnityEngine.Object.FindObjectsOfType<Slider>()) {
			now["slider " + s.name] = s.value.ToString("0.##", CultureInfo.InvariantCulture);
		}
		foreach (KeyValuePair<string, string> kv in Shown) {
			if (!now.ContainsKey(kv.Key)) {
				Out.WriteLine("  - " + kv.Key);
			}
		}
		foreach (KeyValuePair<string, string> kv in now) {
			string old;
			if (!Shown.TryGetValue(kv.Key, out old) || old != kv.Value) {
				Out.WriteLine("  " + kv.Key + (kv.Value == "shown" ? "" : ": " + kv.Value));
			}
		}
		Shown = now;
	}
}
