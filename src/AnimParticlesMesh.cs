/*
 * Builds a mesh-shaped particle effect by instantiating a prefab, assigning a mesh to its
 * MeshFilter and configuring the emitter, animator and renderer from parameters. Every CreateNew
 * overload ends in the one taking a Mesh. The width/height overloads first build an outline mesh
 * with CreateMesh, and the rotation overloads override the emitter's rotation settings afterwards.
 * Animate accumulates playing time and, for a non-looping effect, stops emission once the lifetime
 * is reached, ending the animation only after the last live particle has died. Play turns emission
 * back on only while lifetime remains or the effect loops, Stop resets the timers, and Destroy
 * releases the particle components and material before the base cleanup.
 */
using UnityEngine;

///<summary>
/// child of AnimBase. Used to create, playm stop and manage an in-game particles.
///</summary>
public class AnimParticlesMesh : AnimBase
{
    /// <summary>
    /// Accumulates playing time alongside totalTime and is zeroed when a non-looping lifetime is
    /// reached and on Stop.
    /// </summary>
    private float changeTime;
    /// <summary>
    /// Seconds of unpaused playing time since creation or the last Stop; it is compared with
    /// lifeTime in Animate and Play.
    /// </summary>
    private float totalTime;
    /// <summary>
    /// Emitter life in seconds, taken from _emitterLife; it is only consulted when Loops is false.
    /// </summary>
    private float lifeTime;
    private ParticleEmitter pEmitter;
    private ParticleRenderer pRenderer;
    private ParticleAnimator pAnimator;
    private Vector3 previousPosWorld;
    /// <summary>
    /// A material created per instance in CreateNew; Destroy frees it explicitly, because a
    /// material made with new Material is not destroyed together with the GameObject.
    /// </summary>
    protected Material animMaterial;

    ///<summary>
    /// Gets the ParticleEmitter component for the object.
    ///</summary>
    public ParticleEmitter ParticleEmitter
    {
        get { return pEmitter; }
    }

    ///<summary>
    /// Gets the ParticleAnimator component for the object.
    ///</summary>
    public ParticleAnimator ParticleAnimator
    {
        get { return pAnimator; }
    }
    ///<summary>
    /// Gets the ParticleRenderer component for the object.
    ///</summary>
    public ParticleRenderer ParticleRenederer
    {
        get { return pRenderer; }
    }

    ///<summary>
    /// Returns an AnimParticlesMesh instance.
    ///</summary>
    public static AnimParticlesMesh CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        Mesh _mesh,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {
        // Each call instantiates a fresh copy of the preloaded prefab, with no pooling, and takes
        // the AnimParticlesMesh component from that copy.
        AnimParticlesMesh aPart = ((GameObject)GameObject.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.animPrefabs.animParticlesMesh)).GetComponent<AnimParticlesMesh>();

        MeshFilter mf = (MeshFilter)aPart.GetComponent(typeof(MeshFilter));
        // The mesh emitter takes its spawn positions from this MeshFilter's mesh, so the mesh must
        // be assigned before any emission happens.
        mf.mesh = _mesh;

        aPart.hasEnded = false;
        aPart.RegWithManager(_regWithManager);

        // The emitter is looked up by its type name and cast to the base ParticleEmitter. If the
        // prefab lacks it, pEmitter is null and the first use two lines later throws.
        aPart.pEmitter = (ParticleEmitter)aPart.GetComponent("MeshParticleEmitter");
        aPart.pRenderer = (ParticleRenderer)aPart.GetComponent(typeof(ParticleRenderer));
        aPart.pAnimator = (ParticleAnimator)aPart.GetComponent(typeof(ParticleAnimator));

        // Emission starts switched on. Animate turns it off when a non-looping lifetime runs out,
        // and Play turns it on again.
        aPart.pEmitter.emit = true;

        // A white, fully opaque tint leaves the texture's own colours unchanged under the chosen
        // particle shader.
        aPart.animMaterial = new Material(aPart.GetParticleShader(_shaderType));
        aPart.animMaterial.color = new Color(1f, 1f, 1f, 1f);
        aPart.animMaterial.mainTexture = SpriteLoader.GetSpriteLoader().GetTexture(_spritePath);
        aPart.pRenderer.material = aPart.animMaterial;

        aPart.pEmitter.minSize = _minPartSize;
        aPart.pEmitter.maxSize = _maxPartSize;
        aPart.pEmitter.minEnergy = _minPartLife;
        aPart.pEmitter.maxEnergy = _maxPartLife;

        aPart.pAnimator.sizeGrow = _sizeGrow;

        // The integer rates become the float range that the emitter draws its per-second emission
        // count from.
        aPart.pEmitter.minEmission = (float)_minEmissionsPerSecond;
        aPart.pEmitter.maxEmission = (float)_maxEmissionsPerSecond;

