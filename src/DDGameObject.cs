using UnityEngine;
using System.Collections.Generic;

public class DDGameObject : MonoBehaviour
{
	#region Variables

	// Parent & Children stuff
	List<DDGameObject>		children;
	DDGameObject			parent;

	// Visibility Stuff
	private bool			visible;
	private bool			lockVisibility;

	// Transform Stuff
	protected float			width;
	protected float			height;

	// Dynamic Components
	protected Material		material;
	protected Renderer		renderer;

	// Options
	private bool			fixedExtents;

	#endregion


	#region Methods...

	protected DDGameObject()
	{ }


	// Get Fns

	public DDGameObject		Parent					{ get { return parent; }							}

	public virtual bool		Visible					{ get { return visible;		}	set { SetVisibility(value);		}	}
	public bool				IsUnderMouse
	{
		get
		{
			// Bounds run from the position up and to the right by width and height, so the pivot
			// is taken as the bottom-left corner; the edges themselves do not count as inside.
			Vector3 t_mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(	   t_mousePos.x > transform.position.x
				&& t_mousePos.x < transform.position.x + width
				&& t_mousePos.y > transform.position.y
				&& t_mousePos.y < transform.position.y + height)
			{
				return true;
			}
			return false;
		}
	}
	public virtual bool		LockVisibility			{ get { return lockVisibility; }	set { lockVisibility = value;	} }
	public virtual float	Width					{ get { return width; }	set { width = value; }					}
	public virtual float	Height					{ get { return height; }	set { height = value; }					}
	public float			HalfWidth				{ get { return Width * 0.5f; }												}
	public float			HalfHeight				{ get { return Height * 0.5f; }												}
	public float			LeftPos_Local			{ get { return transform.localPosition.x; }									}
	public float			RightPos_Local			{ get { return transform.localPosition.x + Width; }							}
	public float			BottomPos_Local			{ get { return transform.localPosition.y; }									}
	public float			TopPos_Local			{ get { return transform.localPosition.y + Height; }						}
	/// <summary>
	/// Setting the position snaps x and y to the pixel grid; reading returns the raw transform
	/// value.
	/// </summary>
	public virtual Vector3	Position				{ get { return transform.position; }			set {transform.position = NormalisePixels(value);	}	}
	public virtual Vector3	LocalPosition			{ get { return transform.localPosition; }		set {transform.localPosition = NormalisePixels(value);	}	}
	/// <summary>
	/// The total dept = thickness (as allocated) of the DDGameObject group (including itself).
	/// </summary>
	/// <returns>The total thickness of this thingy.</returns>
	public virtual float	Thickness				{ get { return CalcThickness(); } }
	public bool				FixedExtents			{ get { return fixedExtents; }					set { fixedExtents = value; }		}
	/// <summary>
	/// When there are no children a new empty list is returned each time, so adding to it does not
	/// attach a child.
	/// </summary>
	public List<DDGameObject> GetChildren			{ get { if( children != null ) { return children; } return new List<DDGameObject>(); }	}
	public Material			Material
	{
		get
		{
			// The renderer's material is fetched lazily on first access and cached.
			if (material == null && renderer != null)
			{
				material = renderer.material;
			}
			return material;
		}
		set
		{
			if(material != null)
			{
				// The previous material is destroyed before replacement, so callers must not keep
				// using it afterwards.
				Object.Destroy(material);
			}
			material = value;
			if( renderer != null)
			{
				renderer.material = material;
			}
		}
	}

	
	// Create functions

	/// <summary>
	/// Create a new DDGameObject
	/// </summary>
	/// <param name="_width">The width.</param>
	/// <param name="_height">The height.</param>
	/// <returns>Returns the created DDGameObject</returns>
	public static DDGameObject	CreateNew(float _width = 0f, float _height = 0f)
	{
		// Width and height are set after instantiation, so Awake has already run with the prefab's
		// values.
		GameObject retVal = GameObject.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.DDGameObjectPrefab) as GameObject;
		retVal.GetComponent<DDGameObject>().Width = _width;
		retVal.GetComponent<DDGameObject>().Height = _height;

