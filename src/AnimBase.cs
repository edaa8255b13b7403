/*
 * Base node of a tree of timed animations. Each node uses up its own start delay and passes the
 * rest of the frame time to its child animations. A root node, meaning one with no animation
 * parent, runs the end actions once it has ended: it starts follow-up animations, queues game
 * events and destroys itself unless keepAlive is set. Subclasses add their timed effect on top of
 * Animate and call AnimEnds when their time is up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimBase : DDGameObject
{
	protected float currentTime;

	protected float remainingDelay;

	protected bool isPaused;

	protected bool isPlaying;

	protected bool loops;

	protected bool hasEnded;

	protected bool keepAlive;

	protected AnimBase animParent;

	protected bool waitsForChildren = true;

	protected List<AnimBase> firingAnims;

	private bool endFired;

	public List<AnimBase> childAnims;

	protected List<Type> firingEvents;

	protected List<object[]> firingEventArgs;

	public bool Loops
	{
		get
		{
			return loops;
		}
		set
		{
			loops = value;
		}
	}

	public bool KeepAlive
	{
		get
		{
			return keepAlive;
		}
		set
		{
			keepAlive = value;
		}
	}

	public static AnimBase CreateNew(bool _regWithManager)
	{
		// A bare AnimBase counts as ended at once, so as a root it finishes as soon as no child is
		// still playing.
		AnimBase newSelf = ((GameObject)UnityEngine.Object.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animBase)).GetComponent<AnimBase>();
		newSelf.RegWithManager(_regWithManager);
		newSelf.waitsForChildren = true;
		newSelf.hasEnded = true;
		return newSelf;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		currentTime = 0f;
		childAnims = new List<AnimBase>();
		firingAnims = new List<AnimBase>();
		firingEvents = new List<Type>();
		firingEventArgs = new List<object[]>();
		isPlaying = false;
		isPaused = false;
	}

	/// <summary>
	/// Only nodes without an animation parent are registered; false always unregisters.
	/// </summary>
	protected void RegWithManager(bool _regWithManager)
	{
		if (_regWithManager)
		{
			if (animParent == null)
			{
				AnimationManager.AddAnim(this);
			}
		}
		else
		{
			AnimationManager.RemoveAnim(this);
		}
	}

	/// <summary>
	/// Example: remainingDelay 0.3 and a 0.5 frame clear the delay and pass 0.2 on, while a delay
	/// of 0.5 drops to 0.3 and passes 0.
	/// </summary>
	public virtual float Animate(float _deltaTime)
	{
		float deltaTimeLeft = _deltaTime;
		if (remainingDelay > _deltaTime)
		{
			remainingDelay -= _deltaTime;
			deltaTimeLeft = 0f;
		}
		else
		{
			deltaTimeLeft -= remainingDelay;
			remainingDelay = 0f;
		}
		foreach (AnimBase childAnim in childAnims)
		{
			childAnim.Animate(deltaTimeLeft);
		}
		// An ended root retries AnimEnds every frame, which is how a root waiting for children
		// finishes once the last child ends.
		if (animParent == null && hasEnded)
		{
			AnimEnds();
		}
		return deltaTimeLeft;
	}

	private bool ChildrenArePlaying()
	{
		bool result = !hasEnded;
		foreach (AnimBase childAnim in childAnims)
		{
			if (childAnim.ChildrenArePlaying())
			{
				result = true;
			}
		}
		return result;
	}

	public virtual void SetDelay(float _delay, bool _recurseToChildren)
	{
		// Delays add up rather than replace each other.
		remainingDelay += _delay;
		if (_recurseToChildren)
		{
			foreach (AnimBase childAnim in childAnims)
			{
				childAnim.SetDelay(_delay, true);
			}
		}
	}

	public virtual void Play(float _delay, bool _recurseToChildren)
	{
		SetDelay(_delay, _recurseToChildren);
		isPlaying = true;
		isPaused = false;
		endFired = false;
		foreach (AnimBase childAnim in childAnims)
		{
			// Children restart without a delay; they only get one through SetDelay's recursion.
			childAnim.Play();
		}
	}

	public virtual void Play()
	{
		isPlaying = true;
		isPaused = false;
		endFired = false;
		foreach (AnimBase childAnim in childAnims)
		{
			childAnim.Play();
		}
	}

	public virtual void Stop()
	{
		isPlaying = false;
		foreach (AnimBase childAnim in childAnims)
		{
			childAnim.Stop();
		}
	}

	public virtual void Pause()
	{
		isPaused = true;
		foreach (AnimBase childAnim in childAnims)
		{
			childAnim.Pause();
		}
	}

	protected virtual void AnimEnds()
	{
		// Subclasses call this every frame once their time is up; the end fires only once per Play.
		if (endFired)
		{
			return;
		}
		if (Loops)
		{
			Stop();
			Play();
			return;
		}
		// A child only records that it ended; its root decides when the end actions run.
		hasEnded = true;
		if (!(animParent == null))
		{
			return;
		}
		if (waitsForChildren)
		{
			if (!ChildrenArePlaying())
			{
				FireEndAnimations();
				FireEvents();
				if (!keepAlive)
				{
					Destroy();
				}
			}
		}
		else
		{
			FireEndAnimations();
			FireEvents();
			if (!keepAlive)
			{
				Destroy();
			}
		}
	}

	protected void FireEndAnimations()
	{
		endFired = true;
		foreach (AnimBase firingAnim in firingAnims)
		{
			// RemoveAnimChild clears the follow-up anim's animParent, so the RegWithManager(true)
			// call below can register it as a root before it plays.
			if (GetChildren.Contains(firingAnim))
			{
				RemoveChild(firingAnim);
			}
			if (childAnims.Contains(firingAnim))
			{
				RemoveAnimChild(firingAnim);
			}
			firingAnim.RegWithManager(true);
			firingAnim.Play();
		}
	}

	public override void Destroy()
	{
		RegWithManager(false);
		base.Destroy();
	}

	public virtual void AddChildAnim(AnimBase _child)
	{
		// The child leaves AnimationManager and is advanced only through this node's Animate.
		_child.animParent = this;
		_child.RegWithManager(false);
		childAnims.Add(_child);
		AddChild(_child);
	}

	public virtual void RemoveAnimChild(AnimBase _child)
	{
		_child.animParent = null;
		childAnims.Remove(_child);
		RemoveChild(_child);
	}

	public virtual void AddEndFiringAnim(AnimBase _anim)
	{
		firingAnims.Add(_anim);
	}

	public virtual void RemoveEndFiringAnim(AnimBase _anim)
	{
		firingAnims.Remove(_anim);
	}

	public virtual void AddEndEvent(Type _eventType, object[] _args)
	{
		// These are parallel lists: index i of each belongs to the same event, and each type must
		// build to a GameEvent for the cast in FireEvents.
		firingEvents.Add(_eventType);
		firingEventArgs.Add(_args);
	}

	private void FireEvents()
	{
		for (int i = 0; i < firingEvents.Count; i++)
		{
			GameEvent ev = (GameEvent)InstanceBuilder.Build(firingEvents[i], firingEventArgs[i]);
			EventManager.AddEvent(ev);
		}
	}
}
