// Stand-in for the Unity engine: Animation, Animator and AnimationClip, tracking what plays (no poses are computed).
namespace UnityEngine
{
	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public string playingName { get; private set; }
		public bool isPlaying { get { return playingName != null && isActiveAndEnabled; } }

		public bool IsPlaying(string name) { return isPlaying && playingName == name; }
		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Any name plays and returns true here, whereas Unity returns false when no such clip
		/// exists.
		/// </summary>
		public bool Play(string animation) { playingName = animation; return true; }
		public void CrossFade(string animation) { Play(animation); }
		public void Stop() { playingName = null; }
		public void Stop(string name) { if (playingName == name) playingName = null; }

		internal override void EngineOnEnable() { if (playAutomatically && clip != null) Play(); }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
	}
}
