/*
 * Draws text once into a RenderTexture and shows that texture on a blank sprite, so the text can
 * scroll vertically without being redrawn. Setting Text fills a temporary TextMeshBase
 * (stapleParent) and measures it. SetupRenderObjects then rebuilds the texture and sprite, and
 * Render draws the text through the shared render camera. After that the temporary mesh is
 * destroyed and the object leaves the render list. Height is the visible window, and SetTextScroll
 * picks which part of the taller texture shows.
 */
using UnityEngine;

public class TextMeshBaseRTT : DDGameObjectRTT {
	
	protected float maxHeight;
	protected string text;
	protected Font font;
	protected bool stapleDestroyed;
	protected int currentScroll;
	/// <summary>
	/// The wrap width and colour are kept here so CreateStapleParent can rebuild the temporary mesh
	/// after it is destroyed.
	/// </summary>
	protected float stapleWidth;
	protected Color stapleColor;
	
	protected TextMeshBaseRTT(){}
	
	public string Text
	{
		get{return text;}
		set{
			text = value;
			
			if(stapleDestroyed)
			{
				CreateStapleParent();
				stapleDestroyed = false;
			}
			
			((TextMeshBase)stapleParent).Text = value;
			// height keeps the full content height for the Height getter once the temporary mesh
			// is gone. The colour is saved below for the same reason.
			this.height = stapleParent.Height;
			SetupRenderObjects(-1);
			Render(RenderManager.GetRenderCamera());
			stapleParent.Visible = false;
			stapleColor = ((TextMeshBase)stapleParent).DefaultColor;
			stapleParent.Destroy();
			stapleDestroyed = true;
			
			RenderManager.RemoveFromRenderList(this);
			
			// Passing 0 does not reset the scroll: the previous offset is kept and re-clamped to
			// the new texture.
			SetTextScroll(0);
		}
	}
	
	/// <summary>
	/// Builds the temporary mesh anew at the wrap width given to Width and the colour the last one had.
	/// </summary>
	protected void CreateStapleParent()
	{
		stapleParent = TextMeshBase.CreateNew(font);
		stapleParent.Width = stapleWidth;
		((TextMeshBase)stapleParent).DefaultColor = stapleColor;
	}
	
	/// <summary>
	/// Reads give the content height capped by the set maximum, e.g. content 20 with a maximum of
	/// 600 gives 20. Writes set only the maximum.
	/// </summary>
	public override float Height
	{
		get{return Mathf.Min(height, maxHeight);}
		set{maxHeight = value;}
	}
	
	public override float Width
	{
		get{
			if(stapleParent != null)
			{
				return stapleParent.Width;
			}
			else{
				return mySprite.Width;
			}
		}
		set{stapleWidth = value; stapleParent.Width = value;}
	}
	
	public Font Font
	{
		get{return ((TextMeshBase)stapleParent).Font;}
	}
	
	public Color DefaultColor
	{
		get{return ((TextMeshBase)stapleParent).DefaultColor;}
		set{((TextMeshBase)stapleParent).DefaultColor = value;}
	}
	
	public static TextMeshBaseRTT CreateNew()
    {
		return (CreateNew("fonts/Arial 24"));
    }
	
	public static TextMeshBaseRTT CreateNew(string _fontPath)
    {
		return (CreateNew((Font)Resources.Load(_fontPath)));
    }
	
