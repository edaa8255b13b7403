/*
 * Animates a thrown piece on a grid level by faking height. The root moves across the level with
 * velocity damped by friction. The giblet child is raised by upVelocity under the y acceleration.
 * The shadow child stays at floor height. Each ground contact can spawn a blood splat or a smoke
 * puff as a separate AnimGeneral, then bounces the piece with restitution. The piece ends after a
 * set lifetime or a set number of bounces.
 */
using UnityEngine;
using System;

internal class AnimGib : AnimBase
{
	protected Vector3 velocity;
	protected Vector3 acceleration;
	protected float timeToLive;
	protected float timeAlive;
	protected float upVelocity;
	protected float friction;
	protected float restitution;
	protected GridLevel parentLevel;

	protected SpriteBase giblet;
	protected SpriteBase shadow;

	protected int bounces;
	protected int maxBounces;

	public bool hasBlood;
	public bool isPlant;
	public bool isCorrosive;

	public float TimeToLive
	{
		get { return timeToLive; }
		set { timeToLive = value; }
	}

	public GridLevel ParentLevel
	{
		get { return parentLevel; }
	}

	public float Friction
	{
		get { return friction; }
		set { friction = value; }
	}

	public float Restitution
	{
		get { return restitution; }
		set { restitution = value; }
	}

	public int MaxBounces
	{
		get { return maxBounces; }
		set { maxBounces = value; }
	}

	/// <summary>
	/// The giblet starts 0.2–0.5 above the root and centered horizontally. maxBounces is 2 or 3,
	/// since the integer Random.Range excludes its maximum.
	/// </summary>
	public static AnimGib CreateNew( Vector3 _velocity, Vector3 _acceleration, float _upVelocity, SpriteBase _sprite, SpriteBase _shadow, GridLevel _parentLevel, bool _regWithManager )
	{
		AnimGib newSelf = ((GameObject)Instantiate( SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animGib ) ).GetComponent<AnimGib>();
		newSelf.RegWithManager( _regWithManager );
		newSelf.waitsForChildren = true;
		newSelf.hasEnded = false;
		newSelf.timeToLive = -1000f;
		newSelf.timeAlive = 0.0f;
		newSelf.velocity = _velocity;
		newSelf.acceleration = _acceleration;
		newSelf.parentLevel = _parentLevel;

		newSelf.giblet = _sprite;
		newSelf.AddChild( newSelf.giblet );
		newSelf.giblet.transform.localPosition = new Vector3( -newSelf.giblet.Width/2, UnityEngine.Random.Range( 0.2f, 0.5f ), 0.0f );

		newSelf.shadow = _shadow;
		newSelf.AddChild( newSelf.shadow ); 
		newSelf.shadow.transform.localPosition = new Vector3( -newSelf.shadow.Width/2, 0, 2.01f );

		newSelf.upVelocity = _upVelocity;
		newSelf.friction = 0.5f;
		newSelf.restitution = 0.6f;
		newSelf.maxBounces = UnityEngine.Random.Range( 2, 4 );
		newSelf.hasBlood = true;
		newSelf.isPlant = false;
		newSelf.isCorrosive = false;

		return newSelf;
	}

