// Stand-in for the Unity engine: AudioSource and AudioClip. No sound device: the source only tracks what would be playing.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		bool playing;
		float played, oneShotLeft;

		public bool isPlaying { get { return (playing || oneShotLeft > 0f) && isActiveAndEnabled; } }

		public void Play()
		{
			// Inactive sources and missing clips are skipped silently here, whereas Unity warns
			// when asked to play a disabled source.
			if (!isActiveAndEnabled || clip == null) return;
			playing = clip.length > 0f;
			played = 0f;
		}

		public void Stop() { playing = false; oneShotLeft = 0f; }

		public void PlayOneShot(AudioClip clip)
		{
			if (isActiveAndEnabled && clip != null) oneShotLeft = Mathf.Max(oneShotLeft, clip.length);
		}

		internal override void EngineOnEnable()
		{
			Stop();
			if (playOnAwake) Play();
		}

		internal override void EngineUpdate()
		{
			float dt = Time.unscaledDeltaTime;
			oneShotLeft = Mathf.Max(0f, oneShotLeft - dt);
			if (!playing || clip == null) return;
			played += dt;
			if (played >= clip.length)
			{
				if (loop) played -= clip.length; else playing = false;
			}
		}
	}
}
