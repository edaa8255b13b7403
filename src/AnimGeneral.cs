/*
 * Moves an object along a timed motion script and drives its children's rotation and color from
 * timed keyframes. AddAcceleration and AddImpulse queue velocity changes, AddChildRotation queues
 * child rotation keys, and AddColor queues color keys. Each Animate call integrates velocity and
 * position piecewise across any queued events that fall inside the frame. It then interpolates the
 * rotation and color keys against the elapsed time. When TimeToLive runs out, the object either
 * ends or, if looping, restarts from backup copies of the consumed queues. SetTrail can attach a
 * trail whose tint follows the same colors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

internal class AnimGeneral : AnimBase
{
	// first time
	protected Vector3 acceleration;
	protected Vector3 velocity;
	protected Vector3 compoundRotation;
	protected Quaternion childRotation;
	protected float maxSpeed;
	protected float timeToLive;
	protected float timeAlive;
	/// <summary>
	/// Acceleration and impulse times are gaps, not absolute times: each entry is the time from the
	/// previous event (or from now, for the first) until that event fires, and entries are removed
	/// as they fire.
	/// </summary>
	protected List<float> accelerationTimes;
	protected List<float> impulseTimes;
	protected List<float> colorTimes;

	// for looping
	protected List<float> backupAccelerationTimes;
	/// <summary>
	/// The backups hold the full scripts and are never consumed; a loop rebuilds the live lists
	/// from them. Colors need no backup because they are only read, never removed.
	/// </summary>
	protected List<float> backupImpulseTimes;
	/// <summary>
	/// Child rotation and color times are absolute, measured against timeAlive and kept in
	/// ascending order.
	/// </summary>
	protected List<float> childRotationTimes;
	protected List<float> backupChildRotationTimes;
	protected List<Vector3> accelerations;
	protected List<Vector3> impulses;
	protected List<Vector3> backupAccelerations;
	protected List<Vector3> backupImpulses;
	protected List<Quaternion> childRotations;
	protected List<Quaternion> backupChildRotations;
	protected List<Color> colors;

	protected Color currentColor;

	protected TrailRenderer trail;
	protected Material trailMaterial;

	public float TimeToLive
	{
		get { return timeToLive; }
		set { timeToLive = value; }
	}

	public Vector3 Acceleration
	{
		get { return acceleration; }
		set { acceleration = value; }
	}

	public Vector3 Velocity
	{
		get { return velocity; }
		set { velocity = value; }
	}

	public float MaxSpeed
	{
		get { return maxSpeed; }
		set { maxSpeed = value; }
	}
	
	/// <summary>
	/// Instantiates the preloaded prefab and resets every script list to empty, so a fresh object
	/// has no motion events and no color keys.
	/// </summary>
	public static AnimGeneral CreateNew( bool _regWithManager )
	{
		AnimGeneral newSelf = ((GameObject)Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animGeneral)).GetComponent<AnimGeneral>();
		newSelf.RegWithManager( _regWithManager );
		newSelf.waitsForChildren = true;
		newSelf.hasEnded = false;
		newSelf.acceleration = new Vector3();
		newSelf.childRotation = new Quaternion();
		newSelf.compoundRotation = Vector3.up;
		// A non-positive maxSpeed turns off speed clamping in Animate.
		newSelf.maxSpeed = -1.0f;
		// With this default, the first Animate finds timeToLive at or below zero and ends the
		// object unless TimeToLive is set or it loops.
		newSelf.timeToLive = -1000;
		newSelf.timeAlive = 0.0f;
		newSelf.accelerationTimes = new List<float>();
		newSelf.impulseTimes = new List<float>();
		newSelf.accelerations = new List<Vector3>();
		newSelf.impulses = new List<Vector3>();
		newSelf.childRotations = new List<Quaternion>();
		newSelf.childRotationTimes = new List<float>();
		newSelf.backupAccelerationTimes = new List<float>();
		newSelf.backupImpulseTimes = new List<float>();
		newSelf.backupAccelerations = new List<Vector3>();
		newSelf.backupImpulses = new List<Vector3>();
		newSelf.backupChildRotations = new List<Quaternion>();
		newSelf.backupChildRotationTimes = new List<float>();
		return newSelf;
	}
	
	/// <summary>
	/// Splits the frame at each impulse and acceleration change, so velocity is integrated
	/// separately over each sub-interval. For example, with a 0.1 s frame and an impulse due in
	/// 0.04 s, it integrates 0.04 s, adds the impulse, and then integrates the remaining 0.06 s.
	/// Velocity is clamped before each position step.
	/// </summary>
	public override float Animate( float _deltaTime )
	{
		float deltaTime = base.Animate( _deltaTime );

		timeAlive += deltaTime;

		// Becomes visible only once time advances and no start delay remains.
		if( deltaTime > 0.0f && remainingDelay == 0.0f && !Visible )
			Visible = true;

		
		/* Position Updating */
		float remainingTime = deltaTime;
		float timePassed;
		Vector3 deltaPosition = new Vector3();

		// An impulse fires only when its gap is strictly shorter than the time left in the frame.
		// Otherwise the gap is shortened by the whole frame, and it fires on a later call.
		while( impulseTimes.Count > 0 ) {
			if( impulseTimes[0] < remainingTime ) {
				timePassed = impulseTimes[0];

				// Acceleration changes due before this impulse are applied first, so the impulse
				// sees the right velocity. A partly elapsed gap is reduced by the time consumed
				// here.
				while( accelerationTimes.Count > 0 ) {
					if( accelerationTimes[0] < timePassed ) {
						velocity += acceleration * accelerationTimes[0];
						if( velocity.magnitude > maxSpeed && maxSpeed > 0.0f ) {
							velocity.Normalize();
							velocity *= maxSpeed;
						}
						deltaPosition += velocity * accelerationTimes[0];

						acceleration = accelerations[0];

						timePassed -= accelerationTimes[0];
						remainingTime -= accelerationTimes[0];
						
						accelerations.RemoveAt( 0 );
						accelerationTimes.RemoveAt( 0 );
					} else {
						accelerationTimes[0] -= timePassed;
						break;
					}
				}

				velocity += acceleration * timePassed;
				if( velocity.magnitude > maxSpeed && maxSpeed > 0.0f ) {
					velocity.Normalize();
					velocity *= maxSpeed;
				}
				deltaPosition += velocity * timePassed;
				
				// The impulse is added after the pre-impulse interval has moved the object, so it
				// only affects motion from here on.
				velocity += impulses[0];
				remainingTime -= timePassed;

				impulses.RemoveAt( 0 );
				impulseTimes.RemoveAt( 0 );
			} else {
				impulseTimes[0] -= remainingTime;
				break;
			}
		}

		// After the last impulse due in this frame, the same acceleration-gap walk covers what is
		// left of the frame.
		timePassed = remainingTime;
		while( accelerationTimes.Count > 0 ) {
			if( accelerationTimes[0] < timePassed ) {
				velocity += acceleration * accelerationTimes[0];
				if( velocity.magnitude > maxSpeed && maxSpeed > 0.0f ) {
					velocity.Normalize();
					velocity *= maxSpeed;
				}
				deltaPosition += velocity * accelerationTimes[0];

				acceleration = accelerations[0];

				timePassed -= accelerationTimes[0];
				remainingTime -= accelerationTimes[0];

				accelerations.RemoveAt( 0 );
				accelerationTimes.RemoveAt( 0 );
			} else {
				accelerationTimes[0] -= timePassed;
				break;
			}
		}

		velocity += acceleration * remainingTime;
		if( velocity.magnitude > maxSpeed && maxSpeed > 0.0f ) {
			velocity.Normalize();
			velocity *= maxSpeed;
		}
		deltaPosition += velocity * remainingTime;

		transform.localPosition += deltaPosition;



		// Finds the last key not after timeAlive. Before the first key, it uses the first
		// rotation. After the last key, it uses the last one. In between, it slerps: keys at 1 s
		// and 3 s with timeAlive 2 s give t = 0.5.
		if( GetChildren.Count > 0 && backupChildRotations.Count > 0 ) {
			int i;
			float lastChildRotationTime = 0.0f;
			for( i = 0; i < childRotations.Count; i++ ) {
				if( childRotationTimes[i] > (float)timeAlive )
					break;

				lastChildRotationTime = childRotationTimes[i];
			}

			if( i < childRotations.Count && i > 0 ) {
				float nextChildRotationTime = childRotationTimes[i];
				Quaternion lerp1 = childRotations[i-1];
				Quaternion lerp2 = childRotations[i];
				Quaternion childLocalRotation = Quaternion.Slerp( lerp1, lerp2, ((float)timeAlive-lastChildRotationTime)/(nextChildRotationTime-lastChildRotationTime) );

				for( int j = 0; j < GetChildren.Count; j++ )
					((DDGameObject)GetChildren[j]).transform.localRotation = childLocalRotation;
			} else if( i == 0 ) {
				for( int j = 0; j < GetChildren.Count; j++ )
					((DDGameObject)GetChildren[j]).transform.localRotation = childRotations[0];
			} else {
				for( int j = 0; j < GetChildren.Count; j++ )
					((DDGameObject)GetChildren[j]).transform.localRotation = childRotations[childRotations.Count-1];
			}
		}



		// Uses the same key search as the rotations, but with a linear color lerp. colors is null
		// until the first AddColor call, so this step is skipped entirely until then.
		if( colors != null ) {
			int i;
			float lastColorTime = 0.0f;
			for( i = 0; i < colors.Count; i++ ) {
				if( colorTimes[i] > (float)timeAlive )
					break;

				lastColorTime = colorTimes[i];
			}

			if( i < colors.Count && i > 0 ) {
				float nextColorTime = colorTimes[i];
				Color lerpColor1 = colors[i-1];
				Color lerpColor2 = colors[i];
				Color color = Color.Lerp( lerpColor1, lerpColor2, ((float)timeAlive-lastColorTime)/(nextColorTime-lastColorTime) );

				SetColor( color );

			} else if( i == 0 ) {
				SetColor( colors[0] );
			} else {
				SetColor( colors[colors.Count-1] );
			}
		}



		/* Time Updating */
		timeToLive -= deltaTime;

		// A negative remainder carries into the next loop. For example, a 2 s life after a frame
		// reaching timeAlive 2.1 has timeToLive -0.1, and adding 2.1 restores 2.0.
		if( timeToLive <= 0.0f ) {
			if( loops ) {
				timeToLive += (float)timeAlive;
				timeAlive = 0.0f;

				// The lists are copied so that consuming them again leaves the backups intact.
				// Velocity and position are not reset here.
				accelerations = new List<Vector3>( backupAccelerations );
				accelerationTimes = new List<float>( backupAccelerationTimes );
				impulses = new List<Vector3>( backupImpulses );
				impulseTimes = new List<float>( backupImpulseTimes );
				childRotations = new List<Quaternion>( backupChildRotations );
				childRotationTimes = new List<float>( backupChildRotationTimes );
			} else {
				AnimEnds();
			}
		}
		
		return deltaTime;
	}

	/// <summary>
	/// Adds the TrailRenderer only once, so repeated calls just update its widths and time. The
	/// material is created once and tinted with the current color.
	/// </summary>
	public void SetTrail( float _startWidth, float _endWidth, float _trailTimeToLive )
	{
		if( trail == null ) {
			trail = (TrailRenderer)gameObject.AddComponent( typeof( TrailRenderer ) );
		}
		trail.startWidth = _startWidth;
		trail.endWidth = _endWidth;
		trail.time = _trailTimeToLive;
		trail.autodestruct = false;
		if( trailMaterial == null ) {
			trailMaterial = new Material( Shader.Find( "Mobile/Particles/Alpha Blended" ) );
			trailMaterial.SetColor( "_TintColor", currentColor );
			trail.material = trailMaterial;
		}
	}

	/// <summary>
	/// Skips the work when the color is unchanged. Otherwise it recolors only children that are
	/// SpriteBase instances, plus the trail tint.
	/// </summary>
	protected virtual void SetColor( Color color )
	{
		if( color == currentColor )
			return;

		foreach( DDGameObject child in GetChildren ) {
			SpriteBase sprite = child as SpriteBase;
			if( sprite != null )
				sprite.SetColor( color, 0f );
		}

		if( trail != null && trailMaterial != null ) {
			trailMaterial.SetColor( "_TintColor", color );
		}

		currentColor = color;
	}
	
	/// <summary>
	/// Walks the stored gaps, subtracting each one until the trigger falls inside a gap. For
	/// example, gaps [1, 2] (absolute 1 and 3) plus a trigger of 2 become [1, 1, 1]. A trigger
	/// equal to an existing time lands after it with a gap of 0.
	/// </summary>
	public virtual void AddAcceleration( float _triggerTime, Vector3 _acceleration )
	{
		float passTime = _triggerTime;
		int i = 0;
		for( ; i < accelerationTimes.Count; i++ ) {
			if( passTime < accelerationTimes[i] )
				break;

			passTime -= accelerationTimes[i];
		}
		        
		// Adding before the next gap shortens that later gap by the inserted gap, so the later
		// entry keeps its absolute time.
		accelerationTimes.Insert( i, passTime ); 
		accelerations.Insert( i, _acceleration );
		// The live list and the backup are kept in step by applying the same insert and adjustment
		// to each.
		if( i + 1 < accelerationTimes.Count )
			accelerationTimes[i + 1] -= passTime;
		backupAccelerationTimes.Insert( i, passTime );
		backupAccelerations.Insert( i, _acceleration ); 
		if( i + 1 < backupAccelerationTimes.Count )
			backupAccelerationTimes[i + 1] -= passTime;
	}

	/// <summary>
	/// Uses the same gap insertion as AddAcceleration, applied to the impulse lists.
	/// </summary>
	public virtual void AddImpulse( float _triggerTime, Vector3 _impulse )
	{
		float passTime = _triggerTime;
		int i = 0;
		for( ; i < impulseTimes.Count; i++ ) {
			if( passTime < impulseTimes[i] )
				break;

			passTime -= impulseTimes[i];
		}

		impulseTimes.Insert( i, passTime );
		impulses.Insert( i, _impulse );
		if( i + 1 < impulseTimes.Count )
			impulseTimes[i + 1] -= passTime;
		backupImpulseTimes.Insert( i, passTime );
		backupImpulses.Insert( i, _impulse );
		if( i + 1 < backupImpulseTimes.Count )
			backupImpulseTimes[i + 1] -= passTime;
	}

	/// <summary>
	/// Inserts the key after any existing key with the same or an earlier time, which keeps the
	/// absolute times sorted.
	/// </summary>
	public virtual void AddChildRotation( float _triggerTime, Quaternion _childRotation )
	{
		float key = _triggerTime;
		int i = 0;
		for( ; i < childRotationTimes.Count; i++ ) {
			if( key < childRotationTimes[i] )
				break;
		}
		
		childRotationTimes.Insert( i, key );
		childRotations.Insert( i, _childRotation );
		backupChildRotationTimes.Insert( i, key );
		backupChildRotations.Insert( i, _childRotation );
	}

	/// <summary>
	/// Creates the color lists on first use. The new key goes before the first strictly later time,
	/// so equal times keep their insertion order.
	/// </summary>
	public virtual void AddColor( Color _color, float _time )
	{
		if( colors == null )
		{
			colors = new List<Color>();
			colorTimes = new List<float>();
		}

		if( colors.Count > 0 ) {
			for( int i = 0; i < colors.Count; i++ ) {
				if( colorTimes[i] > _time ) {
					colors.Insert( i, _color );
					colorTimes.Insert( i, _time );
					return;
				}
			}
		}
		colors.Add( _color );
		colorTimes.Add( _time );
	}

	/// <summary>
	/// The trail material is created with new in SetTrail and is not freed with the GameObject, so
	/// it is destroyed explicitly.
	/// </summary>
	public override void Destroy()
	{
		if( trailMaterial != null )
			Destroy( trailMaterial );
		
		base.Destroy();
	}
}