        // Only the alpha of the first five entries is rewritten, to the ramp 0.03, 0.7, 1, 0.7,
        // 0.03, and this happens in the caller's own array. For example, an entry of (1, 0, 0,
        // 0.5) at index 2 becomes (1, 0, 0, 1). An array shorter than five entries throws
        // IndexOutOfRangeException.
        if (_autoFadeColorInOut)
        {
            _colors[0] = new Color(_colors[0].r, _colors[0].g, _colors[0].b, 0.03f);
            _colors[1] = new Color(_colors[1].r, _colors[1].g, _colors[1].b, 0.7f);
            _colors[2] = new Color(_colors[2].r, _colors[2].g, _colors[2].b, 1f);
            _colors[3] = new Color(_colors[3].r, _colors[3].g, _colors[3].b, 0.7f);
            _colors[4] = new Color(_colors[4].r, _colors[4].g, _colors[4].b, 0.03f);
        }
        // The animator steps each particle through these colours over its energy.
        aPart.pAnimator.colorAnimation = _colors;

        aPart.pEmitter.localVelocity = _startingVelocity;
        aPart.pEmitter.rndVelocity = _randomStartingVelocity;
        aPart.pAnimator.force = _constantForce;
        aPart.pAnimator.rndForce = _randomConstantForce;

        // Timers start at zero, so a fresh instance gets its full lifetime.
        aPart.totalTime = 0f;
        aPart.changeTime = 0f;

        // Loops lives on the base class; when it is true, lifeTime never stops emission.
        aPart.Loops = _loops;
        aPart.lifeTime = _emitterLife;

