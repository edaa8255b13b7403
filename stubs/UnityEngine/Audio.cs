// Stand-in for the Unity engine: sound (clips are placeholders; playing only keeps time).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		/// <summary>
		/// Unlike Unity, where a clip's length is read-only and comes from its audio data, this
		/// stub lets it be set.
		/// </summary>
		public AudioClip() { name = string.Empty; }

		// Placeholder clips last one second.
		public float length { get; set; } = 1f;
	}

	public sealed class AudioSource : Behaviour, ITicker
	{
		bool playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }

		public void Play() { if (clip != null) { playing = true; time = 0f; } }
		public void Stop() { playing = false; time = 0f; }
		public void Pause() { playing = false; }

		void ITicker.Tick(float deltaTime)
		{
			if (!playing || clip == null) return;
			time += deltaTime;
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
	}
}
