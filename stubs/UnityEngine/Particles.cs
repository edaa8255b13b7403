// Stand-in for the Unity engine: legacy particles (counted and aged; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Particle
	{
		public Vector3 position { get; set; }
		public Vector3 velocity { get; set; }
		public float energy { get; set; }
		public float size { get; set; }
		public float rotation { get; set; }
		public float angularVelocity { get; set; }
	}

	// Keeps its live particles; each loses energy with time and is gone at zero.
	public class ParticleEmitter : Component, ITicker
	{
		List<Particle> live = new List<Particle>();
		float emitCarry;
		internal bool hadParticles;

		public bool enabled { get; set; } = true;
		public bool emit { get; set; } = true;
		public float minSize { get; set; } = 0.1f;
		public float maxSize { get; set; } = 0.1f;
		public float minEnergy { get; set; } = 3f;
		public float maxEnergy { get; set; } = 3f;
		public float minEmission { get; set; } = 50f;
		public float maxEmission { get; set; } = 50f;
		public Vector3 worldVelocity { get; set; }
		public Vector3 localVelocity { get; set; }
		public Vector3 rndVelocity { get; set; }
		public bool useWorldSpace { get; set; } = true;
		public bool rndRotation { get; set; }
		public float angularVelocity { get; set; }
		public float rndAngularVelocity { get; set; }

		public int particleCount { get { return live.Count; } }

		public void Emit(int count)
		{
			for (int i = 0; i < count; i++)
			{
				// localVelocity is added as it stands, whereas Unity's legacy emitter first turns
				// it by the object's rotation.
				Vector3 vel = worldVelocity + localVelocity + Vector3.Scale(rndVelocity, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)));
				float energy = Random.Range(minEnergy, maxEnergy);
				Add(useWorldSpace ? transform.position : Vector3.zero, vel, Random.Range(minSize, maxSize), energy,
					rndRotation ? Random.Range(0f, 360f) : 0f, angularVelocity + Random.Range(-rndAngularVelocity, rndAngularVelocity));
			}
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
		{
			// The colour argument is dropped, since Particle holds no colour here, whereas Unity's
			// legacy emitter keeps it on the particle.
			Add(pos, velocity, size, energy, rotation, angularVelocity);
		}

		void Add(Vector3 pos, Vector3 velocity, float size, float energy, float rotation, float angular)
		{
			if (energy <= 0f) return;
			Particle p = new Particle();
			p.position = pos;
			p.velocity = velocity;
			p.size = size;
			p.energy = energy;
			p.rotation = rotation;
			p.angularVelocity = angular;
			live.Add(p);
			hadParticles = true;
		}

		void Age(float deltaTime)
		{
			for (int i = live.Count - 1; i >= 0; i--)
			{
				Particle p = live[i];
				p.energy -= deltaTime;
				if (p.energy <= 0f)
				{
					live.RemoveAt(i);
					continue;
				}
				p.position += p.velocity * deltaTime;
				p.rotation += p.angularVelocity * deltaTime;
				live[i] = p;
			}
		}

		void ITicker.Tick(float deltaTime)
		{
			if (!enabled) return;
			Age(deltaTime);
			if (emit)
			{
				emitCarry += Random.Range(minEmission, maxEmission) * deltaTime;
				int n = (int)emitCarry;
				emitCarry -= n;
				if (n > 0) Emit(n);
			}
		}

		internal override void OnEngineCloned(Object original)
		{
			live = new List<Particle>();
			emitCarry = 0f;
			hadParticles = false;
		}
	}

	/// <summary>
	/// Adds nothing to its base, so particles start at the object's position, whereas Unity's
	/// version spawns them inside its ellipsoid.
	/// </summary>
	public class EllipsoidParticleEmitter : ParticleEmitter
	{
	}

	public class MeshParticleEmitter : ParticleEmitter
	{
	}

	// Colour over life, forces and size growth (kept as settings); can destroy its object once the particles are gone.
	public sealed class ParticleAnimator : Component, ITicker
	{
		public Color[] colorAnimation { get; set; } = { Color.white, Color.white, Color.white, Color.white, Color.white };
		public Vector3 force { get; set; }
		public Vector3 rndForce { get; set; }
		public float sizeGrow { get; set; }
		public bool autodestruct { get; set; }

		void ITicker.Tick(float deltaTime)
		{
			if (!autodestruct) return;
			ParticleEmitter e = GetComponent<ParticleEmitter>();
			if (e != null && e.hadParticles && e.particleCount == 0 && !e.emit) Destroy(gameObject);
		}
	}

	public sealed class ParticleRenderer : Renderer
	{
		public float uvAnimationCycles { get; set; }
		public int uvAnimationXTile { get; set; } = 1;
		public int uvAnimationYTile { get; set; } = 1;
	}
}
