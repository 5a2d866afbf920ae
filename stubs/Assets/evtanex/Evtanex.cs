// Replacement of the evtanex asset package: Singleton<T>, the FramerateCounter and the AutoQualityChooser's settings.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace net.evtanex.Singleton
{
	public static class Singleton<T> where T : SingletonBase
	{
		static T instance;

		// The scene's T; when none is there one is made on a new object. Elect is called when it is first found.
		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = UnityEngine.Object.FindObjectOfType<T>();
					if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
					instance.Elect();
				}
				return instance;
			}
		}
	}
}

namespace net.evtanex.FPSCounter
{
	public class FramerateCounter : net.evtanex.Singleton.SingletonBase
	{
		public float currentFrameRate;
		readonly Queue<float> times = new Queue<float>();
		float sum;

		public override void Elect() { }

		// Frames per second over the last second of unscaled frame times.
		void Update()
		{
			float dt = Time.unscaledDeltaTime;
			if (dt <= 0f) return;
			times.Enqueue(dt);
			sum += dt;
			while (sum - times.Peek() >= 1f) sum -= times.Dequeue();
			currentFrameRate = times.Count / sum;
		}
	}
}

namespace net.evtanex.AutoQualityChooser
{
	[Serializable]
	public class AutoQualityChooserSettings
	{
		public float minAcceptableFramerate = 30f;
	}

	public class AutoQualityChooser : net.evtanex.Singleton.SingletonBase
	{
		public AutoQualityChooserSettings settings = new AutoQualityChooserSettings();

		public override void Elect() { }
	}
}
