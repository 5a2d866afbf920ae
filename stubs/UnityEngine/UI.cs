// Stand-in for the Unity engine: UnityEngine.UI (Text, Image, Slider, Button, Dropdown), UnityEngine.Events and RectTransform.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		/// <summary>
		/// Here the rect is always centred and sized by sizeDelta alone. In Unity it follows the
		/// pivot and the anchors, and its size equals sizeDelta only when the anchors meet at one
		/// point.
		/// </summary>
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void RemoveListener(UnityAction call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public void Invoke() { foreach (UnityAction c in calls.ToArray()) c(); }
	}

	public class UnityEvent<T0>
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in calls.ToArray()) c(arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public string text = "";
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Slider : Selectable
	{
		float min = 0f, max = 1f, val;
		public float minValue { get { return min; } set { min = value; this.value = val; } }
		public float maxValue { get { return max; } set { max = value; this.value = val; } }
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
		public float value
		{
			get { return val; }
			set { float old = val; val = Mathf.Clamp(value, min, max); if (val != old) onValueChanged.Invoke(val); }
		}
	}

	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public string text;
			public OptionData() { }
			public OptionData(string text) { this.text = text; }
		}

		public Text captionText;
		public List<OptionData> options = new List<OptionData>();
		public UnityEvent<int> onValueChanged = new UnityEvent<int>();
		int val;

		public int value
		{
			get { return val; }
			set
			{
				if (value == val || options.Count == 0) return;
				val = Mathf.Clamp(value, 0, options.Count - 1);
				RefreshShownValue();
				onValueChanged.Invoke(val);
			}
		}

		public void RefreshShownValue()
		{
			if (captionText != null) captionText.text = val < options.Count ? options[val].text : "";
		}

		public void ClearOptions() { options.Clear(); val = 0; RefreshShownValue(); }
		public void AddOptions(List<OptionData> list) { options.AddRange(list); RefreshShownValue(); }
		public void AddOptions(List<string> list)
		{
			foreach (string s in list) options.Add(new OptionData(s));
			RefreshShownValue();
		}
	}
}
