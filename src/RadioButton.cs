/*
 * A single selectable option owned by a RadioGroup, shown as an icon sprite and a text label with
 * a box collider for input. It holds its index within the group, and it counts as selected when
 * the group's SelectedOption equals that index. On mouse release it asks the group to change the
 * selection. The group then posts the event and swaps the icon looks of the old and new buttons.
 * Hover and press handlers switch between four icon frames and recolour the label.
 */
using UnityEngine;

public class RadioButton : ButtonBase
{
	private TextMeshBase nameText;
	private SpriteBase iconSprite;
	
	private RadioGroup group;
	private int myId;
	
	public bool IsSelected { get { return group.SelectedOption == myId; } }
	
	public static RadioButton CreateNew( string optionName, float _width, RadioGroup _group, int _myId )
	{
		RadioButton rButton = new GameObject("RadioButton").AddComponent<RadioButton>();
		rButton.group = _group;
		rButton.Width = _width;
		rButton.Height = 0.8f;
		rButton.myId = _myId;
		rButton.Setup();
		rButton.nameText.Text = optionName;
		return rButton;
	}
	
	private void Setup()
	{
		nameText = TextMeshBase.CreateNew( "fonts/DDcalli_18", TextManager.DefaultTextColour);
		AddChild(nameText);
		nameText.LocalPosition = new Vector3( 1, 0.15f );
		
		BoxCollider bCollider = (BoxCollider)gameObject.AddComponent( typeof( BoxCollider ) );
		bCollider.size = new Vector3( Width, Height );
		bCollider.center = new Vector3( HalfWidth - 0.2f, -0.3f );
		
		iconSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 722, 319, 30, 30 );
		AddChild(iconSprite);
		iconSprite.LocalPosition = new Vector3( 0, -0.6f );
		
		// Hands this button to a ButtonAttach component on the same GameObject.
		gameObject.AddComponent<ButtonAttach>().Button = this;
	}
	
	public void LookSelected( bool _mouseover )
	{
		// Picks the selected icon frame, using the hover variant while the pointer is over the
		// button.
		if ( _mouseover ) //Glowy Second Mousover For Selected
		{
			iconSprite.SetUVs( new Vector4( 722, 412, 752, 442 ) );
		} else {
			iconSprite.SetUVs( new Vector4( 722, 381, 752, 411 ) );
		}
	}
	public void LookDeselected( bool _mouseover )
	{
		if ( _mouseover )
		{
			iconSprite.SetUVs( new Vector4( 722, 350, 752, 380 ) );
		} else {	
			iconSprite.SetUVs( new Vector4( 722, 319, 752, 349 ) );
		}
	}
	
	/// <summary>
	/// Only MouseRelease is handled; the group updates the icons, so here only the label colour
	/// changes to the hover colour.
	/// </summary>
	public override void FireEvent (InputEventType _inputEvent)
	{
		switch (_inputEvent)
		{
		case InputEventType.MouseRelease:
			group.ChangeSelection(myId);
			nameText.DefaultColor = new Color32( 161, 90, 21, 255 );
			break;
		}
	}
	
	public override void MouseOver ()
	{
		// Selection state decides which pair of icon frames applies, so hovering never shows a
		// selected option as unselected.
		if ( IsSelected )
			LookSelected(true);
		else
			LookDeselected(true);
		nameText.DefaultColor = new Color32( 161, 90, 21, 255 );
	}
	
	public override void MouseOut ()
	{
		if ( IsSelected )
			LookSelected(false);
		else
			LookDeselected(false);
		nameText.DefaultColor = TextManager.DefaultTextColour;
	}
	
	public override void MouseDown ()
	{
		nameText.DefaultColor = Color.white;
	}
	
	public override void MouseUp ()
	{
		nameText.DefaultColor = TextManager.DefaultTextColour;
	}
	
	/// <summary>
	/// These overrides do nothing, so dragging and disabling leave the button's look unchanged.
	/// </summary>
	public override void MouseDragRelease (ButtonBase _buttonClicked)
	{
	}
	
	public override void LookDisabled ()
	{
	}
	
	public override void LookEnabled ()
	{
	}
}
