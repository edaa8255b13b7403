/*
 * Keeps one shared dungeon exit panel in a static field, created lazily by either CreateNew
 * overload; the parameterless one parks it off screen, and the other binds an exit pickup and
 * refreshes. PopulatePanel builds a 2x2 portrait from the current tileset's stair-up tiles, or a
 * fallback sprite, plus a title, a blurb chosen by input mode and a button firing
 * DungeonExitEvent. RefreshPanel rebuilds the portrait only when the tileset name has changed and
 * relabels the button after a victory. Destroy only parks the panel, so later CreateNew calls
 * reuse the same object.
 */
using UnityEngine;

/// <summary>
/// Displays the dungeon exit as an interactive object. When the player moves over the exit it should display. Selecting the exit should take the player to townrs.
/// </summary>
public class DungeonExitPanel : InfoPanelBase {
	public TextMeshBase exitText;
	public TextMeshBase itemName;
	public DDGameObject itemPortrait;
	public ButtonBase pickButton;
	
	public PickupBase exit;

	public string tilesetName = string.Empty;

	/// <summary>
	/// Shared instance returned by both CreateNew overloads.
	/// </summary>
	private static DungeonExitPanel myPanel;

	public ButtonBase MainButton{
		get{return pickButton;}
	}

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static DungeonExitPanel CreateNew() {

		// Unity's overloaded == also treats a destroyed object as null, so a destroyed panel gets
		// rebuilt here.
		if(myPanel == null){
			GameObject panelObject = new GameObject();
			DungeonExitPanel p = panelObject.AddComponent(typeof(DungeonExitPanel)) as DungeonExitPanel;
			p.name = "DungeonExitPanel";
			p.PopulatePanel();
			myPanel = p;
		}

		// Parks the panel at (-100, -100) so it is built but not visible.
		myPanel.transform.position = new Vector3(-100, -100, 0);
		return myPanel;
	}
	
	public static DungeonExitPanel CreateNew(PickupBase _exit) {


		if(myPanel == null){
			GameObject panelObject = new GameObject();
			DungeonExitPanel p = panelObject.AddComponent(typeof(DungeonExitPanel)) as DungeonExitPanel;
			p.name = "DungeonExitPanel";
			p.PopulatePanel();
			myPanel = p;
		}

		// Stored before the refresh, because RefreshPanel clones exit.Graphic when the tileset has
		// no custom stair tiles.
		myPanel.exit = _exit;

		myPanel.RefreshPanel();
		return myPanel;
	}
	
	protected override void PopulatePanel() {
		SpriteBase paperSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);
        SetBackground(paperSprite);

		spriteNumber = 1;

		// Recorded so RefreshPanel can tell when the grid has switched to another tileset.
		tilesetName = GameManager.gridManager.CurrentGrid.Tileset.TileSetName;

		SpriteBase customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBL);

		// The other three tiles are tried only when the bottom-left one exists; they fill a 2x2
		// box as BL (0,0), BR (1,0), TL (0,1), TR (1,1), and a missing one leaves its cell empty.
		if(customTile != null){
			itemPortrait = DDGameObject.CreateNew(2f, 2f);
			
			itemPortrait.AddChild(customTile);
			customTile.transform.localPosition = new Vector3(0, 0, -0.0001f);
			
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBR);
			
			if(customTile != null){
				itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1, 0, -0.0001f);
			}
			
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTL);
			if(customTile != null){
				itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(0, 1, -0.0001f);
			}
			
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTR);
			if(customTile != null){
				itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1, 1, -0.0001f);
			}
		}
		else{
			itemPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3083, 2f, 2f);
		}

        AddChild(itemPortrait);
        itemPortrait.transform.localPosition = new Vector3(2.5666666f , 5.5333333f, -0.5f);
		
		itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
		itemName.Text =  TextManager.getTextManager().GetText("DungeonExit_Name");
		AddChild(itemName);
		// Centres the title horizontally using half the panel width minus half the text width.
		itemName.transform.localPosition = new Vector3(Width / 2f - itemName.Width / 2f, 8.666667f, -0.2f);
		
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;

		// MouseMode chooses between the desktop and mobile blurb; both get the same prefix.
		if(Controls.MouseMode){
			exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonExit_Blurb");
		}
		else{
			exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonExit_Blurb_mobile");
		}

		exitText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f,-1f);
		
		pickButton = PaperTextButton.CreateNew(3f, 1.1f, TextManager.getTextManager().GetText("DungeonExit_Button"), 1);
		pickButton.AddEvent(InputEventType.MouseRelease, typeof(DungeonExitEvent));
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(3.1666667f, 1.0f, -1f);
	}
	
	public override void PlayerInteract() {
		base.PlayerInteract();
		if(pickButton.ButtonEnabled)
			pickButton.FireEvent(InputEventType.MouseRelease);
	}
	
	
	public override void RefreshPanel() {
		base.RefreshPanel();

		// Right after PopulatePanel the names match, so the portrait is rebuilt only when the
		// current grid's tileset differs from the one last recorded.
		if(tilesetName != GameManager.gridManager.CurrentGrid.Tileset.TileSetName){
			tilesetName = GameManager.gridManager.CurrentGrid.Tileset.TileSetName;

			// The old portrait is destroyed before its replacement is created and attached.
			itemPortrait.Destroy();

			SpriteBase customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBL);

			if(customTile != null){
				itemPortrait = DDGameObject.CreateNew(2f, 2f);

				itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(0, 0, -0.0001f);

				customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBR);
				
				if(customTile != null){
					itemPortrait.AddChild(customTile);
					customTile.transform.localPosition = new Vector3(1, 0, -0.0001f);
				}
				
				customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTL);
				if(customTile != null){
					itemPortrait.AddChild(customTile);
					customTile.transform.localPosition = new Vector3(0, 1, -0.0001f);
				}
				
				customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTR);
				if(customTile != null){
					itemPortrait.AddChild(customTile);
					customTile.transform.localPosition = new Vector3(1, 1, -0.0001f);
				}
			}
			else{
				// Unlike PopulatePanel's fixed fallback sprite, this one clones the exit's
				// graphic, so exit must already be set when this branch runs.
				itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(exit.Graphic, 2f, 2f);
			}

			AddChild(itemPortrait);
			itemPortrait.transform.localPosition = new Vector3(2.5666666f , 5.5333333f, -0.5f);
		}
		
		// On a victory the button switches to the win label; nothing in this method sets it back.
		ScoreHandler score = (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler));
		if(score.scoreData.victory)
			((PaperTextButton)pickButton).Text = TextManager.getTextManager().GetText("DungeonExit_Button_Win");
		
	}
	
	/// <summary>
	/// Parks the panel instead of destroying it, which keeps myPanel valid for reuse.
	/// </summary>
	public override void Destroy() {
		base.transform.localPosition = new Vector3(-100, -100);
	}
}