    public static TextMeshBaseRTT CreateNew(Font _font)
    {
		GameObject textMeshObj = new GameObject();
		TextMeshBaseRTT textMesh = (TextMeshBaseRTT)textMeshObj.AddComponent(typeof(TextMeshBaseRTT));
		// stapleParent must exist before Width is set, and it gets text before SetupRenderObjects
		// sizes the texture from its Height.
		textMesh.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)textMesh.stapleParent).Text = "none";
		textMesh.font = _font;
		textMesh.Width = 800;
		textMesh.Height = 600;
		
		textMesh.name = "TextMeshBaseRTT";

		textMesh.SetupRenderObjects(-1);
		
		textMesh.stapleDestroyed = false;
		
		return textMesh;
	}
	
	protected override void SetupDDGameObject()
	{
		Visible = true;
	}
	
	public override void Destroy()
	{
		if(myTexture != null)
		{
			myTexture.Release ();
		}
		base.Destroy ();
	}
	
	protected override void SetupRenderObjects(int _renderIndex)
	{

		// Any previous sprite and texture are discarded first, so each call replaces them rather
		// than adding more.
		if(mySprite != null)
		{
			mySprite.Destroy();
			mySprite = null;
			if(myTexture != null)
			{
				myTexture.Release();
			}
			myTexture = null;
		}
		
		// Sizes are snapped to 1/30-unit pixels. The width is made an odd pixel count and then
		// given 2 pixels of margin: 10 units is 300 px, becomes 299, then 301 px, less any float
		// rounding in FloorToInt. The texture covers the full content height plus 2 px, but the
		// sprite is only Height plus 2 px tall, which is the window SetTextScroll moves.
		float unitsPerPixel = 1.0f/30.0f;
		float proposedTextureWidth = Mathf.Floor(Width/unitsPerPixel);
		if(((int)proposedTextureWidth)%2 == 0)
		{
			proposedTextureWidth -= 1;
		}
		proposedTextureWidth *= unitsPerPixel;
		proposedTextureWidth += unitsPerPixel*2.0f;
		
		float proposedTextureHeight = Mathf.Floor(stapleParent.Height/unitsPerPixel);
		proposedTextureHeight *= unitsPerPixel;
		proposedTextureHeight += unitsPerPixel*2.0f;
		
		float proposedHeight = Mathf.Floor(Height/unitsPerPixel);
		proposedHeight *= unitsPerPixel;
		proposedHeight += unitsPerPixel*2.0f;
		//set up render texture
		myTexture = new RenderTexture(Mathf.Max(Mathf.FloorToInt(proposedTextureWidth*30.0f),1),Mathf.Max(Mathf.FloorToInt(proposedTextureHeight*30.0f),1),0);
		myTexture.filterMode = FilterMode.Point;
		
		//set up rectangle to apply texture to
		mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(proposedTextureWidth,proposedHeight,false);
		mySprite.Material.mainTexture = myTexture;
		mySprite.Material.color = new Color(1.0f,1.0f,1.0f,1.0f);
		
		mySprite.transform.parent = this.transform;
		mySprite.transform.localPosition = new Vector3(0,0,0);
		
		if(_renderIndex >= 0)
		{
			RenderManager.AddToRenderList(this, _renderIndex);
		}else{
			RenderManager.AddToRenderList(this);
		}
	}
	
	/// <summary>
	/// The scroll is relative and clamped to [0, texture height - visible height in pixels]. Without
	/// an existing texture this throws.
	/// </summary>
	public void SetTextScroll(int _scrolledPixels)
	{
		currentScroll += _scrolledPixels;
		currentScroll = Mathf.Max(0,currentScroll);
		currentScroll = Mathf.Min(myTexture.height - (int)(Height*30.0f),currentScroll);
		// Scale and offset change only when the texture is taller than the visible window plus 2
		// px. Texture v runs upward, so the offset puts the window's top currentScroll pixels
		// below the texture's top. Example: a 100 px texture with Height 2 (60 px, window 62) and
		// scroll 10 gives scale 0.62 and offset 0.28.
		if(myTexture.height > Height*30.0f + 2.0f)
		{
			int textureHeight = myTexture.height;
			float visibleHeight = Height*30.0f + 2.0f;
			mySprite.Material.mainTextureScale = new Vector2(1.0f, visibleHeight/(float)textureHeight);
			mySprite.Material.mainTextureOffset = new Vector2(0.0f, 1.0f - ((float)currentScroll * (1.0f/textureHeight))-(visibleHeight/textureHeight));
		}
	}
	
	/// <summary>
	/// Sets up an orthographic camera so that one unit covers about 30 pixels: orthographicSize is
	/// half the texture height, and the aspect is width over height. The text's position is its
	/// top-left corner, so the camera goes half a texture right and down from it, floored to the
	/// pixel grid at z -10. It then renders into myTexture; the empty tag makes every visible
	/// object use the replacement shader. These settings stay on the shared camera.
	/// </summary>
	public override void Render(Camera _myCamera)
	{
		float unitsPerPixel = 1.0f/30.0f;
		
		((TextMeshBase) stapleParent).NormalisePosition();
		float proposedTextureHeight = Mathf.Floor(stapleParent.Height/unitsPerPixel);
		proposedTextureHeight *= unitsPerPixel;
		proposedTextureHeight += unitsPerPixel*2.0f;
		
		float proposedTextureWidth = Mathf.Floor(Width/unitsPerPixel);
		proposedTextureWidth *= unitsPerPixel;
		proposedTextureWidth += unitsPerPixel*2.0f;
		
		_myCamera.orthographic = true;
		_myCamera.orthographicSize = proposedTextureHeight/2.0f;
		_myCamera.aspect = proposedTextureWidth/proposedTextureHeight;
		
		float proposedXPos = stapleParent.transform.position.x + proposedTextureWidth/2.0f;
		float proposedYPos = stapleParent.transform.position.y - proposedTextureHeight/2.0f;
		proposedXPos = Mathf.Floor(proposedXPos/unitsPerPixel);
		proposedXPos *= unitsPerPixel;
		proposedYPos = Mathf.Floor(proposedYPos/unitsPerPixel);
		proposedYPos *= unitsPerPixel;
		
		_myCamera.gameObject.transform.position = new Vector3(proposedXPos, proposedYPos, -10);

        _myCamera.targetTexture = myTexture;

        Shader shader = Shader.Find("Custom/GUI/Text Shader RTT");
		_myCamera.RenderWithShader(shader, "");
	}
	
	/// <summary>
	/// Uses Floor rather than Round, so 0.51 snaps to 0.5 and -0.01 snaps to -1/30.
	/// </summary>
	public void NormalisePosition()
	{
		float unitsPerPixel = 1.0f/30.0f;
		
		float proposedXPos = Mathf.Floor(transform.position.x/unitsPerPixel);
		proposedXPos *= unitsPerPixel;

		float proposedYPos = Mathf.Floor(transform.position.y/unitsPerPixel);
		proposedYPos *= unitsPerPixel;

		transform.position = new Vector3(proposedXPos, proposedYPos, transform.position.z);
	}

	public void SetColor(Color _newColor)
	{
		mySprite.SetColor(_newColor, 0.0f);
	}
}
