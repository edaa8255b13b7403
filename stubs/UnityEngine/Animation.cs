// Stand-in for the Unity engine: legacy animation (clips are timed; they move nothing).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only Once and Loop exist here, unlike Unity's WrapMode, which also has Default, PingPong and
	/// ClampForever; in Tick every mode but Loop stops at the clip's end.
	/// </summary>
	public enum WrapMode
	{
		Once = 1,
		Loop = 2
	}

	public sealed class AnimationClip : Object
	{
		public AnimationClip() { name = string.Empty; }

		// Placeholder clips last one second.
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationState
	{
		internal AnimationClip m_clip;

		public string name { get; set; }
		public bool enabled { get; set; }
		public float time { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return m_clip != null ? m_clip.length : 0f; } }
	}

	public sealed class Animation : Behaviour, ITicker
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		AnimationState Find(string name)
		{
			foreach (AnimationState s in states)
			{
				if (s.name == name) return s;
			}
			return null;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) return;
			AnimationState s = Find(newName);
			if (s == null)
			{
				s = new AnimationState();
				s.name = newName;
				states.Add(s);
			}
			s.m_clip = clip;
			s.wrapMode = clip.wrapMode;
		}

		public bool Play(string animation)
		{
			AnimationState s = Find(animation);
			if (s == null) return false;
			foreach (AnimationState other in states) other.enabled = false;
			s.enabled = true;
			s.time = 0f;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; }
		}

		// A copy gets its own states.
		internal override void OnEngineCloned(Object original)
		{
			states.Clear();
			foreach (AnimationState s in ((Animation)original).states)
			{
				AnimationState c = new AnimationState();
				c.name = s.name;
				c.m_clip = s.m_clip;
				c.wrapMode = s.wrapMode;
				states.Add(c);
			}
		}

		// A clip that does not loop ends after its length.
		void ITicker.Tick(float deltaTime)
		{
			if (!enabled) return;
			foreach (AnimationState s in states)
			{
				if (!s.enabled) continue;
				s.time += deltaTime;
				if (s.time >= s.length && s.wrapMode != WrapMode.Loop)
				{
					s.enabled = false;
					s.time = 0f;
				}
			}
		}
	}
}
