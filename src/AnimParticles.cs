using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A composite object for handling the Animation system.
/// Acts like a primitive UnityEngine.Animation.
/// </summary>
public class AnimParticles : AnimBase
{
    //Particle Pool
    private static List<AnimParticles> particlePool = new List<AnimParticles>();
    /// <summary>
    /// Seconds of emission owed but not yet spent. Animate adds elapsed time here and removes one
    /// emission interval per particle it emits, so leftover fractions carry into the next frame.
    /// </summary>
    private float changeTime;
    /// <summary>
    /// Seconds played since the last Stop or CreateNew; compared against lifeTime to decide when a
    /// non-looping emitter stops emitting.
    /// </summary>
    private float totalTime;
    private float lifeTime;
    private ParticleEmitter pEmitter;
    private ParticleRenderer pRenderer;
    private ParticleAnimator pAnimator;
    /// <summary>
    /// World position at the end of the previous Animate call, used to derive emitter movement
    /// between frames.
    /// </summary>
    private Vector3 previousPosWorld;
    /// <summary>
    /// When true, the random velocity points outward along the same random angle used to place the
    /// particle, instead of being picked per axis in both directions.
    /// </summary>
    private bool rndVelocityFromCentre;
    /// <summary>
    /// Set only by the CreateNewOneShot overloads; makes Animate spend one full batch of particles
    /// on the first played frame and then stop emitting.
    /// </summary>
    private bool oneShotEmission;
    private bool emitFromCentre;
    /// <summary>
    /// Largest distance from the emitter origin at which a particle is placed, along a random
    /// direction in the XY plane.
    /// </summary>
    protected float emissionRadius;
    protected Material animMaterial;

    /// <summary>
    /// Gets the particle emitter.
    /// </summary>
    /// <value>
    /// The particle emitter.
    /// </value>
    public ParticleEmitter ParticleEmitter
    {
        get { return pEmitter; }
    }

