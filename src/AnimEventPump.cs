/*
 * Raises a game event of one type every fireTime seconds, shifted by optional random jitter,
 * through the constructor that matches the runtime types of the stored arguments. It ends itself
 * only after a positive timeToLive is reached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class AnimEventPump : AnimBase
{
	protected float timeToLive;

	protected float fireTime;

	protected float accumulator;

	protected float fireTimeVariation;

	protected float randomFireTime;

	protected object[] args;

	protected List<Type> paramTypes;

	protected ConstructorInfo ctor;

	protected Type eventType;

	public float TimeToLive
	{
		get
		{
			return timeToLive;
		}
		set
		{
			timeToLive = value;
		}
	}

	public float FireTimeVariation
	{
		get
		{
			return fireTimeVariation;
		}
		set
		{
			// Capping the jitter below fireTime keeps each interval positive for non-negative
			// values, so the loop in Animate ends. Example: fireTime 1 with a requested 2 gives
			// intervals from 0.001 to 1.999.
			fireTimeVariation = Mathf.Min(value, fireTime - 0.001f);
			randomFireTime = UnityEngine.Random.Range(-fireTimeVariation, fireTimeVariation);
		}
	}

	public static AnimEventPump CreateNew(Type _eventType, object[] _args, float _fireTime, bool _regWithManager)
	{
		AnimEventPump toReturn = (AnimEventPump)new GameObject
		{
			name = "GeneralAnimatedObject"
		}.AddComponent(typeof(AnimEventPump));
		toReturn.name = "AnimatedEventPump";
		toReturn.RegWithManager(_regWithManager);
		toReturn.waitsForChildren = true;
		toReturn.hasEnded = false;
		toReturn.eventType = _eventType;
		toReturn.args = _args;
		toReturn.fireTime = _fireTime;
		// A non-positive timeToLive never ends the pump on its own.
		toReturn.timeToLive = -1000f;
		toReturn.fireTimeVariation = 0f;
		toReturn.paramTypes = new List<Type>();
		object[] eventArgs = toReturn.args;
		foreach (object arg in eventArgs)
		{
			// Arguments must be non-null, since their runtime types pick the constructor.
			toReturn.paramTypes.Add(arg.GetType());
		}
		toReturn.ctor = toReturn.eventType.GetConstructor(toReturn.paramTypes.ToArray());
		return toReturn;
	}

	public override float Animate(float _deltaTime)
	{
		float deltaTimeLeft = base.Animate(_deltaTime);
		if (!isPaused && isPlaying)
		{
			accumulator += deltaTimeLeft;
			currentTime += deltaTimeLeft;
			float fireOffset = 0f;
			// A long frame fires several events, and a leading float parameter gets each event's
			// offset. Example: fireTime 0.25 with 0.6 accumulated fires at 0 and 0.25, leaving
			// 0.1.
			while (accumulator >= fireTime + randomFireTime)
			{
				if (paramTypes.Count > 0 && paramTypes[0] == typeof(float))
				{
					args[0] = fireOffset;
				}
				GameEvent ev = (GameEvent)ctor.Invoke(args);
				EventManager.AddEvent(ev);
				accumulator -= fireTime + randomFireTime;
				fireOffset += fireTime + randomFireTime;
				if (fireTimeVariation > 0f)
				{
					randomFireTime = UnityEngine.Random.Range(-fireTimeVariation, fireTimeVariation);
				}
			}
		}
		if (timeToLive > 0f && currentTime >= timeToLive)
		{
			AnimEnds();
		}
		return deltaTimeLeft;
	}
}
