/*
 * Builds scene objects in code: Obj creates a GameObject, optionally parents it and places it, and
 * every other helper starts from Obj (directly or through Add) before adding components and
 * setting their fields. Hidden returns its object inactive, and Btn and Bar return UI components
 * that are already configured.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the scene builders share: plain objects, colliders and the UI parts that Unity's editor
/// would lay out, with the fields its inspector would set.
/// </summary>
public static class Scene_Kit
{
	public static GameObject Obj(string name, Transform parent, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		if (parent != null) {
			// With worldPositionStays false the child keeps its local values, but the next line
			// overwrites the world position, so the object always ends up at pos.
			go.transform.SetParent(parent, false);
		}
		go.transform.position = pos;
		return go;
	}

	public static GameObject Obj(string name, Transform parent)
	{
		// With no parent the object is placed at the world origin; otherwise it sits exactly on
		// the parent.
		return Obj(name, parent, parent != null ? parent.position : Vector3.zero);
	}

	public static T Add<T>(string name, Transform parent) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	public static GameObject Hidden(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		// The object starts inactive, so its components do not run until a caller activates it.
		go.SetActive(false);
		return go;
	}

	public static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		BoxCollider col = go.AddComponent<BoxCollider>();
		col.size = size;
		col.isTrigger = trigger;
		return col;
	}

	public static GameObject Canvas_(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Canvas>();
		return go;
	}

	public static Text Label(string name, Transform parent, string text)
	{
		Text t = Add<Text>(name, parent);
		t.text = text;
		return t;
	}

	public static Button Btn(string name, Transform parent, UnityAction onClick)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Image>();
		Button b = go.AddComponent<Button>();
		// A null action leaves the click list empty, so a caller can attach listeners later.
		if (onClick != null) {
			b.onClick.AddListener(onClick);
		}
		return b;
	}

	public static Slider Bar(string name, Transform parent, float min, float max, float value)
	{
		Slider s = Add<Slider>(name, parent);
		// The range is set before the value so the value is not clamped by Slider's default 0..1
		// range. For example, Bar(…, 2000, 2500, 2000) would otherwise clamp the value to 1.
		s.minValue = min;
		s.maxValue = max;
		s.value = value;
		return s;
	}

	public static Image Img(string name, Transform parent)
	{
		return Add<Image>(name, parent);
	}
}
