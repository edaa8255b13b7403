/*
 * Builds a bordered, toggleable UI column-sort button with a centred icon. CreateNew makes the
 * GameObject and chooses a large or small frame sheet from the requested size. It adds normal,
 * hover, clicked and disabled frames as hidden children, plus an extra toggled frame that stays
 * visible. Input is wired through a ButtonAttach and BoxCollider on the hover sprite. ToggledOn
 * later rebuilds normalSprite from the sprite numbers and edge sizes stored by CreateNew, so those
 * fields must be set before it is used.
 */
using UnityEngine;

public class ColumnSortButton : ButtonBase
{
	protected SpriteBase iconSprite;
	protected int normalSpriteNumber;
	protected int toggledSpriteNumber;
	protected bool isToggled;
	/// <summary>
	/// Border sizes handed to CreateBorderedSprite: 16 and 11 for the small sheet, 32 and 22 for
	/// the large one. They are kept so ToggledOn can rebuild the frame with the same border.
	/// </summary>
	private int myEdgeX;
	private int myEdgeY;
	
	public bool ToggledOn 
	{
		get { return isToggled; }
		set 
		{
			// Rebuilds only when the state actually changes, and setting the current value just
			// stores it again. The old normal sprite is destroyed and replaced at the button's
			// width and height, placed at the local origin, and made the current sprite.
			if(isToggled != value)
			{
				normalSprite.Destroy();
				normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
				   (value)? toggledSpriteNumber : normalSpriteNumber, width, height, myEdgeX, myEdgeY, false);
				AddChild(normalSprite);
				normalSprite.transform.localPosition = new Vector3(0, 0, 0);
				currentSprite = normalSprite;
			}
			isToggled = value;
		}
	}
	
	public static ColumnSortButton CreateNew (float _width, float _height, int _spriteNumber, float _spriteWidth, float _spriteHeight)
	{
		GameObject buttonObject = new GameObject("Column Sort Button");
		ColumnSortButton colSortButton = buttonObject.AddComponent<ColumnSortButton>();
		colSortButton.normalTexture = "textures/UI/buttons/buttonFrame";
		colSortButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		colSortButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		colSortButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		
		// pick the frame sheet for the sort button depending on the size passed in
		colSortButton.width = _width;
		colSortButton.height = _height;
		SpriteSheets buttonSheet = SpriteSheets.PaperButtonSmallSheet;
		colSortButton.myEdgeX = 16;
		colSortButton.myEdgeY = 11;
		// Both limits must be met to get the large sheet. For example, 8 by 2.5 uses it with edges
		// 32 and 22, while 8 by 2.0 keeps the small sheet.
		if(_width >= 7.9333334f && _height >= 2.2f)
		{
			buttonSheet = SpriteSheets.PaperButtonSheet;
			colSortButton.myEdgeX = 32;
			colSortButton.myEdgeY = 22;
		}
		
		// set the normal sprite
		colSortButton.normalSpriteNumber = (int)buttonSheet | (int)SpriteOffsets.ButtonNormalOffset;
		// The toggled state reuses the clicked offset, not ButtonToggledOffset.
		colSortButton.toggledSpriteNumber = (int)buttonSheet | (int)SpriteOffsets.ButtonClickedOffset;
		colSortButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			(int)buttonSheet | (int)SpriteOffsets.ButtonNormalOffset, _width, _height, colSortButton.myEdgeX, colSortButton.myEdgeY, false);
		colSortButton.AddChild(colSortButton.normalSprite);
		colSortButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0);
		colSortButton.normalSprite.Visible = false;
		// set the hover sprite
		colSortButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			(int)buttonSheet | (int)SpriteOffsets.ButtonHoverOffset, _width, _height, colSortButton.myEdgeX, colSortButton.myEdgeY, false);
		colSortButton.AddChild(colSortButton.mouseOverSprite);
		colSortButton.mouseOverSprite.transform.localPosition = new Vector3(-0.1f, 0.1f, 0.2f);
		colSortButton.mouseOverSprite.Visible = false;
		// set the clicked sprite
		colSortButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			(int)buttonSheet | (int)SpriteOffsets.ButtonClickedOffset, _width, _height, colSortButton.myEdgeX, colSortButton.myEdgeY, false);
		colSortButton.AddChild(colSortButton.clickedSprite);
		colSortButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		colSortButton.clickedSprite.Visible = false;
		// set the disabled sprite
		colSortButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			(int)buttonSheet | (int)SpriteOffsets.ButtonDisabledOffset, _width, _height, colSortButton.myEdgeX, colSortButton.myEdgeY, false);
		colSortButton.AddChild(colSortButton.disabledSprite);
		colSortButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		colSortButton.disabledSprite.Visible = false;
		
		// set the toggled sprite
		SpriteBase toggledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			(int)buttonSheet | (int)SpriteOffsets.ButtonToggledOffset, _width, _height, colSortButton.myEdgeX, colSortButton.myEdgeY, false);
		colSortButton.AddChild(toggledSprite);
		// This frame is held only in a local variable, so ToggledOn never replaces or hides it.
		toggledSprite.transform.localPosition = new Vector3(0.1f, -0.1f, 0.2f);
		toggledSprite.Visible = true;

		colSortButton.currentSprite = colSortButton.normalSprite;
		
		// set the button icon sprite
		colSortButton.iconSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNumber, _spriteWidth, _spriteHeight);
		colSortButton.AddChild(colSortButton.iconSprite);
		// Centres the icon inside the button: a button half-width of 4 and an icon half-width of 1
		// give x = 3. The z of -0.1 differs from the frames' 0 and 0.2.
		colSortButton.iconSprite.LocalPosition = new Vector3(colSortButton.HalfWidth - colSortButton.iconSprite.HalfWidth, 
			colSortButton.HalfHeight - colSortButton.iconSprite.HalfHeight, -0.1f);
		
		// attach the button component
		ButtonAttach buttonHandler = (ButtonAttach)colSortButton.mouseOverSprite.gameObject.AddComponent(typeof(ButtonAttach));
		colSortButton.mouseOverSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonHandler.Button = colSortButton;
		// Enabled only after every child sprite and the handler exist.
		colSortButton.ButtonEnabled = true;
		
		return colSortButton;
	}
}
