using System;
using UnityEngine;

/// <summary>
/// Base class for renderable sprites.
/// </summary>
public class SpriteBase : DDGameObject
{
	// The individual number of a sprite.
	// Defaults to -1: no sprite number (no sprite sheet).
	private int spriteNumber = -1;
	public int SpriteNumber { get { return spriteNumber; } }
	
	private float hueShift = 0.0f;
	public float HueShift { get { return hueShift; } set { hueShift = value; } }

	public float textureWidth;
	public float textureHeight;

	public float anchorScale;
	public Vector4 uvOffsets;
	public string textureName;

	/// <summary>
	/// Anchor state of the sprite.
	/// </summary>
	protected bool anchorTexture;
	protected bool anchorLeft;

	/// <summary>
	/// Gets or sets the width of the sprite.
	/// Note that scaling is performed in the transform - no stretching occurs here.
	/// </summary>
	/// <value>The new width of the sprite.</value>
	public override float Width {
		get { return renderer.bounds.size.x; }
		set {
			transform.localScale = new Vector3(value, transform.localScale.y, transform.localScale.z);
			
			// Recalculate texture UVs if required.
			if (anchorTexture) {
				CalculateNewUVs();
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the height of the sprite.
	/// Note that scaling is performed in the transform - no stretching occurs here.
	/// </summary>
	/// <value>The new height of the sprite.</value>
	public override float Height {
		get {
			if (renderer == null) {
				Debug.Log( name + " : Sprite.get_height fail (no renderer)");
				return 0.0f;
			}
			return renderer.bounds.size.y;
		}
		// Unlike Width, setting the height never recalculates anchored UVs.
		set { transform.localScale = new Vector3(transform.localScale.x, value, transform.localScale.z); }
	}

	public override void Awake ()
	{
		SetupDDGameObject();
	}

	public override void Destroy ()
	{
		// Destroy our private mesh first.
		MeshFilter mesh = (MeshFilter)GetComponent("MeshFilter");
		if (mesh != null) {
			// Frees the mesh asset this sprite holds in its MeshFilter, which destroying the game
			// object would leave behind.
			UnityEngine.Object.Destroy(mesh.sharedMesh);
		}
		
		// Now destroy this object.
		base.Destroy();
	}
	
	/// <summary>
	/// Snaps x and y to a grid of 1/30 world units; z is left unchanged. For example x = 1.02 gives
	/// 30.6, rounded to 31, so x becomes 1.0333.
	/// </summary>
	public void NormalisePosition()
	{
		// Size of one pixel in world units.
		float halfPixel = 1.0f / 30.0f;
		
		// Set the position to the nearest pixel.
		float x = Mathf.Round(transform.position.x / halfPixel);
		x = x * halfPixel;
		float y = Mathf.Round(transform.position.y / halfPixel);
		y = y * halfPixel;
		transform.position = new Vector3(x, y, transform.position.z);
	}

	/// <summary>
	/// Sets the texture by texture name.
	/// </summary>
	/// <param name="_textureName">The name of the texture file (not including file extension).</param>
	public virtual void SetTexture(string _textureName)
	{
		SetTexture( _textureName, 0 );
	}

	/// <summary>
	/// Sets the texture by texture name.
	/// </summary>
	/// <param name="_textureName">The name of the texture file (not including file extension).</param>
	public virtual void SetTexture(string _textureName, float _hueShift)
	{
		if (renderer != null)
		{
			// The hue is stored even when the material lookup fails later in this method.
			hueShift = _hueShift;
			Material spriteMaterial = SpriteLoader.GetSpriteLoader().GetMaterial(_textureName, _hueShift);
			renderer.material = spriteMaterial;
			textureName = _textureName;
			Texture tex = spriteMaterial.mainTexture;
			// Texture dimensions stay at their previous values when the material has no main
			// texture, so later UV maths uses the old size.
			if (tex != null)
			{
				textureHeight = tex.height;
				textureWidth = tex.width;
			}
		}
	}

	public void SetSpriteNumber(int _spriteNumber)
	{
		spriteNumber = _spriteNumber;
	}

	/// <summary>
	/// Sets the texture.
	/// Only logs a message; the texture is not applied.
	/// </summary>
	/// <param name="_texture">Texture to apply.</param>
	public virtual void SetTexture(Texture _texture)
	{
		if (renderer != null)
		{
			Debug.Log("Setting sprite textures this way is probably shit now...");
		}
	}

	/// <summary>
	/// Sets the color of the material.
	/// Object must contain a material, as the material is created from the one on the object.
	/// </summary>
	/// <param name="_color">_color.</param>
	public virtual void SetColor( Color _color, float _hueShift = 0 )
	{
		if (renderer != null)
		{
			// Translucent colours only tint the material and keep the current material and hue.
			if ( _color.a < 1.0f )
			{
				Material.color = _color;
				return;
			}
			else 
			{
				if (material != null)
				{
					// Destroy our temporary delegate material
					MonoBehaviour.Destroy(material);
					// Cleared so that a later translucent colour does not reuse the destroyed
					// material.
					material = null;
				}
                // Fallback path if textureName is null, to prevent exceptions.
                if (textureName != null)
                {
                    renderer.material = SpriteLoader.GetSpriteLoader().GetMaterial( textureName, _hueShift, _color );
                }
                else
                {
                    Debug.Log("TextureName is null in " + this.ToString() + " - " + System.Environment.StackTrace);
                    renderer.material = SpriteLoader.GetSpriteLoader().GetMaterialWithColor( renderer.sharedMaterial, _color );
                }
			}
		}
	}
	
	public void ChangeSpriteTo( int _spriteNumber, float _hueShift = 0 )
	{
		string textureName = SpriteLoader.GetSpriteLoader().GetPathFromSpriteNumber(_spriteNumber);
		// The high bits of the sprite number select the sprite sheet and the low ten bits select
		// the frame within it. For example 0x0805 gives sheet 0x0800 and frame 5.
		SpriteSheet spriteSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(_spriteNumber & ~0x3ff);
		// The texture is set before the sheet changes the frame, since the frame UVs are divided
		// by the texture size that SetTexture records.
		SetTexture(textureName, _hueShift);
		spriteSheet.ChangeSpriteTo(this, _spriteNumber & 0x3ff);
	}
	
    /// <summary>
    /// Directly replaces the texture and the UVs that are used to display this sprite.
    /// </summary>
    /// <param name="_texture"></param>
    /// <param name="_uvs"></param>
    public void ChangeSpriteTo(Texture _texture, Vector4 _uvs)
    {
		renderer.material.mainTexture = _texture;
		// Texture size is stored before SetUVs, because the offsets are converted to UVs using
		// this size.
		textureName = _texture.name;
		textureHeight = _texture.height;
		textureWidth = _texture.width;
        SetUVs(_uvs);
    }
    
    /// <summary>
    /// Directly replaces the texture and the UVs that are used to display this sprite.
    /// </summary>
    /// <param name="_sprite">_sprite.</param>
    public void ChangeSpriteTo(SpriteBase _sprite)
    {
        ChangeSpriteTo( _sprite.renderer.material.mainTexture, _sprite.uvOffsets);
    }


	/// <summary>
	/// Sets the UVs directly in the attached mesh. This can only really be used for sprites with
	/// four UV points in the mesh data. Specially useful for sprite sheets.
	/// </summary>
	/// <param name="_uvData">_uv data.</param>
	public virtual void SetUVs(Vector2[] _uvData)
	{
		// Arrays with any length other than four are ignored without a message.
		if (_uvData.Length != 4) { return; }
		
		MeshFilter mesh = GetComponent<MeshFilter>();
		if (mesh != null)
		{
			// Writes to the shared mesh, so every object that uses this mesh changes too.
			mesh.sharedMesh.uv = _uvData;
		}
	}
	
	public virtual void SetUVs(Vector4 _uvOffsets)
	{
		// Create new 4 point UV data from the provided sets of offsets.
		Vector2[] uvData = new Vector2[4];
		// Offsets are in texels: x,y is one corner and z,w is the opposite corner. For example x =
		// 32 on a 128 wide texture gives u = 0.25. A zero texture size gives infinite or NaN UVs.
		uvData[0] = new Vector2(_uvOffsets.x / textureWidth, _uvOffsets.y / textureHeight);
		uvData[1] = new Vector2(_uvOffsets.z / textureWidth, _uvOffsets.y / textureHeight);
		uvData[2] = new Vector2(_uvOffsets.x / textureWidth, _uvOffsets.w / textureHeight);
		uvData[3] = new Vector2(_uvOffsets.z / textureWidth, _uvOffsets.w / textureHeight);
		
		uvOffsets = _uvOffsets;
	
		// Apply this new shit to the sprite mesh.
		SetUVs(uvData);
	}

	public virtual void SetMeshData( Vector3[] _vertices, Vector3[] _normals, Vector2[] _uvs, int[] _tris )
	{
		MeshFilter mesh = GetComponent<MeshFilter>();
		if (mesh != null)
		{
			Mesh newMesh = new Mesh();
			newMesh.vertices = _vertices;
			newMesh.normals = _normals;
			newMesh.uv = _uvs;
			newMesh.triangles = _tris;
			Mesh oldMesh = mesh.sharedMesh;
			// The old mesh is destroyed only after the filter points to the new one, so the filter
			// never refers to a destroyed mesh.
			mesh.sharedMesh = newMesh; // Sets object bounds. Does not destroy original.
			UnityEngine.Object.Destroy(oldMesh);
		}
	}
	
	/// <summary>
	/// Changes the texture mapping of the sprite.
	/// It is not possible to achieve a complex effect, but this allows for two options:
	/// To resize based on actual object scale, or more commonly to resize the object and
	/// stretch the texture.
	/// </summary>
	/// <param name="_anchored">Texture should be anchored.</param>
	/// <param name="_anchorLeft">Anchor texture to the left of sprite.</param>
	public virtual void SetTextureAnchor(bool _anchored, bool _anchorLeft, float? _anchorScale = null)
	{
		anchorTexture = _anchored;
		anchorLeft = _anchorLeft;
		
		// Store the texture's current real world size.
		if (anchorTexture) {
			// The scale at the moment of anchoring is the size at which the full UV span is shown.
			anchorScale = _anchorScale != null ? (float)_anchorScale : transform.localScale.x;
		}
	}

	/// <summary>
	/// Initialises the dimensions.
	/// For sprite constructors
	/// </summary>
	/// <param name="_width">Object width.</param>
	/// <param name="_height">Object height.</param>
	public void InitialiseDimensions(float _width, float _height)
	{
		// Set up dimensions
		width = _width;
		height = _height;
	}
	
	/// <summary>
	/// Recalculates the new UVs given scaling of the object.
	/// </summary>
	protected virtual void CalculateNewUVs()
	{
		// The visible texel span grows with the scale. For example, if the anchor scale is 2 and
		// the scale is now 1, with x = 0 and z = 64, the span becomes 32 texels.
		float texScaleAmount = transform.localScale.x / anchorScale;
		float texDif = uvOffsets.z - uvOffsets.x;
		texDif = texDif * texScaleAmount;
		
		// Change UVs to only include correct part of texture (scaled)
		if (anchorLeft)
		{
			Vector2[] uvCoords = new Vector2[4];
			uvCoords[0] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.y / textureHeight);
			// The left edge stays fixed and the right edge moves, which crops or extends the
			// texture instead of stretching it.
			uvCoords[1] = new Vector2((uvOffsets.x + texDif) / textureWidth, uvOffsets.y / textureHeight);
			uvCoords[2] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.w / textureHeight);
			uvCoords[3] = new Vector2((uvOffsets.x + texDif) / textureWidth, uvOffsets.w / textureHeight);
			SetUVs(uvCoords);
		}
		else
		{
			Vector2[] uvCoords = new Vector2[4];
			// The right edge stays fixed and the left edge moves.
			uvCoords[0] = new Vector2((uvOffsets.z - texDif) / textureWidth, uvOffsets.y / textureHeight);
			uvCoords[1] = new Vector2(uvOffsets.z / textureWidth, uvOffsets.y / textureHeight);
			uvCoords[2] = new Vector2((uvOffsets.z - texDif) / textureWidth, uvOffsets.w / textureHeight);
			uvCoords[3] = new Vector2(uvOffsets.z / textureWidth, uvOffsets.w / textureHeight);
			SetUVs(uvCoords);
		}
	}
}