	public override float Animate( float _deltaTime )
	{
		float deltaTime = base.Animate( _deltaTime );

		// The piece is hidden while a start delay remains and shown once it has passed.
		if( Visible ) {
			if( remainingDelay > 0.0f )
				Visible = false;
		} else if( remainingDelay <= 0.0f ) {
			Visible = true;
		}

		if( !isPlaying || isPaused )
			return deltaTime;

		if( deltaTime > 0.0f ) {
			timeAlive += deltaTime;

			// Only the y component of acceleration is used, and only for the fake height; the
			// root's planar motion gets no acceleration.
			upVelocity += acceleration.y * deltaTime;
			Vector3 currentOffset = Vector3.up*upVelocity*deltaTime + giblet.transform.localPosition;


			// collision with the ground or walls
			float floor = 0.0f;
			// The floor height comes from the grid cell under the root. A wall cell gives 0.3,
			// another impassable cell gives -0.15, and an open or out-of-bounds cell gives 0.
			GridPos gibletPos = new GridPos( Mathf.FloorToInt(transform.localPosition.x), Mathf.FloorToInt(transform.localPosition.y) );
			if( parentLevel.InBounds( gibletPos ) ) {
				if( parentLevel.IsWall( gibletPos.x, gibletPos.y ) ) {
					floor = 0.3f;
				} else if( !parentLevel.IsPassable( gibletPos.x, gibletPos.y ) ) {
					floor = -0.15f;
				}
			}

			// Any dip below the floor counts as a bounce and snaps the piece up to the floor. This
			// includes sliding into a higher wall cell. Effects spawn only while the piece is
			// falling.
			if( currentOffset.y < floor ) {
				currentOffset.y = floor;
				if( upVelocity < 0.0f ) {
					if( hasBlood ) {
						SpriteBase sprite;
						if(isCorrosive) {
							// Picks one of several numbered sprites for each kind; the integer
							// ranges exclude their maximum.
							sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 11264 | UnityEngine.Random.Range( 5, 8 ), UnityEngine.Random.Range( 0.25f, 0.40f ), UnityEngine.Random.Range( 0.25f, 0.40f ) );
						} else if(isPlant) {
							sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 11264 | UnityEngine.Random.Range( 0, 4 ), UnityEngine.Random.Range( 0.25f, 0.40f ), UnityEngine.Random.Range( 0.25f, 0.40f ), 0.25f );
						} else {
							sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 11264 | UnityEngine.Random.Range( 0, 4 ), UnityEngine.Random.Range( 0.25f, 0.40f ), UnityEngine.Random.Range( 0.25f, 0.40f ) );
						}
						AnimGeneral newAnimGeneral = AnimGeneral.CreateNew( true );
						newAnimGeneral.AddChild( sprite );
						sprite.transform.localPosition = new Vector3( -sprite.Width/2, -sprite.Height/2 + floor, 0.0f );

						// The splat outlives the piece's remaining life by 0.3–0.6 s. With the
						// default lifetime, the Max clamps the remainder to 0.
						newAnimGeneral.TimeToLive = Mathf.Max( timeToLive - timeAlive, 0.0f ) + UnityEngine.Random.Range( 0.3f, 0.6f );

						parentLevel.AddChild( newAnimGeneral );
						newAnimGeneral.transform.localPosition = transform.localPosition;
						// The splat stays nearly opaque until 0.3 s before its end, then fades to
						// transparent over those last 0.3 s.
						newAnimGeneral.AddColor( new Color( 1f, 1f, 1f, 0.999f ), 0.0f );
						newAnimGeneral.AddColor( new Color( 1f, 1f, 1f, 0.999f ), newAnimGeneral.TimeToLive-0.3f );
						newAnimGeneral.AddColor( new Color( 1f, 1f, 1f, 0.0f ), newAnimGeneral.TimeToLive );
						newAnimGeneral.Play( 0.0f, true );

					} else {
						SpriteBase sprite;
						if(UnityEngine.Random.Range(0.0f,1.0f) < 0.5f) {
						sprite = SpriteLoader.GetSpriteLoader().CreateSprite( "textures/particles/smoke3", 64, 64, UnityEngine.Random.Range( 0.25f, 0.40f ), UnityEngine.Random.Range( 0.25f, 0.40f ) );
						} else {
						sprite = SpriteLoader.GetSpriteLoader().CreateSprite( "textures/particles/smoke2", 64, 64, UnityEngine.Random.Range( 0.25f, 0.40f ), UnityEngine.Random.Range( 0.25f, 0.40f ) );
						}
						AnimGeneral newAnimGeneral = AnimGeneral.CreateNew( true );
						newAnimGeneral.AddChild( sprite );
						sprite.transform.localPosition = new Vector3( -sprite.Width/2, -sprite.Height/2 + floor, 0.0f );
						
						newAnimGeneral.TimeToLive = UnityEngine.Random.Range( 0.5f, 0.7f );
						
						parentLevel.AddChild( newAnimGeneral );
						newAnimGeneral.transform.localPosition = transform.localPosition;
						newAnimGeneral.AddColor( new Color( 0.8f, 0.8f, 0.8f, 0.8f ), 0.0f );
						newAnimGeneral.AddColor( new Color( 0.7f, 0.7f, 0.7f, 0.7f ), newAnimGeneral.TimeToLive-0.3f );
						newAnimGeneral.AddColor( new Color( 0.5f, 0.5f, 0.5f, 0.0f ), newAnimGeneral.TimeToLive );
						// The smoke rises slowly, and at two random times it picks up small
						// sideways drifts while fading from light grey to transparent.
						newAnimGeneral.Velocity = new Vector3( 0.0f, 0.5f, 0.0f );
						newAnimGeneral.AddAcceleration( UnityEngine.Random.Range( 0.15f, 0.3f ), new Vector3( UnityEngine.Random.Range( -0.5f, 0.5f ), 0.0f, 0.0f ) );
						newAnimGeneral.AddAcceleration( UnityEngine.Random.Range( 0.4f, 0.5f ), new Vector3( UnityEngine.Random.Range( -0.3f, 0.3f ), 0.0f, 0.0f ) );
						newAnimGeneral.Play( 0.0f, true );
					}
				}
				// Abs sends the height velocity upward after the bounce. Restitution scales both
				// the height velocity and the planar velocity, so each bounce loses energy.
				upVelocity = Mathf.Abs( restitution*upVelocity );
				bounces++;
				velocity *= restitution;
			}

			giblet.transform.localPosition = currentOffset;
			shadow.transform.localPosition = new Vector3( shadow.transform.localPosition.x, floor, 2f );
			// Friction is applied per second. With friction 0.5 and a 0.1 s frame, velocity drops
			// by 5%.
			velocity *= (1.0f - friction*deltaTime);
			Vector3 deltaPosition = velocity*deltaTime;

			transform.localPosition += deltaPosition;

			// While timeToLive keeps its -1000 default, neither the age limit nor the bounce limit
			// ends the piece.
			if( timeToLive > -1000 ) {
				if( timeAlive >= timeToLive || bounces >= maxBounces ) {
					AnimEnds();
				}
			}
		}

		return deltaTime;
	}
}
