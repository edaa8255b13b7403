/*
 * Nudges a button to draw attention to it. Start shakes the object sideways for half a second
 * around its starting local position and attaches a 2.8 × 2.0 child anchor that carries a tutorial
 * particle highlight emitted from a custom mesh. OnDestroy removes the anchor and puts the object
 * back at that starting position.
 */
using UnityEngine;

public class doActionButtonHighlight : MonoBehaviour {

	protected DDGameObject tutorialParticleAnchor;
	protected float time;
	
	private Vector3 basePos;
	
	// Use this for initialization
	void Start () {
		tutorialParticleAnchor = DDGameObject.CreateNew(2.8f, 2.0f);
		tutorialParticleAnchor.transform.parent = transform;
		tutorialParticleAnchor.transform.localPosition = new Vector3(0.1f, 0.5f, -0.8f);
		SetupTutorialMesh();
		time = 0;
		
		// basePos is taken before any shaking, so both Update and OnDestroy can return the object
		// to it.
		basePos = transform.localPosition;
	}
	
	public void OnDestroy()
	{
		tutorialParticleAnchor.Destroy();
		transform.localPosition = basePos;
	}
	
	// Update is called once per frame
	public void Update () {
		if(time < 0.5f)
		{
			time += Time.deltaTime;
			transform.localPosition = basePos + new Vector3(SineSine(time), 0.0f, 0.0f);
		}
		else
		{
			transform.localPosition = basePos;
		}
	}
	
	public float SineSine(float _time)
	{
		// The offset is sin(15t)/15, at most about 0.067 units; over the 0.5 s window the argument
		// reaches 7.5 radians, a little over one full swing.
		return Mathf.Sin(_time * 15)/15.0f;
	}
	
	private void SetupTutorialMesh() {
		// Vertices 0–3 are the rectangle's corners and 4–7 are the midpoints of its top, bottom,
		// left and right edges. The index array holds 12 entries, which is four triangles of
		// three.
		Vector3[] vecs = new Vector3[8];
		Vector3[] normals = new Vector3[8];
		Vector2[] uv = new Vector2[8];
		int[] tris = new int[8 + 4];

		float offset = 0.0f;
		
		vecs[0] = new Vector3(0.0f, 0.0f, 0.0f);
		vecs[1] = new Vector3(tutorialParticleAnchor.Width + offset, 0.0f, 0.0f);
		vecs[2] = new Vector3(0.0f, tutorialParticleAnchor.Height + offset, 0.0f);
		vecs[3] = new Vector3(tutorialParticleAnchor.Width, tutorialParticleAnchor.Height, 0.0f);
		vecs[4] = new Vector3(tutorialParticleAnchor.Width / 2.0f, tutorialParticleAnchor.Height, 0.0f);
		vecs[5] = new Vector3((tutorialParticleAnchor.Width + offset) / 2.0f, 0, 0.0f);
		vecs[6] = new Vector3(0, (tutorialParticleAnchor.Height + offset) / 2.0f, 0.0f);
		vecs[7] = new Vector3(tutorialParticleAnchor.Width, tutorialParticleAnchor.Height / 2.0f, 0.0f);

		for (int ii = 0; ii < normals.Length; ++ii)
		{
			normals[ii] = Vector3.back;
		}

		uv[0] = new Vector2(0.0f, 0.0f);
		uv[1] = new Vector2(1.0f, 0.0f);
		uv[2] = new Vector2(0.0f, 1.0f);
		uv[3] = new Vector2(1.0f, 1.0f);
		
		// The midpoints reuse the four corner UVs in the same order.
		uv[4] = new Vector2(0.0f, 0.0f);
		uv[5] = new Vector2(1.0f, 0.0f);
		uv[6] = new Vector2(0.0f, 1.0f);
		uv[7] = new Vector2(1.0f, 1.0f);

		//make triangles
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
		
		MeshFilter meshFilter = ((MeshFilter)tutorialParticleAnchor.gameObject.AddComponent(typeof(MeshFilter)));
		
		Mesh mesh = meshFilter.mesh;
		
		mesh.vertices = vecs;
		mesh.triangles = tris;
		mesh.uv = uv;
		mesh.normals = normals;
		
		AnimParticlesMesh newdrop = AnimTutorialHighlight.CreateNew(mesh);
		newdrop.Visible = true;
		// Local-space particles move with the anchor, so they follow the button while it shakes.
		newdrop.particleEmitter.useWorldSpace = false;

		tutorialParticleAnchor.AddChild(newdrop);
		newdrop.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		tutorialParticleAnchor.name = "tutorialeParticleAnchor";
	}
}
