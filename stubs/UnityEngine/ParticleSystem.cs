// Stand-in for the Unity engine: ParticleSystem, a timer that is alive for its duration after it is played (no particles are drawn).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool loop;
		public bool playOnAwake = true;
		public float emissionRate = 10f;
		bool playing;
		float time;

		public bool isPlaying { get { return playing; } }

		public void Play() { playing = true; time = 0f; }
		public void Stop() { playing = false; }

		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren)
		{
			if (playing) return true;
			if (withChildren)
				foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
					if (p != this && p.IsAlive(false)) return true;
			return false;
		}

		internal override void EngineOnEnable() { if (playOnAwake) Play(); else Stop(); }

		internal override void EngineUpdate()
		{
			if (!playing) return;
			time += Time.deltaTime;
			if (time >= duration && !loop) playing = false;
		}
	}
}