    /// <summary>
    /// Gets the particle animator.
    /// </summary>
    /// <value>
    /// The particle animator.
    /// </value>
    public ParticleAnimator ParticleAnimator
    {
        get { return pAnimator; }
    }
    /// <summary>
    /// Gets the particle Renderer.
    /// </summary>
    /// <value>
    /// The particle Renderer.
    /// </value>
    public ParticleRenderer ParticleRenederer
    {
        get { return pRenderer; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [simulate in world space].
    /// </summary>
    /// <value>
    /// <c>true</c> if [simulate in world space]; otherwise, <c>false</c>.
    /// </value>
    public bool SimulateInWorldSpace
    {
        get
        {
            return pEmitter.useWorldSpace;
        }
        set
        {
            pEmitter.useWorldSpace = value;
        }
    }
    /// <summary>
    /// Gets or sets a value indicating whether [emit from center].
    /// </summary>
    /// <value>
    /// <c>true</c> if [emit from center]; otherwise, <c>false</c>.
    /// </value>
    public bool EmitFromCenter
    {
        get { return this.emitFromCentre; }
        set { this.emitFromCentre = value; }
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_minEmissionsPerSecond">Minimum emissions per second.</param>
    /// <param name="_maxEmissionsPerSecond">Maximum emissions per second.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_loops">if set to <c>true</c> [loops].</param>
    /// <param name="_emitterLife">The emitter life.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [register with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _emissionRadius,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _centreRandomVelocity,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager = false)
    {
        //Check Pool
        AnimParticles aPart = null;
        bool newPart = false;

        // Instances are taken from the front of the pool; a null entry is dropped and a fresh
        // instance built instead, so the pool can hold stale entries without blocking creation.
        if (particlePool.Count > 0)
        {
            // valid id to remove from pool
            if (particlePool[0] != null)
            {
                aPart = particlePool[0];
                particlePool.RemoveAt(0);
            }
            // invalid id to remove from pool,(alacks game object to render particles)
            // destroy reference and create new one
            else
            {
                particlePool.RemoveAt(0);
                newPart = true;
            }
        }
        //Not in Pool
        else
            newPart = true;

        if (newPart)
        {
            // A new instance is built from the preloaded prefab; the prefab must carry an
            // EllipsoidParticleEmitter, a ParticleRenderer and a ParticleAnimator, or the casts
            // below yield null and later setup fails.
            aPart = ((GameObject)GameObject.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animParticles)).GetComponent<AnimParticles>();
            aPart.pEmitter = (ParticleEmitter)aPart.GetComponent("EllipsoidParticleEmitter");
            aPart.pRenderer = (ParticleRenderer)aPart.GetComponent(typeof(ParticleRenderer));
            aPart.pAnimator = (ParticleAnimator)aPart.GetComponent(typeof(ParticleAnimator));
        }
        // Everything from here on runs for both pooled and new instances, so every field that a
        // previous use could have changed must be reset below.
        aPart.RegWithManager(_regWithManager);
        aPart.hasEnded = false;
        // A pooled instance may still hold the parent and position it had before Destroy, which
        // moved it to (-1, -1, 0); both are reset before reuse.
        aPart.RemoveFromParent();
        aPart.transform.position = Vector3.zero;
        aPart.transform.localPosition = Vector3.zero;
        aPart.renderer.enabled = true;

        if (aPart.Parent != null) Debug.Log("Seems like the DDGameObject 'RemoveFromParent' call is not properly removing particles from their parent objects.");

        // The built-in emitter stays off because Animate places every particle itself by calling
        // Emit; turning emit on would add a second, unshaped stream.
        aPart.pEmitter.emit = false;
        aPart.pEmitter.useWorldSpace = false;

        // A new Material is made on every call, including for pooled instances, so each emitter
        // has its own tint and texture.
        aPart.animMaterial = new Material(aPart.GetParticleShader(_shaderType));
        aPart.animMaterial.color = new Color(1f, 1f, 1f, 1f);
        aPart.animMaterial.mainTexture = SpriteLoader.GetSpriteLoader().GetTexture(_spritePath);
        aPart.pRenderer.material = aPart.animMaterial;

        aPart.pEmitter.minSize = _minPartSize;
        aPart.pEmitter.maxSize = _maxPartSize;
        aPart.pEmitter.minEnergy = _minPartLife;
        aPart.pEmitter.maxEnergy = _maxPartLife;

        aPart.pAnimator.sizeGrow = _sizeGrow;

        // Rates are stored on the emitter as the per-second range; Animate reads them back to
        // compute the time between particles.
        aPart.pEmitter.minEmission = (float)_minEmissionsPerSecond;
        aPart.pEmitter.maxEmission = (float)_maxEmissionsPerSecond;

        // Only the alpha is replaced, giving a fade 0.03, 0.7, 1, 0.7, 0.03 over each particle's
        // life. The caller's array is changed in place and must hold at least five colours or this
        // throws.
        if (_autoFadeColorInOut)
        {
            _colors[0] = new Color(_colors[0].r, _colors[0].g, _colors[0].b, 0.03f);
            _colors[1] = new Color(_colors[1].r, _colors[1].g, _colors[1].b, 0.7f);
            _colors[2] = new Color(_colors[2].r, _colors[2].g, _colors[2].b, 1f);
            _colors[3] = new Color(_colors[3].r, _colors[3].g, _colors[3].b, 0.7f);
            _colors[4] = new Color(_colors[4].r, _colors[4].g, _colors[4].b, 0.03f);
        }
        // colorAnimation[0] is also used by Animate as the starting colour of each emitted
        // particle.
        aPart.pAnimator.colorAnimation = _colors;

        aPart.pEmitter.localVelocity = _startingVelocity;
        aPart.pEmitter.rndVelocity = _randomStartingVelocity;
        aPart.pAnimator.force = _constantForce;
        aPart.pAnimator.rndForce = _randomConstantForce;

        // Rotation is cleared here because a pooled instance may keep values from its last use;
        // the rotation overloads set them again afterwards.
        aPart.pEmitter.rndRotation = false;
        aPart.pEmitter.angularVelocity = 0f;
        aPart.pEmitter.rndAngularVelocity = 0f;

        aPart.rndVelocityFromCentre = _centreRandomVelocity;

        aPart.totalTime = 0f;
        aPart.changeTime = 0f;
        aPart.emissionRadius = _emissionRadius;

        aPart.Loops = _loops;
        aPart.lifeTime = _emitterLife;

        // Both flags are cleared for pooled reuse; the one-shot overloads set oneShotEmission
        // again after this returns, and EmitFromCenter must be set by the caller after creation.
        aPart.oneShotEmission = false;
        aPart.emitFromCentre = false;
        return aPart;
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_xAnimTiles">The x anim tiles.</param>
    /// <param name="_yAnimTiles">The y anim tiles.</param>
    /// <param name="_animCycles">The anim cycles.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_minEmissionsPerSecond">Minimum emissions per second.</param>
    /// <param name="_maxEmissionsPerSecond">Maximum emissions per second.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_loops">if set to <c>true</c> [loops].</param>
    /// <param name="_emitterLife">The emitter life.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [register with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNew(string _spritePath,
        int _xAnimTiles,
        int _yAnimTiles,
        int _animCycles,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _emissionRadius,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _centreRandomVelocity,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {
        AnimParticles aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _emissionRadius,
            _minEmissionsPerSecond,
            _maxEmissionsPerSecond,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _centreRandomVelocity,
            _shaderType,
            _loops,
            _emitterLife,
            _regWithManager);

        // Splits the texture into a grid of frames that the renderer cycles through during each
        // particle's life; for example 4 by 2 gives 8 frames.
        aPart.pRenderer.uvAnimationXTile = _xAnimTiles;
        aPart.pRenderer.uvAnimationYTile = _yAnimTiles;
        aPart.pRenderer.uvAnimationCycles = (float)_animCycles;

        return aPart;
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_minEmissionsPerSecond">Minimum emissions per second.</param>
    /// <param name="_maxEmissionsPerSecond">Maximum emissions per second.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_randomStartingRotation">if set to <c>true</c> [random starting rotation].</param>
    /// <param name="_constantRotation">The constant rotation.</param>
    /// <param name="_randomConstantRotation">The random constant rotation.</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_loops">if set to <c>true</c> [loops].</param>
    /// <param name="_emitterLife">The emitter life.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [reg with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _emissionRadius,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _centreRandomVelocity,
        bool _randomStartingRotation,
        float _constantRotation,
        float _randomConstantRotation,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {
        AnimParticles aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _emissionRadius,
            _minEmissionsPerSecond,
            _maxEmissionsPerSecond,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _centreRandomVelocity,
            _shaderType,
            _loops,
            _emitterLife,
            _regWithManager);

        aPart.pEmitter.rndRotation = _randomStartingRotation;
        aPart.pEmitter.angularVelocity = _constantRotation;
        aPart.pEmitter.rndAngularVelocity = _randomConstantRotation;

        return aPart;
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_xAnimTiles">The x anim tiles.</param>
    /// <param name="_yAnimTiles">The y anim tiles.</param>
    /// <param name="_animCycles">The anim cycles.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_numberOfParticles">The number of particles.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [reg with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNewOneShot(string _spritePath,
        int _xAnimTiles,
        int _yAnimTiles,
        int _animCycles,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _emissionRadius,
        int _numberOfParticles,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _centreRandomVelocity,
        ParticleShaderEnum _shaderType,
        bool _regWithManager)
    {
        // Passing the count as both minimum and maximum rate makes the interval exactly 1 / count,
        // so a changeTime of 1 emits that many particles. Loops is false and the emitter life is 1
        // second.
        AnimParticles aPart = CreateNew(_spritePath,
            _xAnimTiles,
            _yAnimTiles,
            _animCycles,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _emissionRadius,
            _numberOfParticles,
            _numberOfParticles,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _centreRandomVelocity,
            _shaderType,
            false,
            1f,
            _regWithManager);
        // Set after the shared setup, because CreateNew clears this flag.
        aPart.oneShotEmission = true;

        return aPart;
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_numberOfParticles">The number of particles.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [reg with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNewOneShot(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _emissionRadius,
        int _numberOfParticles,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _centreRandomVelocity,
        ParticleShaderEnum _shaderType,
        bool _regWithManager)
    {
        // Same one-shot setup without UV frame tiling; the count serves as both rate bounds.
        AnimParticles aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _emissionRadius,
            _numberOfParticles, _numberOfParticles,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _centreRandomVelocity,
            _shaderType,
            false,
            1f,
            _regWithManager);
        aPart.oneShotEmission = true;

        return aPart;
    }

    /// <summary>
    /// Returns an AnimParticles instance.
    /// </summary>
    /// <param name="_spritePath">The sprite path.</param>
    /// <param name="_minPartSize">Minimum size of the part.</param>
    /// <param name="_maxPartSize">Maximum size of the part.</param>
    /// <param name="_sizeGrow">Size grow.</param>
    /// <param name="_minPartLife">Minimum part life.</param>
    /// <param name="_maxPartLife">Maximum part life.</param>
    /// <param name="_emissionRadius">The emission radius.</param>
    /// <param name="_numberOfParticles">The number of particles.</param>
    /// <param name="_colors">The colors.</param>
    /// <param name="_autoFadeColorInOut">if set to <c>true</c> [automatic fade color in out].</param>
    /// <param name="_startingVelocity">The starting velocity.</param>
    /// <param name="_randomStartingVelocity">The random starting velocity.</param>
    /// <param name="_constantForce">The constant force.</param>
    /// <param name="_randomConstantForce">The random constant force.</param>
    /// <param name="_centreRandomVelocity">if set to <c>true</c> [centre random velocity].</param>
    /// <param name="_randomStartingRotation">if set to <c>true</c> [random starting rotation].</param>
    /// <param name="_constantRotation">The constant rotation.</param>
    /// <param name="_randomConstantRotation">The random constant rotation.</param>
    /// <param name="_shaderType">Type of the shader.</param>
    /// <param name="_regWithManager">if set to <c>true</c> [reg with manager].</param>
    /// <returns>AnimParticles instance.</returns>
    public static AnimParticles CreateNewOneShot(string _spritePath,
       float _minPartSize,
       float _maxPartSize,
       float _sizeGrow,
       float _minPartLife,
       float _maxPartLife,
       float _emissionRadius,
       int _numberOfParticles,
       Color[] _colors,
       bool _autoFadeColorInOut,
       Vector3 _startingVelocity,
       Vector3 _randomStartingVelocity,
       Vector3 _constantForce,
       Vector3 _randomConstantForce,
       bool _centreRandomVelocity,
       bool _randomStartingRotation,
       float _constantRotation,
       float _randomConstantRotation,
       ParticleShaderEnum _shaderType,
       bool _regWithManager)
    {
        // Same one-shot setup with rotation settings applied by the rotation overload.
        AnimParticles aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _emissionRadius,
            _numberOfParticles,
            _numberOfParticles,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _centreRandomVelocity,
            _randomStartingRotation,
            _constantRotation,
            _randomConstantRotation,
            _shaderType,
            false,
            1f,
            _regWithManager);
        aPart.oneShotEmission = true;

        return aPart;
    }

