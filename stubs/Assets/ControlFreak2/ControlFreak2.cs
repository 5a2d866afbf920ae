// Replacement of the ControlFreak2 asset package: touch buttons and a joystick that the host presses, and CF2Input that reads them frame-accurately.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
	public abstract class TouchControl : MonoBehaviour
	{
		internal static readonly List<TouchControl> all = new List<TouchControl>();
		protected bool held;
		int downFrame = -1, upFrame = -1;

		protected virtual void OnEnable() { if (!all.Contains(this)) all.Add(this); }
		protected virtual void OnDisable() { Release(); }

		// A press registered between frames (or during one) is "down" during the next frame's Update calls.
		public bool Press()
		{
			if (!isActiveAndEnabled || held) return false;
			held = true;
			downFrame = Time.frameCount + 1;
			return true;
		}

		// A release in the same frame as the press still lets the press be seen for one frame.
		public virtual void Release()
		{
			if (!held) return;
			held = false;
			upFrame = Mathf.Max(Time.frameCount + 1, downFrame + 1);
		}

		public bool Pressed() { return held || Time.frameCount < upFrame; }
		public bool JustPressed() { return downFrame == Time.frameCount; }
		public bool JustReleased() { return upFrame == Time.frameCount; }
	}

	public class TouchButton : TouchControl
	{
		public string buttonName = "";
	}

	public class TouchJoystick : TouchControl
	{
		public string horzAxisName = "Horizontal", vertAxisName = "Vertical";
		Vector2 vec;

		// The host holds the stick in a direction (each part -1..1).
		public void Hold(Vector2 direction)
		{
			if (!held && !Press()) return;
			vec = new Vector2(Mathf.Clamp(direction.x, -1f, 1f), Mathf.Clamp(direction.y, -1f, 1f));
		}

		public override void Release() { base.Release(); vec = Vector2.zero; }
		public Vector2 GetVector() { return Pressed() ? vec : Vector2.zero; }
	}

	public static class CF2Input
	{
		static bool Any(string name, int what)
		{
			TouchControl.all.RemoveAll(c => c == null);
			foreach (TouchControl c in TouchControl.all)
			{
				TouchButton b = c as TouchButton;
				if (b == null || b.buttonName != name) continue;
				if (what == 0 ? b.JustPressed() : b.JustReleased()) return true;
			}
			return false;
		}

		public static bool GetButtonDown(string name) { return Any(name, 0); }
		public static bool GetButtonUp(string name) { return Any(name, 1); }

		public static float GetAxis(string name)
		{
			TouchControl.all.RemoveAll(c => c == null);
			float v = 0f;
			foreach (TouchControl c in TouchControl.all)
			{
				TouchJoystick j = c as TouchJoystick;
				if (j == null) continue;
				if (j.horzAxisName == name) v += j.GetVector().x;
				if (j.vertAxisName == name) v += j.GetVector().y;
			}
			return Mathf.Clamp(v, -1f, 1f);
		}
	}
}
