/*
 * Wraps a Unity TextMesh so its text is wrapped to a width and coloured from inline !#...#!
 * markers, with the work done lazily. The setters for Text, Width, DefaultColor and Alignment
 * store the value and set textNeedsWrapping. WrapText then builds rich text with <color> tags and
 * writes it to the mesh, either in LateUpdate or straight away when Width or Height is read.
 * CreateNew clones a prefab and wires up the mesh and renderer. AlignWithRect places the text by
 * its top-left corner.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class TextMeshBase : DDGameObject
{
	protected string text;
	protected TextMesh mesh;
	protected Renderer meshRenderer;
	protected bool textNeedsWrapping;
	private static GameObject textMeshBaseReferenceObject;
	protected float magicScale = 1.0f / 3.0f;
	protected Color defaultColor = Color.white;
	
	protected TextMeshBase(){}

	public string Text
	{
		get{return text;}
		set{
			if(text != value)
			{
				text = value;
				textNeedsWrapping = true;
			}
		}
	}
	
	public TextMesh TextMesh
	{
		get{return mesh;}
	}
	
	/// <summary>
	/// Reading runs any pending wrap first, so the size is current. The value is the renderer's
	/// world-space bounds, so it includes the 1/3 scale set in CreateNew. Setting only passes the
	/// value to the base and does not re-wrap.
	/// </summary>
	public override float Height
	{
		get{
			if(textNeedsWrapping)
			{
				WrapText();
			}
			return this.meshRenderer.bounds.size.y;
		}
		set{
			base.Height = value;
		}
	}
	
	/// <summary>
	/// The setter stores the wrap width in base.Width, while the getter returns the width the text
	/// actually renders at, so the two usually differ.
	/// </summary>
	public override float Width
	{
		get{
			if(textNeedsWrapping)
			{
				WrapText();
			}
			return this.meshRenderer.bounds.size.x;
		}
		set{
			if(base.Width != value)
			{
				base.Width = value;
				textNeedsWrapping = true;
			}
		}
	}
	
	public Font Font
	{
		// Until CreateNew assigns mesh, reads fall back to a font from TextManager. The setter
		// needs mesh and meshRenderer to exist.
		get{
			if(mesh != null)
			{
				return mesh.font;
			}
			else{
				return TextManager.getTextManager().GetFont("fonts/Arial 20");
			}
		}
		set{
			mesh.font = value;
			meshRenderer.material = mesh.font.material;
		}
	}
	
	public Color DefaultColor
	{
		get{
			return this.defaultColor;
		}
		set{
			if(defaultColor != value)
			{
				defaultColor = value;
				textNeedsWrapping = true;
			}
		}
	}
	
	public TextAlignment Alignment{
		get{return mesh.alignment;}
		set{
			if(mesh.alignment != value)
			{
				mesh.alignment = value;
				textNeedsWrapping = true;
			}
		}
	}
	
	public static TextMeshBase CreateNew()
    {
		return (CreateNew("fonts/Arial 24"));
    }
	
	public static TextMeshBase CreateNew(string _fontPath)
    {
		return (CreateNew(TextManager.getTextManager().GetFont(_fontPath)));
    }
	
	public static TextMeshBase CreateNew(string _fontPath, Color _colour)
    {
		TextMeshBase textMesh = CreateNew(TextManager.getTextManager().GetFont(_fontPath));
		textMesh.DefaultColor = _colour;
		return textMesh;
    }
	
    public static TextMeshBase CreateNew(Font _font)
    {
		// The prefab is loaded once and cached in a static. It must carry both a TextMeshBase and
		// a TextMesh component, or the casts below give null.
		if(textMeshBaseReferenceObject == null)
		{
			textMeshBaseReferenceObject = (GameObject)Resources.Load("prefabs/TextMeshPrefab");	
		}
		
		TextMeshBase textMesh;
		GameObject textObject = (GameObject)GameObject.Instantiate(textMeshBaseReferenceObject, new Vector3(-100,-100,0), new Quaternion());
		textMesh = (TextMeshBase)textObject.GetComponent(typeof(TextMeshBase));
		
		//At default assume at least 15 units for wrapping width
		textMesh.Width = 15;
		
		TextMesh _mesh = (TextMesh)textMesh.GetComponent(typeof(TextMesh));
		_mesh.font = _font;
		// This changes the font's shared texture, so every text drawn with this font gets point
		// filtering.
		_mesh.font.material.mainTexture.filterMode = FilterMode.Point;
		
		textMesh.mesh = _mesh;
		textMesh.meshRenderer = _mesh.renderer;
		textMesh.renderer.material = _mesh.font.material;
		
		//Scale
		textMesh.transform.localScale = new Vector3(textMesh.magicScale, textMesh.magicScale, 1.0f);
		
		textMesh.name = "TextMeshBase";

		textMesh.textNeedsWrapping = true;

		return textMesh;
    }
	
	public void LateUpdate()
	{
		if(textNeedsWrapping)
		{
			WrapText();
		}
	}
	
	/// <summary>
	/// Each wrapped line is copied in. The first line opens a &lt;color&gt; tag with DefaultColor.
	/// Each !#c#! marker closes the current tag and opens one for the colour parsed from c, and a
	/// parsed white is replaced by DefaultColor. Every !# needs a #! after it on the same wrapped
	/// line. Example: 'Hi !#c#!there', with a red default and c parsing to green, gives
	/// &lt;color="#ff0000"&gt;Hi &lt;/color&gt;&lt;color="#00ff00"&gt;there&lt;/color&gt;. An empty
	/// list writes an empty string.
	/// </summary>
	public void WrapText()
	{		
		textNeedsWrapping = false;
		
		//No text? No wrapping or colouring needed!
		if(text == null)
		{
			return;
		}
		
		TextManager textManager = TextManager.getTextManager();
		
		List<string> wrappedStrings = textManager.GetWrappedStrings(text, base.Width , this.Font);
		StringBuilder result = new StringBuilder();
		
		int temp = 0;
		for(int i = 0; i < wrappedStrings.Count; i++)
		{
			if(i == 0)
			{
				result.Append("<color=\"#");
				result.Append(ColorToHex(DefaultColor));
				result.Append("\">");
			}
			while(wrappedStrings[i].Contains("!#"))
			{
				temp = wrappedStrings[i].IndexOf("!#");
				Color newColor = textManager.ParseColor(wrappedStrings[i].Substring(temp+2,wrappedStrings[i].IndexOf("#!") - 2 - temp));
				if(newColor == Color.white)
				{
					newColor = DefaultColor;
				}
				result.Append(wrappedStrings[i].Substring(0,temp));
				result.Append("</color><color=\"#");
				result.Append(ColorToHex(newColor));
				result.Append("\">");
				wrappedStrings[i] = wrappedStrings[i].Remove(0, wrappedStrings[i].IndexOf("#!") + 2);
			}
			result.Append(wrappedStrings[i]);
			if(i < wrappedStrings.Count -1)
			{
				result.AppendLine();
			}
		}

		if(result.Length > 0)
		{
			result.Append("</color>");
		}
		this.mesh.text = result.ToString();
	}
	
	/// <summary>
	/// The Color is converted to Color32 bytes. Alpha is dropped and the result is lowercase
	/// RRGGBB, e.g. (1, 0, 0) gives ff0000.
	/// </summary>
	private string ColorToHex(Color32 color)
	{
		StringBuilder hex = new StringBuilder(color.r.ToString("X2"));
		hex.Append(color.g.ToString("X2"));
		hex.Append(color.b.ToString("X2"));
		return hex.ToString().ToLower();
	}
	
	/// <summary>
	/// Removes each span from !# through the first #! in the string, e.g. '!#1,0,0,1#!Hi' becomes
	/// 'Hi'. Every !# needs a #! after it, because IndexOf finds the first #! anywhere in the
	/// string.
	/// </summary>
	public static string StripColorCodes(string _startString)
	{
		string newString = new string(_startString.ToCharArray());
		
		int temp = 0;
		int temp2 = 0;
		while(newString.Contains("!#"))
		{
			temp = newString.IndexOf("!#");
			temp2 = newString.IndexOf("#!");
			newString = newString.Remove(temp, (temp2+2) - temp);
		}
		
		return newString;
	}
	
	public override void Destroy()
	{	
		Object.Destroy(mesh);
		base.Destroy();
	}

	public void NormalisePosition()
	{
		// 1/30 unit is one pixel, 30 pixels per unit. Rounding snaps
		// to the nearest pixel; for example 0.51 becomes 15/30 = 0.5.
		float unitsPerPixel = 1.0f/30.0f;

		float proposedXPos = Mathf.Round(transform.position.x/unitsPerPixel);
		proposedXPos *= unitsPerPixel;

		float proposedYPos = Mathf.Round(transform.position.y/unitsPerPixel);
		proposedYPos *= unitsPerPixel;

		transform.position = new Vector3(proposedXPos, proposedYPos, transform.position.z);
	}

	/// <summary>
	/// Places the text by its top-left corner. Top puts the top edge at yMax, and Bottom sets y to
	/// yMin + Height so the bottom edge sits on yMin; Left and Right work the same way on x.
	/// Example: rect y 0..10 with text height 2 gives y = 2 for Bottom. Any other enum value leaves
	/// that axis where it was, and local z is always replaced by _localZ. Reading Height or Width
	/// here may run WrapText first.
	/// </summary>
	public void AlignWithRect(Rect _rect, HorizontalAlignment _hAlign, VerticalAlignment _vAlign, float _localZ = 0.0f)
	{
		float xPos = LocalPosition.x;
		float yPos = LocalPosition.y;

		switch(_vAlign)
		{
			case VerticalAlignment.Top:
				yPos = _rect.yMax;
				break;
			case VerticalAlignment.Center:
				yPos = _rect.yMax - _rect.height*0.5f + HalfHeight;
				break;
			case VerticalAlignment.Bottom:
				yPos = _rect.yMin + Height;
				break;
		}

		switch(_hAlign)
		{
			case HorizontalAlignment.Left:
				xPos = _rect.xMin;
				break;
			case HorizontalAlignment.Center:
				xPos = _rect.xMin + _rect.width*0.5f - HalfWidth;
				break;
			case HorizontalAlignment.Right:
				xPos = _rect.xMax - Width;
				break;
		}

		transform.localPosition = new Vector3(xPos, yPos, _localZ);
	}
}
