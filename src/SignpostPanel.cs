/*
 * Shows a signpost with a portrait, a fixed blurb and a read button, reusing one static instance.
 * The portrait is up to four 1-unit custom tiles from the current grid's tileset, laid out as a
 * 2x2 block. PopulatePanel builds it once, and RefreshPanel destroys and rebuilds it so it matches
 * the tileset in use and the bound sign. The read button sends UIShowSignSpeechBubbleEvent with
 * the panel itself, so the event can reach the sign that CreateNew stored. Destroy only moves the
 * panel off-screen.
 */
using UnityEngine;

public class SignpostPanel : InfoPanelBase
{
	public TextMeshBase signText;

	public TextMeshBase itemName;

	public DDGameObject itemPortrait;

	public PaperTextButton readButton;

	public SignpostInteraction sign;

	public InfoPanelBase attachedPanel;

	/// <summary>
	/// The shared instance returned by both CreateNew overloads.
	/// </summary>
	private static SignpostPanel myPanel;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static SignpostPanel CreateNew()
	{
		if (SignpostPanel.myPanel == null)
		{
			GameObject go = new GameObject();
			SignpostPanel signpostPanel = (SignpostPanel)go.AddComponent(typeof(SignpostPanel));
			// PopulatePanel reads GameManager.gridManager.CurrentGrid, so a grid must be loaded
			// before the first CreateNew call.
			signpostPanel.PopulatePanel();
			SignpostPanel.myPanel = signpostPanel;
		}
		SignpostPanel.myPanel.transform.position = new Vector3(-100f, -100f, 0f);
		return SignpostPanel.myPanel;
	}

	public static SignpostPanel CreateNew(SignpostInteraction _sign)
	{
		if (SignpostPanel.myPanel == null)
		{
			GameObject go = new GameObject();
			SignpostPanel signpostPanel = (SignpostPanel)go.AddComponent(typeof(SignpostPanel));
			signpostPanel.PopulatePanel();
			SignpostPanel.myPanel = signpostPanel;
		}
		// The sign is stored before RefreshPanel, because when the tileset lacks the bottom-left
		// tile, RefreshPanel clones sign.Graphic for the portrait.
		SignpostPanel.myPanel.sign = _sign;
		SignpostPanel.myPanel.RefreshPanel();
		return SignpostPanel.myPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29706, 6.9333334f, 9.6f);
		this.SetBackground(background);
		this.spriteNumber = 10;
		// The portrait tiles are added only when the bottom-left tile exists; otherwise the holder
		// stays empty. The other three quarters are each optional.
		SpriteBase customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBL);
		if (customTile != null)
		{
			this.itemPortrait = DDGameObject.CreateNew(2f, 2f);
			this.itemPortrait.AddChild(customTile);
			// The z of -0.0001 draws each tile just in front of the holder. The other quarters sit
			// at x 1 (right), y 1 (top) or both.
			customTile.transform.localPosition = new Vector3(0f, 0f, -0.0001f);
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 0f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTL);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(0f, 1f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
			}
		}
		else
		{
			this.itemPortrait = DDGameObject.CreateNew(2f, 2f);
		}
		base.AddChild(this.itemPortrait);
		// The same local position is used in RefreshPanel, so the rebuilt portrait takes the old
		// one's place exactly.
		Vector3 portraitPosition = new Vector3(2.5666666f, 6.266667f, -0.5f);
		this.itemPortrait.transform.localPosition = portraitPosition;
		this.signText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		base.AddChild(this.signText);
		this.signText.Width = 5.6f;
		// The leading markup is the same prefix the shop title uses.
		this.signText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("Signpost_Blurb");
		this.signText.transform.localPosition = new Vector3(0.8333333f, 5.4666667f, -1f);
		this.readButton = PaperTextButton.CreateNew(3f, 1.1f, TextManager.getTextManager().GetText("Signpost_Read"), 0);
		// The event receives the panel itself rather than the sign, so a handler reads whatever
		// sign is bound when the button is pressed.
		this.readButton.AddEvent(InputEventType.MouseRelease, typeof(UIShowSignSpeechBubbleEvent), new object[]
		{
			this
		});
		base.AddChild(this.readButton);
		this.readButton.transform.localPosition = new Vector3(3.1666667f, 1.5f, -1f);
		this.tabImageNum = 3082;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// Interacting presses the read button only while it is enabled, as a mouse release would.
		if (this.readButton.ButtonEnabled)
		{
			this.readButton.FireEvent(InputEventType.MouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// The old portrait is destroyed first so only one portrait is a child. The rebuild follows
		// the same tile layout as PopulatePanel, except that a missing bottom-left tile now falls
		// back to a 2x2 clone of sign.Graphic rather than an empty holder.
		this.itemPortrait.Destroy();
		SpriteBase customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBL);
		if (customTile != null)
		{
			this.itemPortrait = DDGameObject.CreateNew(2f, 2f);
			this.itemPortrait.AddChild(customTile);
			customTile.transform.localPosition = new Vector3(0f, 0f, -0.0001f);
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 0f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTL);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(0f, 1f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
			}
		}
		else
		{
			this.itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(this.sign.Graphic, 2f, 2f);
		}
		base.AddChild(this.itemPortrait);
		Vector3 portraitPosition = new Vector3(2.5666666f, 6.266667f, -0.5f);
		this.itemPortrait.transform.localPosition = portraitPosition;
	}

	public override void Destroy()
	{
		// Unlike ShopInfoPanel.Destroy, RemoveOn is not reset here.
		base.transform.position = new Vector3(-100f, -100f, 0f);
	}
}
