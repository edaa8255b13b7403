// Stand-in for the Unity engine: sound (clips are placeholders; playing only keeps time).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public AudioClip() { name = string.Empty; }

		// Placeholder clips last one second.
		public float length { get; set; } = 1f;
		public int samples { get { return (int)(length * frequency); } }
		public int channels { get { return 2; } }
		public int frequency { get { return 44100; } }
		public bool isReadyToPlay { get { return true; } }
	}

	public sealed class AudioSource : Behaviour, ITicker
	{
		bool playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float panLevel { get; set; } = 1f;
		public float pan { get; set; }
		public float time { get; set; }
		public int priority { get; set; } = 128;
		public bool ignoreListenerVolume { get; set; }
		public bool isPlaying { get { return playing; } }

		public void Play() { if (clip != null) { playing = true; time = 0f; } }
		public void Play(ulong delay) { Play(); }
		public void Stop() { playing = false; time = 0f; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

		void ITicker.Tick(float deltaTime)
		{
			if (!playing || clip == null) return;
			time += deltaTime * pitch;
			if (time >= clip.length)
			{
				if (loop) time -= clip.length;
				else { playing = false; time = 0f; }
			}
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