    /// <summary>
    /// Animates the specified _delta time.
    /// </summary>
    /// <param name="_deltaTime">The _delta time.</param>
    /// <returns>Animation time remaining.</returns>
    public override float Animate(float _deltaTime)
    {
        // Only the time the base class reports as left over drives emission, so a delayed Play
        // emits nothing until the delay is used up.
        float deltaTimeLeft = base.Animate(_deltaTime);
        if (isPlaying && !isPaused && deltaTimeLeft > 0f)
        {
            totalTime += deltaTimeLeft;
            changeTime += deltaTimeLeft;

            // if our particles have passed their lifetime and don't loop
            if (totalTime >= lifeTime && !Loops)
            {
                changeTime = 0f;
                if (pEmitter.particleCount <= 0)
                    AnimEnds();
            }
            // Runs after the lifetime check in the same frame. It zeroes lifeTime so later frames
            // stop emitting and owes exactly one second of emission; with the rate fixed at N per
            // second, that emits N particles once.
            if (oneShotEmission && changeTime > 0f)
            {
                lifeTime = 0f;
                changeTime = 1f;
            }

            // In world space, the emitter's movement since the last frame is added to each
            // particle's velocity; in local space particles move with the transform, so nothing is
            // added.
            if (pEmitter.useWorldSpace) pEmitter.worldVelocity = transform.position - previousPosWorld;
            else pEmitter.worldVelocity = Vector3.zero;

            Vector3 rndAdditionalVelocity;
            // Points from the current position back to the previous one. Scaling it by a random 0
            // to 1 spreads world-space particles along the path covered this frame, so a
            // fast-moving emitter leaves a trail instead of clumps.
            Vector3 movementThisFrame = this.previousPosWorld - transform.position;
            // A fresh random rate is drawn for the test here and again for the subtraction below,
            // so intervals vary between the min and max rates. For example, at 20 to 40 per second
            // each interval is 0.025 to 0.05 seconds. A rate of zero makes the interval infinite
            // and nothing is emitted.
            while (this.changeTime >= 1f / UnityEngine.Random.Range(this.pEmitter.minEmission, this.pEmitter.maxEmission))
            {
                // The particle is placed at a random distance up to emissionRadius along +Y and
                // then rotated by a random angle about Z, giving a disc in the XY plane.
                Vector3 particlePos = new Vector3(0f,UnityEngine.Random.Range(0f,this.emissionRadius),0f);
                Vector3 particleVelocity;
                Quaternion rndRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), Vector3.forward);
                if (pEmitter.useWorldSpace)
                {
                    // In world space the offset is added to the transform position; in local space
                    // it stays relative to the emitter.
                    particlePos = (rndRotation * particlePos) + (this.transform.position + (UnityEngine.Random.Range(0f, 1f) * movementThisFrame));
                }
                else
                {
                    particlePos = (rndRotation * particlePos);
                }
                if (this.rndVelocityFromCentre)
                {
                    rndAdditionalVelocity = rndRotation * Vector3.up;
                    // Only the outward side of the random range is used, scaled per axis, so
                    // particles spread away from the centre. Z is always zero.
                    rndAdditionalVelocity = new Vector3(rndAdditionalVelocity.x * UnityEngine.Random.Range(0, pEmitter.rndVelocity.x), rndAdditionalVelocity.y * UnityEngine.Random.Range(0, pEmitter.rndVelocity.y), 0);
                }
                else
                {
                    rndAdditionalVelocity = new Vector3(UnityEngine.Random.Range(-pEmitter.rndVelocity.x, pEmitter.rndVelocity.x),
                    UnityEngine.Random.Range(-pEmitter.rndVelocity.y, pEmitter.rndVelocity.y),
                    0f);
                }
                float startUvOffset = 0f;
                float angularVelocity = pEmitter.angularVelocity +
                    UnityEngine.Random.Range(-pEmitter.rndAngularVelocity, pEmitter.rndAngularVelocity);
                if (pEmitter.rndRotation)
                {
                    // With random rotation enabled, the start rotation is a whole number of
                    // degrees from 0 to 359 and is passed in the rotation slot of Emit.
                    startUvOffset = UnityEngine.Random.Range(0, 360);
                }
                if (this.emitFromCentre)
                {
                    // With EmitFromCenter, the base velocity is turned by the same angle as the
                    // spawn offset, so particles move outward along the direction they were placed
                    // in.
                    particleVelocity = rndRotation * pEmitter.localVelocity;
                }
                else
                {
                    particleVelocity = pEmitter.localVelocity;
                }
                // The transform rotation is applied once, so the combined velocity follows the
                // emitter's orientation.
                pEmitter.Emit(particlePos,
                    transform.rotation * (particleVelocity + pEmitter.worldVelocity + rndAdditionalVelocity),
                    UnityEngine.Random.Range(pEmitter.minSize, pEmitter.maxSize),
                    UnityEngine.Random.Range(pEmitter.minEnergy, pEmitter.maxEnergy),
                    this.pAnimator.colorAnimation[0],
                    startUvOffset,
                    angularVelocity);
                this.changeTime -= 1f / UnityEngine.Random.Range(pEmitter.minEmission, pEmitter.maxEmission);
            }
        }
        // remember movement
        previousPosWorld = transform.position;
        return deltaTimeLeft;
    }

    /// <summary>
    /// Plays the animation after delay in seconds.
    /// </summary>
    /// <param name="_delay">The delay.</param>
    /// <param name="_recurseToChildren">if set to <c>true</c> [recurse to children].</param>
    public override void Play(float _delay, bool _recurseToChildren)
    {
        base.Play(_delay, _recurseToChildren);
        // Pause disables the emitter component, so both Play overloads enable it again.
        pEmitter.enabled = true;
    }

    /// <summary>
    /// Plays the animation.
    /// </summary>
    public override void Play()
    {
        base.Play();
        pEmitter.enabled = true;
    }

    /// <summary>
    /// Stops the animation if it is playing.
    /// </summary>
    public override void Stop()
    {
        // Clearing the timers makes the next Play begin a full emitter lifetime with no owed
        // emission. lifeTime is not restored, so a one-shot emitter stays at zero after it has
        // fired.
        base.Stop();
        changeTime = 0f;
        totalTime = 0f;
    }

    /// <summary>
    /// Pauses the animation.
    /// </summary>
    public override void Pause()
    {
        base.Pause();

        // Disabling the component stops the legacy system from updating, so existing particles
        // stop moving while paused.
        pEmitter.enabled = false;
    }

    /// <summary>
    /// Gets the correct particle shader to set on the particle material.
    /// </summary>
    /// <param name="_type">Type of the shader.</param>
    /// <returns>Particle shader</returns>
    public Shader GetParticleShader(ParticleShaderEnum _type)
    {
        Shader shader = null;
        if (shader == null)
        {
            switch (_type)
            {
                case ParticleShaderEnum.additive:
                    shader = Shader.Find("Mobile/Particles/Additive");
                    break;
                case ParticleShaderEnum.additive_soft:
                    shader = Shader.Find("Mobile/Particles/Additive (Soft)");
                    break;
                case ParticleShaderEnum.alpha_blended:
                    shader = Shader.Find("Mobile/Particles/Alpha Blended");
                    break;
                case ParticleShaderEnum.multiply_double:
                    shader = Shader.Find("Mobile/Particles/Multiply (Double)");
                    break;
                default:
                    shader = Shader.Find("Mobile/Particles/Additive");
                    break;
            }
        }
        // Shader.Find returns null if the named shader is not in the build, so additive is used as
        // a fallback to keep the Material constructor from getting null.
        if (shader == null)
        {
            shader = Shader.Find("Mobile/Particles/Additive");
        }
        return shader;
    }

    /// <summary>
    /// Destroys this animation.
    /// </summary>
    public override void Destroy()
    {
        // Objects are not destroyed but parked at (-1, -1, 0) and pooled, so CreateNew must reset
        // every setting. The Contains check stops a second Destroy from adding the same object
        // twice, which would hand it out twice.
        Stop();
        RegWithManager(false);
        RemoveFromParent();
        transform.localPosition = new Vector3(-1, -1, 0);
        if (!particlePool.Contains(this))
        {
            particlePool.Add(this);
        }

        AnimBase biAnim = null;
        // Each child animation is removed before it is destroyed so the loop moves forward;
        // destroying it without removing would loop forever on childAnims[0].
        while (childAnims.Count > 0)
        {
            biAnim = childAnims[0];
            RemoveAnimChild(biAnim);
            biAnim.Destroy();
        }
        // This relies on each child's Destroy removing it from GetChildren; otherwise this loop
        // never ends.
        while (GetChildren.Count > 0)
        {
            this.GetChildren[0].Destroy();
        }
    }

    /// <summary>
    /// Adds a new system to the pool.
    /// </summary>
    public static void addNewSystemToPool()
    {
        // Builds the same way as CreateNew but does no configuration; the pooled object gets its
        // settings when CreateNew takes it out.
        AnimParticles aPart = ((GameObject)GameObject.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animParticles)).GetComponent<AnimParticles>();
        aPart.pEmitter = (ParticleEmitter)aPart.GetComponent("EllipsoidParticleEmitter");
        aPart.pRenderer = (ParticleRenderer)aPart.GetComponent(typeof(ParticleRenderer));
        aPart.pAnimator = (ParticleAnimator)aPart.GetComponent(typeof(ParticleAnimator));
        aPart.pEmitter.emit = false;
        aPart.pEmitter.useWorldSpace = false;
        particlePool.Add(aPart);
    }
}
