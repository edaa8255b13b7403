/*
 * Render-to-texture text with a one-pixel outline. Each Text set stacks eight copies of the
 * colour-stripped text in outlineColor around the temporary mesh, one pixel off in each direction,
 * before the texture is rendered. The rest of the setter follows the base sequence of measure,
 * rebuild, render, destroy and scroll.
 */
using UnityEngine;

public class TextMeshBaseRTT_Outline : TextMeshBaseRTT {

	protected Color outlineColor = Color.black;
	/// <summary>
	/// A change takes effect only at the next Text set, when the copies are rebuilt.
	/// </summary>
	public Color OutlineColor{get{return outlineColor;}set{outlineColor = value;}}
	
	public TextMeshBaseRTT_Outline(){}
	
	/// <summary>
	/// This hides the base Text instead of overriding it, so only calls through a
	/// TextMeshBaseRTT_Outline reference reach this setter.
	/// </summary>
	public string Text
	{
		get{return text;}
		set{
			text = value;
			
			if(stapleParent == null)
				CreateStapleParent();
			
			((TextMeshBase)stapleParent).Text = value;
			((TextMeshBase)stapleParent).NormalisePosition();
			
			float unitsPerPixel = 1.0f/30.0f;
			string finalString = TextMeshBase.StripColorCodes(value);
			float[] offsetAmounts = new float[]{-unitsPerPixel, 0, unitsPerPixel};
			// The outer loop gives x and the inner loop y. Skipping (1,1) leaves the eight
			// neighbours, each 1/30 unit away and placed at z -0.2 from the original.
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					if(i != 1 || j != 1)
					{
						TextMeshBase newMesh = TextMeshBase.CreateNew(font);
						newMesh.Text = "!#" + outlineColor.r + "," + outlineColor.g + "," + outlineColor.b + "," + outlineColor.a + "#!" + finalString;
						stapleParent.AddChild(newMesh);
						newMesh.transform.position = stapleParent.transform.position + new Vector3(offsetAmounts[i], offsetAmounts[j], -0.2f);
					}
				}
			}
			
			this.height = stapleParent.Height;
			SetupRenderObjects(-1);
			Render(RenderManager.GetRenderCamera());
			stapleParent.Visible = false;
			stapleColor = ((TextMeshBase)stapleParent).DefaultColor;
			stapleParent.Destroy();
			
			RenderManager.RemoveFromRenderList(this);
			
			SetTextScroll(0);
		}
	}
	
	public static TextMeshBaseRTT_Outline CreateNew(Color _outlineColor)
    {
		return (CreateNew( "fonts/Arial 24", _outlineColor));
    }
	
	public static TextMeshBaseRTT_Outline CreateNew(string _fontPath, Color _outlineColor)
    {
		return (CreateNew((Font)Resources.Load(_fontPath), _outlineColor));
    }
	
    public static TextMeshBaseRTT_Outline CreateNew(Font _font, Color _outlineColor)
    {
		//Create the object that will hold the text
		GameObject textMeshObj = new GameObject();
		//Create the fast text renderer component
		TextMeshBaseRTT_Outline textMesh = (TextMeshBaseRTT_Outline)textMeshObj.AddComponent(typeof(TextMeshBaseRTT_Outline));
		//Create the text
		textMesh.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)textMesh.stapleParent).Text = "none";
		textMesh.font = _font;
		textMesh.Width = 800;
		textMesh.Height = 600;
		textMesh.outlineColor = _outlineColor;
		
		textMesh.name = "TextMeshBaseRTT_Outline";
		
		textMesh.SetupRenderObjects(-1);
		
		return textMesh;
	}
}