		return retVal.GetComponent<DDGameObject>();
	}


	// MonoBehaviour Fns...

	public virtual void Awake()
	{
		SetupDDGameObject();
	}


    /// <summary>
    /// By default it grabs the renderer.
    /// BUT: if there is already a specified renderer, or if the object does not have one, this method can be overridden.
    /// </summary>
    protected virtual void SetupDDGameObject()
    {
        fixedExtents = false;

        parent = null;
        visible = true;

        renderer = GetComponent<Renderer>();
    }


	public virtual void Start()	{}


	public virtual void Update()	{}

	/// <summary>
	/// Casts the x and y position onto a pixel aligned space.
	/// Useful for making sure objects or textures line up.
	/// </summary>
	public static Vector3 NormalisePixels(Vector3 value)
	{
		#region Normalise pixel ratios

		// 30 pixels per world unit: x = 0.05 becomes floor(1.5) = 1, giving 1/30 ≈ 0.0333.
		float t_pixel = 1.0f/30.0f;
		float x = Mathf.Floor(value.x / t_pixel);
		x *= t_pixel;
		// TEMP HACK.  LOTS OF TINY ERRORS
		x = ((int)((x + 0.01f) * 100.0f)) / 100.0f;

		// Only x gets the extra two-decimal truncation; y is left as a multiple of 1/30.
		float y = Mathf.Floor(value.y / t_pixel);
		y *= t_pixel;

		#endregion

		return new Vector3(x,y,value.z);
	}

	/// <summary>
    /// Normalises the position of the given transform and of its direct children
	/// </summary>
	public static void NormaliseTransform(Transform t)
	{
		t.position = NormalisePixels(t.position);

		// Only direct children are snapped; deeper descendants keep their positions.
		for(int i = 0; i < t.childCount; i++)
		{
			t.GetChild(i).transform.position = NormalisePixels(t.GetChild(i).transform.position);
		}
	}

	/// <summary>
    /// Normalises all positions contained in this transform and all children
    /// </summary>
	public void NormaliseAllPixels()
	{
		transform.position = NormalisePixels(transform.position);
		if( children != null )
		{
			for(int i = 0; i < children.Count; i++)
			{
				// Recurses through the tracked children list, not through transform children.
				children[i].NormaliseAllPixels();
			}
		}
	}

	#region Destroying related functions...
	public void DestroyMaterial()
	{
		if( material != null )
		{
			Object.Destroy(material);
		}
	}
	#endregion


	#region Parent / Child based functions...

	/// <summary>
	/// Sets the parent directly with a base pointer.
	/// </summary>
	/// <returns><c>true</c>, if set - false if a cyclic relationship detected.</returns>
	/// <param name="_parent">
	/// New parent
	/// If the new parent is already a child of this object, there is going to be a cyclic relationship.
	/// That means this method will fail, and returns false.
	/// </param>
	public bool SetParent(DDGameObject _parent)
	{
		// The parent is assigned before the cycle check, and reset to null if a cycle is found, so
		// a rejected call leaves the object with no parent rather than its previous one.
		if (parent != null && _parent != null && parent != _parent && parent.children != null)
		{
			parent.children.Remove(this);
		}
		parent = _parent;

		if (parent != null)
		{
			transform.parent = _parent.transform;
		}
		else
		{
			transform.parent = null;
		}

		if( children != null )
		{
			// Only direct children are checked, so a cycle through a grandchild is not detected.
			if(children.Contains(_parent))
			{
				parent = null;
				transform.parent = null;
				return false; // Cyclic relationship found
			}
		}
		return true;
	}


	public virtual void AlignWith(DDGameObject obj, float xOffset , float yOffest, float zOffset = 0)
	{
		//some objects like textmesh having theses cockeye pivots that makes this shit harder than it should
		if (this is TextMeshBase) yOffest += Height;
		if (obj is TextMeshBase) yOffest -= obj.Height;

		transform.localPosition = obj.transform.localPosition + new Vector3(xOffset,yOffest,zOffset);
	}

	public void MoveOffScreen()
	{
		// Parks the object at local (-100, -100), presumably outside the camera view.
		transform.localPosition = new Vector3(-100,-100,0);
	}

	public void MoveToCenterOfScreen(float _z = -2)
	{
		// The object is centered on the fixed world point (13.34, 9.97) by subtracting half its
		// size.
		transform.position = new Vector3(13.34f - HalfWidth, 9.97f - HalfHeight, _z);
	}

	/// <summary>
	/// Adds the child directly with a base pointer.
	/// </summary>
	/// <returns><c>true</c>, if set - false if a cyclic relationship detected.</returns>
	/// <param name="_child">Child to add.</param>
	public virtual bool AddChild(DDGameObject _child)
	{
		// SetParent runs first, so the child is listed only once the parent link has succeeded.
		if( _child.SetParent(this))
		{
			// Make sure the children array is not-null
			if(children == null)
			{
				children = new List<DDGameObject>();
			}

			children.Add(_child);
			// A new child takes on the parent's current visibility, ignoring its lock.
			_child.Visible = Visible;
			return true;
		}
		return false;
	}


	public virtual void RemoveFromParent()
	{
		if( parent != null )
		{
			parent.RemoveChild(this);
		}
	}


	/// <summary>
	/// Removes the child.
	/// </summary>
	/// <returns><c>true</c>, if child exists in array. <c>false</c> if not an active child.</returns>
	/// <param name="_child">Child to remove.</param>
	public virtual bool RemoveChild(DDGameObject _child)
	{		
		if(children == null)
		{
			return false;
		}

		if(children.Contains(_child))
		{
			children.Remove(_child);
			// The child is also detached from the transform hierarchy, so it ends up at the scene
			// root.
			_child.SetParent(null);
			return true;
		}
		return false;
	}

	public virtual void CalcExtents(bool _recursive)
	{
		if(children == null)
		{
			return;
		}

		foreach(DDGameObject child in children)
		{
			if(_recursive)
			{
				child.CalcExtents(_recursive);
			}

			// Extents only grow, to cover each child's local offset plus its size; they never
			// shrink, and fixedExtents stops growth completely.
			if(!fixedExtents)
			{
				if(Width < child.transform.localPosition.x + child.Width)
				{
					Width = child.transform.localPosition.x + child.Width;
				}

				if(Height < child.transform.localPosition.y + child.Height)
				{
					Height = child.transform.localPosition.y + child.Height;
				}
			}
		}
	}

	#endregion


	#region Local Functions...
	
	private bool SetVisibility(bool _visible)
	{
		// Returns false and leaves children untouched when the value is unchanged.
		if( visible != _visible)
		{
			visible = _visible;
			
			if(renderer != null )
			{
				renderer.enabled = visible;
			}
			
			if( children != null )
			{
				foreach(DDGameObject child in children)
				{
					// If no lock, then re-set visibility
					if(!child.LockVisibility)
					{
						child.Visible = visible;
					}
				}
			}
			return true;
		}
		return false;
	}	

    private float CalcThickness()
    {
        float retVal = 0f;

        if( children != null)
        {
            foreach (DDGameObject child in children)
            {
                float childThickness = child.Thickness;
                // A child placed at negative z adds that distance to its own thickness; the result
                // is the deepest child, not a sum.
                if (child.transform.localPosition.z < 0f)
                    childThickness -= child.transform.localPosition.z;
                if (childThickness > retVal)
                    retVal = childThickness;
            }
        }
        return retVal;
    }


	/// <summary>
	/// Executes the function "action" for each child of this object, in a recursive manner.
	/// </summary>
	/// <param name="action">Function to call for each child.</param>
	public void ForEachChild(System.Action<DDGameObject> action)
	{
		if (children != null)
		{
			foreach(DDGameObject child in children)
			{
				if(child != null)
				{
					// Children are processed depth-first, with descendants handled before the
					// child itself.
					child.ForEachChild(action);

					action(child);
				}
			}
		}
	}

	#endregion


	#region Destroy

	/// <summary>
	/// Destroy this instance and any child instances, recursively.
	/// The process ensures that the parent / child relationship is maintained.
	/// </summary>
	public virtual void Destroy()
	{
		if(children != null)
		{
			foreach(DDGameObject child in children)
			{
				if(child != null)
				{
					// The child is detached before it is destroyed, so its Destroy does not call
					// back into RemoveChild while this list is being iterated.
					child.SetParent(null);
					child.Destroy();
				}
			}
			children.Clear();
			children = null;
		}

		if(parent != null)
		{
			// Removes itself from the parent's list so the parent holds no reference to a
			// destroyed object.
			parent.RemoveChild(this);
		}

		if(material != null)
		{
			Object.Destroy(material);
			material = null;
		}
                        
		Object.Destroy(gameObject);
	}

	#endregion

	#endregion
}
