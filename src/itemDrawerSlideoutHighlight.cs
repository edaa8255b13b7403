/*
 * Adds a cyan sparkle particle effect to this object, emitted from a thin 0.1 × 4.5 quad placed at
 * (6.8, −0.2, −2) relative to the object. The anchor is created in Start and destroyed in
 * OnDestroy, so the effect lasts as long as the object does. The emitter mesh and the particle
 * system are both built in SetupTutorialMesh.
 */
using UnityEngine;

public class itemDrawerSlideoutHighlight : MonoBehaviour {

	private DDGameObject tutorialParticleAnchor;
	
	// Use this for initialization
	void Start () {
		tutorialParticleAnchor = DDGameObject.CreateNew(0.1f, 4.5f);
		tutorialParticleAnchor.transform.parent = transform;
		tutorialParticleAnchor.transform.localPosition = new Vector3(6.8f, -0.2f, -2.0f);
		SetupTutorialMesh();
	}
	
	public void OnDestroy()
	{
		tutorialParticleAnchor.Destroy();
	}
	
	private void SetupTutorialMesh() {
		Vector3[] vecs = new Vector3[4];
		Vector3[] normals = new Vector3[4];
		Vector2[] uv = new Vector2[4];
		int[] tris = new int[6];

		float offset = 0.0f;
		
		vecs[0] = new Vector3(0.0f, 0.0f, 0.0f);
		vecs[1] = new Vector3(tutorialParticleAnchor.Width + offset, 0.0f, 0.0f);
		vecs[2] = new Vector3(0.0f, tutorialParticleAnchor.Height + offset, 0.0f);
		vecs[3] = new Vector3(tutorialParticleAnchor.Width, tutorialParticleAnchor.Height, 0.0f);

		for (int ii = 0; ii < normals.Length; ++ii)
		{
			normals[ii] = Vector3.back;
		}

		uv[0] = new Vector2(0.0f, 0.0f);
		uv[1] = new Vector2(1.0f, 0.0f);
		uv[2] = new Vector2(0.0f, 1.0f);
		uv[3] = new Vector2(1.0f, 1.0f);

		//make triangles
		tris[0] = 0;
		// Two triangles, (0, 2, 3) and (0, 3, 1), cover the whole quad, so particles can start
		// anywhere inside it.
		tris[1] = 2;
		tris[2] = 3;
		
		tris[3] = 0;
		tris[4] = 3;
		tris[5] = 1;
		
		MeshFilter meshFilter = ((MeshFilter)tutorialParticleAnchor.gameObject.AddComponent(typeof(MeshFilter)));
		
		Mesh mesh = meshFilter.mesh;
		
		mesh.vertices = vecs;
		mesh.triangles = tris;
		mesh.uv = uv;
		mesh.normals = normals;

		Color col = new Color(0.007f, 0.88f, 1.0f);
		// All five entries of the color array hold the same cyan.
		Color[] cols = new Color[5] {col, col, col, col, col};
		AnimParticlesMesh newdrop = AnimParticlesMesh.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.2f, 0.0f, 0.6f, 1.0f, mesh, 150, 150, cols,
			true, new Vector3(-2.0f, 0.0f, 0.0f), new Vector3(0.5f, 0.1f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f),
			ParticleShaderEnum.alpha_blended, true, 1.0f, true);

		newdrop.Visible = true;
		// Local-space simulation keeps the sparkles attached to the anchor if the parent object
		// moves.
		newdrop.particleEmitter.useWorldSpace = false;

		tutorialParticleAnchor.AddChild(newdrop);
		newdrop.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		tutorialParticleAnchor.name = "tutorialeParticleAnchor";
	}
}
