/// <summary>
/// Renderable DD game object.  Essentially a virtual camera.
/// </summary>

using UnityEngine;
using System.Collections.Generic;

public class DDGameObjectRTT : DDGameObject
{
	#region Variables

	/// <summary>
	/// Drawn into by Render and shown as the main texture of mySprite, so the captured image
	/// appears where this object sits.
	/// </summary>
	protected	RenderTexture		myTexture;
	protected	SpriteBase			mySprite;

	/// <summary>
	/// Separate object that holds the content. AddChild, RemoveChild, GetChildren and CalcExtents
	/// all go to it, and Render aims the camera at its position.
	/// </summary>
	protected	DDGameObject		stapleParent;

	/// <summary>
	/// When renderEveryFrame is false, Render draws once and then skips. Setting RenderEveryFrame
	/// clears renderedOnce, which forces one more draw.
	/// </summary>
	protected	bool				renderedOnce;
	protected	bool				renderEveryFrame;

	#endregion


	#region Methods...

	protected DDGameObjectRTT()
	{
		renderEveryFrame = true;
	}
	
	public bool		RenderEveryFrame	{ get { return renderEveryFrame;}		set { renderEveryFrame = value; renderedOnce = false; }		}
	
	
	/// <summary>
	/// Width and Height are set before SetupRenderObjects because the texture and sprite sizes are
	/// read from them.
	/// </summary>
	public static DDGameObjectRTT CreateNew(float _width, float _height)
	{
		GameObject retVal = new GameObject();
		DDGameObjectRTT newThing = retVal.AddComponent(typeof(DDGameObjectRTT)) as DDGameObjectRTT;
		newThing.Width = _width;
		newThing.Height = _height;

		newThing.SetupRenderObjects();

		return newThing;
	}


	public static DDGameObjectRTT	CreateNew(float _width, float _height, int _renderIndex)
	{
		GameObject retVal = new GameObject();
		DDGameObjectRTT newThing = retVal.AddComponent(typeof(DDGameObjectRTT)) as DDGameObjectRTT;
		newThing.Width = _width;
		newThing.Height = _height;

		newThing.SetupRenderObjects(_renderIndex);

		return newThing;		
	}
	

	public override void Awake()
	{
		SetupDDGameObject();
	}

	/// <summary>
	/// Texture size is 30 pixels per unit, so Width 4 and Height 2 give a 120 by 60 texture.
	/// Calling this again destroys the old sprite and reuses the existing stapleParent, resizing
	/// it.
	/// </summary>
	protected virtual void SetupRenderObjects(int _renderIndex = -1)
	{
		if(mySprite != null )
		{
			mySprite.Destroy();
			mySprite = null;
			myTexture = null;
		}
		
		myTexture = new RenderTexture((int)(Width * 30f), (int)(Height * 30f), 0);
		myTexture.filterMode = FilterMode.Point;
		
		mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(Width, Height);
		mySprite.Material.mainTexture = myTexture;
		mySprite.SetColor(new Color(1,1,1,1));
		mySprite.transform.parent = transform;
		mySprite.transform.localPosition = new Vector3(0, 0, 0);

        if (stapleParent == null)
        {
            stapleParent = DDGameObject.CreateNew(Width, Height);
        }
        else
        {
            stapleParent.Width = Width;
            stapleParent.Height = Height;
        }

		// The default of -1 selects the AddToRenderList call without an index.
		if(_renderIndex >= 0)
		{
			RenderManager.AddToRenderList(this, _renderIndex);
		}
		else
		{
			RenderManager.AddToRenderList(this);
		}
	}

	/// <summary>
	/// Snaps the staple's world position to the pixel grid at the given x. Because Render centres
	/// the camera on the staple, this moves the region being captured.
	/// </summary>
	public virtual void ReorderRenderStaplePos(float xOffset)
	{
		stapleParent.transform.position = NormalisePixels(new Vector3(xOffset, 0.0f, 0.0f));
	}

    /// <summary>
    /// The child is parented to stapleParent's transform, not to this object.
    /// </summary>
    public override bool AddChild(DDGameObject _child)
	{
		return stapleParent.AddChild(_child);
	}


	public override bool RemoveChild(DDGameObject _child)
	{
        return stapleParent.RemoveChild(_child);
    }


	public List<DDGameObject> GetChildren
	{
		get
		{
			if(stapleParent != null && stapleParent.GetChildren != null)
			{
				return stapleParent.GetChildren;
			}
			else
			{
				return new List<DDGameObject>();
			}
		}
	}


	public override void CalcExtents(bool _recursive)
	{
		stapleParent.CalcExtents(_recursive);
	}


	public virtual void Destroy()
	{
		if(stapleParent != null)
		{
			stapleParent.Destroy();
		}
		
		if(myTexture != null )
		{
			Object.Destroy(myTexture);
		}
		
		if(mySprite != null)
		{
			mySprite.Destroy();
		}
		
		Object.Destroy(gameObject);
	}


	/// <summary>
	/// An orthographic size of Height/2 makes the view Height units tall, and an aspect of
	/// Width/Height makes it Width units wide. The background is cleared to transparent.
	/// </summary>
	public virtual void Render(Camera _myCamera)
	{
		float t_pixel = 1.0f/30.0f;
		
		_myCamera.orthographic = true;
		_myCamera.orthographicSize = Height/2;
		_myCamera.aspect = Width/Height;
		_myCamera.backgroundColor = new Color(0,0,0,0);

        // The camera centre is the middle of the staple's Width by Height area, measured from its
        // position.
        float x = stapleParent.transform.position.x + (Width / 2);
        float y = stapleParent.transform.position.y + (Height / 2);

		// Normalise onto pixel range - Messy but works.
		x = Mathf.Floor(x / t_pixel);
		x *= t_pixel;
		x += t_pixel;
		
		y = Mathf.Floor(y / t_pixel);
		y *= t_pixel;
		y += t_pixel* 2.0f;
		
		_myCamera.gameObject.transform.position = new Vector3(x, y, -10);
		
		_myCamera.targetTexture = myTexture;
		
		if(renderEveryFrame || !renderedOnce)
		{
			_myCamera.Render();
			renderedOnce = true;
		}
	}
	#endregion
}
