using UnityEngine;

/// <summary>
/// Moves its children with an animation clip on its own transform (a jiggle, a pointing hand).
/// The clip runs through the object's Animation component; Play starts it after the delay.
/// </summary>
public class AnimTransform : AnimBase
{
	protected string clipName;
	protected float startDelay;
	protected bool clipStarted;

	public static AnimTransform CreateNew(string _clipPath, bool _loops, bool _regWithManager, bool _keepAlive)
	{
		GameObject go = new GameObject("AnimTransform");
		AnimTransform self = (AnimTransform)go.AddComponent(typeof(AnimTransform));
		go.AddComponent(typeof(Animation));

		AnimationClip clip = (AnimationClip)Resources.Load(_clipPath);
		if (clip != null)
		{
			clip.wrapMode = _loops ? WrapMode.Loop : WrapMode.Once;
			self.animation.AddClip(clip, clip.name);
			self.clipName = clip.name;
		}

		self.loops = _loops;
		self.keepAlive = _keepAlive;
		self.RegWithManager(_regWithManager);
		return self;
	}

	public override void Play(float _delay, bool _recurseToChildren)
	{
		base.Play(_delay, _recurseToChildren);
		startDelay = _delay;
		clipStarted = false;
		if (startDelay <= 0f)
		{
			StartClip();
		}
	}

	public override void Play()
	{
		base.Play();
		StartClip();
	}

	public override void Update()
	{
		base.Update();
		// The delay counts down here so the clip starts late even when no manager drives the anim.
		if (isPlaying && !isPaused && !clipStarted)
		{
			startDelay -= Time.deltaTime;
			if (startDelay <= 0f)
			{
				StartClip();
			}
		}
	}

	private void StartClip()
	{
		clipStarted = true;
		if (clipName != null)
		{
			animation.Play(clipName);
		}
	}

	public override void Stop()
	{
		base.Stop();
		animation.Stop();
	}

	public override void Pause()
	{
		base.Pause();
		animation.Stop();
	}
}