        return aPart;
    }

    ///<summary>
    /// Returns an AnimParticlesMesh instance.
    ///</summary>
    public static AnimParticlesMesh CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        Mesh _mesh,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _randomStartingRotation,
        float _constantRotation,
        float _randomConstantRotation,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {

        // Builds the effect with the mesh overload, then replaces its rotation fields; the base
        // overload leaves them as the prefab set them.
        AnimParticlesMesh aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _mesh,
            _minEmissionsPerSecond,
            _maxEmissionsPerSecond,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _shaderType,
            _loops,
            _emitterLife,
            _regWithManager);

        aPart.pEmitter.rndRotation = _randomStartingRotation;
        aPart.pEmitter.angularVelocity = _constantRotation;
        aPart.pEmitter.rndAngularVelocity = _randomConstantRotation;

        return aPart;
    }

    ///<summary>
    /// Returns an AnimParticlesMesh instance.
    ///</summary>
    public static AnimParticlesMesh CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _meshWidth,
        float _meshHeight,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {
        // The mesh is generated from the requested width and height, then handed to the mesh
        // overload.
        Mesh _mesh = CreateMesh(_meshWidth, _meshHeight);
        AnimParticlesMesh aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _mesh,
            _minEmissionsPerSecond,
            _maxEmissionsPerSecond,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _shaderType,
            _loops,
            _emitterLife,
            _regWithManager);
        return aPart;
    }

    ///<summary>
    /// Returns an AnimParticlesMesh instance.
    ///</summary>
    public static AnimParticlesMesh CreateNew(string _spritePath,
        float _minPartSize,
        float _maxPartSize,
        float _sizeGrow,
        float _minPartLife,
        float _maxPartLife,
        float _meshWidth,
        float _meshHeight,
        int _minEmissionsPerSecond,
        int _maxEmissionsPerSecond,
        Color[] _colors,
        bool _autoFadeColorInOut,
        Vector3 _startingVelocity,
        Vector3 _randomStartingVelocity,
        Vector3 _constantForce,
        Vector3 _randomConstantForce,
        bool _randomStartingRotation,
        float _constantRotation,
        float _randomConstantRotation,
        ParticleShaderEnum _shaderType,
        bool _loops,
        float _emitterLife,
        bool _regWithManager)
    {

        // Chains to the width/height overload so that CreateMesh runs first, then sets the
        // rotation fields.
        AnimParticlesMesh aPart = CreateNew(_spritePath,
            _minPartSize,
            _maxPartSize,
            _sizeGrow,
            _minPartLife,
            _maxPartLife,
            _meshWidth,
            _meshHeight,
            _minEmissionsPerSecond,
            _maxEmissionsPerSecond,
            _colors,
            _autoFadeColorInOut,
            _startingVelocity,
            _randomStartingVelocity,
            _constantForce,
            _randomConstantForce,
            _shaderType,
            _loops,
            _emitterLife,
            _regWithManager);

        aPart.pEmitter.rndRotation = _randomStartingRotation;
        aPart.pEmitter.angularVelocity = _constantRotation;
        aPart.pEmitter.rndAngularVelocity = _randomConstantRotation;

        return aPart;
    }

    ///<summary>
    /// Animates the object. Use the _delta time to animate at same speed.
    ///</summary>
    public override float Animate(float _deltaTime)
    {
        // Only time that the base class reports as left over advances the timers; while delayed,
        // paused or stopped, nothing accumulates.
        float deltaTimeLeft = base.Animate(_deltaTime);
        if (isPlaying && !isPaused && deltaTimeLeft > 0f)
        {
            totalTime += deltaTimeLeft;
            changeTime += deltaTimeLeft;
            // For example, with lifeTime 2 and Loops false, once frames totalling 2 s have passed
            // emission is turned off. AnimEnds then fires on the first later frame where the
            // emitter reports no particles, which can be up to the maximum particle life
            // afterwards. Until then this block runs every frame.
            if (totalTime >= lifeTime && !Loops)
            {
                changeTime = 0f;
                this.pEmitter.emit = false;
                if (pEmitter.particleCount <= 0)
                    AnimEnds();
            }
        }
        return deltaTimeLeft;
    }

    ///<summary>
    /// Plays the animation with a delay. If recurse = true, subanimations will play as well.
    ///</summary>
    public override void Play(float _delay, bool _recurseToChildren)
    {
        base.Play(_delay, _recurseToChildren);
        pEmitter.enabled = true;
        // After a non-looping effect has run out, Play without a prior Stop re-enables the
        // component but not emission, because totalTime is still at or above lifeTime.
        if (Loops || totalTime < lifeTime)
            pEmitter.emit = true;
    }


    ///<summary>
    /// Plays the animation.
    ///</summary>
    public override void Play()
    {
        base.Play();
        pEmitter.enabled = true;
        if (Loops || totalTime < lifeTime)
            pEmitter.emit = true;
    }

    ///<summary>
    /// Stops the animation. Plays from the beggining if called again.
    ///</summary>
    public override void Stop()
    {
        // Resetting totalTime lets a replay run a full lifetime; Play turns emit back on.
        base.Stop();
        // Resetting totalTime here is what lets the next Play pass the lifetime check and emit
        // again.
        changeTime = 0f;
        totalTime = 0f;
    }

    ///<summary>
    /// Pauses the animation. 
    ///</summary>
    public override void Pause()
    {
        base.Pause();
        // Disabling the emitter component freezes spawning; both Play overloads enable it again.
        pEmitter.enabled = false;
    }

    ///<summary>
    /// Gets the correct shader for particles. Default uses Additive shader.
    ///</summary>
    public Shader GetParticleShader(ParticleShaderEnum _type)
    {
        // Falls back to the additive particle shader for unknown enum values and whenever
        // Shader.Find returns null, for instance when the named shader is not in the build.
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
        if (shader == null)
        {
            shader = Shader.Find("Mobile/Particles/Additive");
        }
        return shader;
    }

    ///<summary>
    /// Creates the particles mesh.
    ///</summary>
    protected static Mesh CreateMesh(float _width, float _height)
    {
        // Eight vertices make up the rectangle's four corners and the midpoints of its four edges,
        // all in the z = 0 plane.
        Vector3[] verts = new Vector3[8];
        Vector3[] norms = new Vector3[8];
        Vector2[] uvs = new Vector2[8];
        int[] tris = new int[12];
        float offset = 0f;
        verts[0] = new Vector3(0f, 0f, 0f);
        verts[1] = new Vector3(_width + offset, 0f, 0f);
        verts[2] = new Vector3(0f, _height + offset, 0f);
        verts[3] = new Vector3(_width, _height, 0f);
        verts[4] = new Vector3(_width / 2f, _height, 0f);
        verts[5] = new Vector3((_width + offset) / 2f, 0f, 0f);
        verts[6] = new Vector3(0f, (_height + offset) / 2f, 0f);
        verts[7] = new Vector3(_width, _height / 2f, 0f);
        for (int i = 0; i < norms.Length; i++)
        {
            // All normals point along negative Z.
            norms[i] = Vector3.back;
        }
        uvs[0] = new Vector2(0f, 0f);
        uvs[1] = new Vector2(1f, 0f);
        uvs[2] = new Vector2(0f, 1f);
        uvs[3] = new Vector2(1f, 1f);
        // The midpoint vertices reuse the corner UVs instead of having interpolated ones.
        uvs[4] = new Vector2(0f, 0f);
        uvs[5] = new Vector2(1f, 0f);
        uvs[6] = new Vector2(0f, 1f);
        uvs[7] = new Vector2(1f, 1f);
        // Each triangle joins two corners with the midpoint of the edge between them, so its three
        // points are collinear and the triangles have zero area and trace the rectangle's outline.
        // With width 4 and height 2, the first triangle is (0,0), (4,0), (2,0).
        tris[0] = 0;
        tris[1] = 1;
        tris[2] = 5;
        tris[3] = 1;
        tris[4] = 3;
        tris[5] = 7;
        tris[6] = 3;
        tris[7] = 2;
        tris[8] = 4;
        tris[9] = 2;
        tris[10] = 0;
        tris[11] = 6;
        return new Mesh
        {
            vertices = verts,
            triangles = tris,
            uv = uvs,
            normals = norms
        };
    }

    ///<summary>
    /// Destroys the animation.
    ///</summary>
    public override void Destroy()
    {
        // The particle components and the material are destroyed before base.Destroy runs.
        // Object.Destroy defers the actual removal to the end of the frame.
        if (pEmitter != null)
        {
            GameObject.Destroy(pEmitter);
        }
        if (pAnimator != null)
        {
            GameObject.Destroy(pAnimator);
        }
        if (pRenderer != null)
        {
            GameObject.Destroy(pRenderer);
        }
        if (animMaterial != null)
        {
            Object.Destroy(animMaterial);
        }
        base.Destroy();
    }
}
