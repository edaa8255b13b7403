/*
 * Draws a panel background stretched to a given size with a centred header label near its top
 * edge. CreateNew sets Width and Height before Setup, because the stretched sprite and the header
 * position are computed from them.
 */
using UnityEngine;

public class SectionBorder : DDGameObject
{
	private SpriteBase background;
	private TextMeshBase headerText;
	
	public static SectionBorder CreateNew(float _width, float _height, string _headerText)
	{
		SectionBorder section = new GameObject("Section Border").AddComponent<SectionBorder>();
		section.Width = _width;
		section.Height = _height;
		section.Setup();
		// Text is set after Setup because headerText is created there.
		section.headerText.Text = _headerText;
		return section;
	}
	
	private void Setup() 
	{
		background = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite( "textures/UI/panels/BPanelSheet01", new Vector4( 202, 1, 230, 54 ), width, height, 12, 12, 26, 26 );
		background.LocalPosition = Vector3.zero;
		AddChild(background);
		
		headerText = TextMeshBase.CreateNew("fonts/DDcalli_18", Color.white);
		headerText.Alignment = TextAlignment.Center;
		AddChild(headerText);
		// The header sits 0.22 below the top edge, at a slightly negative z to keep it apart from
		// the background.
		headerText.LocalPosition = new Vector3( 0.25f, Height - 0.22f, -0.01f );
	}
}
