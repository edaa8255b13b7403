/*
 * Render-to-texture text whose Text setter first surrounds the text with eight copies in
 * outlineColor, each one pixel off in a different direction, so the rendered texture shows an
 * outline. The copies are made from the text with its colour codes stripped. They are added as
 * children of the temporary mesh and rendered along with it. The rest of the setter follows the
 * base order: measure, rebuild, render, destroy, scroll.
 */
using UnityEngine;

public class TextMeshBaseRTT_DropShadow : TextMeshBaseRTT {

	protected Color outlineColor = Color.black;
	
	public TextMeshBaseRTT_DropShadow(){}
	
	/// <summary>
	/// This hides rather than overrides the base Text, so a caller holding a TextMeshBaseRTT
	/// reference runs the base setter and gets no outline.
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
			// i picks the x offset and j the y offset from -1, 0 or +1 pixel. The centre pair is
			// skipped, leaving 8 copies, each placed at z -0.2 relative to the original.
			float[] offsetAmounts = new float[]{-unitsPerPixel, 0, unitsPerPixel};
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					if(i != 1 || j != 1)
					{
						TextMeshBase newMesh = TextMeshBase.CreateNew(font);
						// The leading !#r,g,b,a# marker makes WrapText colour the copy from the
						// parsed outline colour.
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
	
	public static TextMeshBaseRTT_DropShadow CreateNew(Color _outlineColor)
    {
		return (CreateNew("fonts/Arial 24", _outlineColor));
    }
	
	public static TextMeshBaseRTT_DropShadow CreateNew(string _fontPath, Color _outlineColor)
    {
		return (CreateNew((Font)Resources.Load(_fontPath), _outlineColor));
    }
	
    public static TextMeshBaseRTT_DropShadow CreateNew(Font _font, Color _outlineColor)
    {
		//Create the object that will hold the text
		GameObject textMeshObj = new GameObject();
		//Create the fast text renderer component
		TextMeshBaseRTT_DropShadow textMesh = (TextMeshBaseRTT_DropShadow)textMeshObj.AddComponent(typeof(TextMeshBaseRTT_DropShadow));
		//Create the text
		textMesh.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)textMesh.stapleParent).Text = "none";
		textMesh.font = _font;
		textMesh.Width = 800;
		textMesh.Height = 600;
		// The outline colour is fixed at creation, while the copies are rebuilt on each Text set.
		textMesh.outlineColor = _outlineColor;
		
		textMesh.name = "TextMeshBaseRTT_DropShadow";
		
		textMesh.SetupRenderObjects(-1);
		
		return textMesh;
	}
}
