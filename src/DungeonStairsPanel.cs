/*
 * Shows one reusable info panel for dungeon stairs, with a 2x2 tile portrait, a title, a blurb and
 * a button. Both CreateNew overloads build the panel once and keep it in the static myPanel; later
 * calls reuse it, and Destroy only moves it off-screen to (-100, -100). PopulatePanel draws a
 * downward-stairs portrait and caches the tileset name and stair direction it used. RefreshPanel
 * compares those caches with the current grid tileset and the stairs' graphic and rebuilds the
 * portrait only when either differs, then rebinds the button to the current stairs.
 */
using UnityEngine;

public class DungeonStairsPanel : InfoPanelBase
{
  protected override void SetupDDGameObject()
  {
    base.SetupDDGameObject();
    // Assigned after the base setup, so this removal trigger is the one that stays whatever the
    // base sets.
    RemoveOn = RemoveOnEnum.MoveEvent;
  }

  /// <summary>
  /// Unlike the other overload this never calls RefreshPanel, so the stairs field keeps whatever an
  /// earlier call set.
  /// </summary>
  public static DungeonStairsPanel CreateNew()
  {
    if (myPanel == null)
    {
      GameObject tempGameObject = new GameObject();
      DungeonStairsPanel tempPanel = (DungeonStairsPanel) tempGameObject.AddComponent(typeof (DungeonStairsPanel));
      tempPanel.name = "DungeonStairsPanel";
      myPanel = tempPanel;
      tempPanel.PopulatePanel();
    }
    myPanel.transform.position = new Vector3(-100f, -100f, 0.0f);
    return myPanel;
  }

  public static DungeonStairsPanel CreateNew(DungeonStairsInteraction _stairs)
  {
    if (myPanel == null)
    {
      GameObject tempGameObject = new GameObject();
      DungeonStairsPanel tempPanel = (DungeonStairsPanel) tempGameObject.AddComponent(typeof (DungeonStairsPanel));
      tempPanel.name = "DungeonStairsPanel";
      myPanel = tempPanel;
      // stairs is assigned before PopulatePanel, so a first build through this overload can clone
      // the stairs graphic.
      tempPanel.stairs = _stairs;
      tempPanel.PopulatePanel();
    }
    // Runs for a new or a reused panel alike; RefreshPanel rebuilds the portrait only if the
    // tileset or the stair direction changed, but it always rebinds the button.
    myPanel.stairs = _stairs;
    myPanel.RefreshPanel();
    return myPanel;
  }

  protected override void PopulatePanel()
  {
    SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29701, 6.9333334f, 9.6f);
    SetBackground(background);
    spriteNumber = 5;
    var stairDownBackLeft = CustomTileGraphic.StairsDownBL;
    var stairDownBackRight = CustomTileGraphic.StairsDownBR;
    var stairDownFrontLeft = CustomTileGraphic.StairsDownTL;
    var stairDownFrontRight = CustomTileGraphic.StairsDownTR;
    // These caches record what the portrait shows; RefreshPanel compares them with the live
    // tileset name and stairs.stairGraphic to decide whether to rebuild.
    stairDirection = CustomTileGraphic.StairsDown;
    tilesetName = GameManager.gridManager.CurrentGrid.Tileset.TileSetName;
    SpriteBase newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownBackLeft);
    // The back-left tile decides the path: if it exists, up to four tiles fill a 2x2 holder at
    // unit offsets (x 0 or 1, y 0 or 1), all at z -0.0001. A missing later tile just leaves its
    // cell empty.
    if (newSprite != (SpriteBase)null)
    {
        itemPortrait = DDGameObject.CreateNew(2f, 2f);
        itemPortrait.AddChild(newSprite);
        newSprite.transform.localPosition = new Vector3(0.0f, 0.0f, -0.0001f);
        newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownBackRight);
        if (newSprite != null)
        {
            itemPortrait.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3(1f, 0.0f, -0.0001f);
        }
        newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownFrontLeft);
        if (newSprite != null)
        {
            itemPortrait.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3(0.0f, 1f, -0.0001f);
        }
        newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownFrontRight);
        if (newSprite != null)
        {
            itemPortrait.AddChild(newSprite);
            newSprite.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
        }
    }
    else
    {
        // This fallback reads stairs; the parameterless CreateNew never sets them before
        // PopulatePanel runs, so an empty 2x2 holder stands in for the cloned graphic and the
        // tileset is forgotten, so the first RefreshPanel with stairs draws them.
        itemPortrait = stairs != null ? SpriteLoader.GetSpriteLoader().CloneSprite(stairs.Graphic, 2f, 2f) : DDGameObject.CreateNew(2f, 2f);
        if (stairs == null)
            tilesetName = null;
    }
    this.AddChild(itemPortrait);
    Vector3 portraitPosition = new Vector3(2.5666666f, 5.5333333f, -0.5f);
    this.itemPortrait.transform.localPosition = portraitPosition;
    itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
    itemName.Text = TextManager.getTextManager().GetText("DungeonStairs_Name");
    this.AddChild(itemName);
    // Centres the name horizontally: a panel 7 wide with a name 3 wide gives x = 3.5 - 1.5 = 2.
    itemName.transform.localPosition = new Vector3((float) ((double) Width / 2.0 - (double) itemName.Width / 2.0), 8.666667f, -0.2f);
    exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
    this.AddChild(exitText);
    exitText.Width = 5.6f;
    exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonStairs_Blurb");
    exitText.transform.localPosition = new Vector3(0.8333333f, 5.0666666f, -1f);
    pickButton = (ButtonBase) PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonStairs_Button"), 1);
    this.AddChild(pickButton);
    this.pickButton.transform.localPosition = new Vector3(1f, 1.7f, -1f);
  }

  public override void PlayerInteract()
  {
    base.PlayerInteract();
    // A disabled button is ignored; otherwise firing MouseRelease runs the same DungeonStairsEvent
    // as a click, carrying the stairs bound in RefreshPanel.
    if (!pickButton.ButtonEnabled)
      return;
    pickButton.FireEvent(InputEventType.MouseRelease);
  }

  public override void RefreshPanel()
  {
    base.RefreshPanel();
    // Rebuilds only when the grid's tileset was swapped or the stairs point another way than the
    // cached portrait; otherwise the existing portrait is kept.
    if (tilesetName != GameManager.gridManager.CurrentGrid.Tileset.TileSetName || stairDirection != stairs.stairGraphic)
    {
      itemPortrait.Destroy();
      var stairDownBackLeft = CustomTileGraphic.StairsDownBL;
      var stairDownBackRight = CustomTileGraphic.StairsDownBR;
      var stairDownFrontLeft = CustomTileGraphic.StairsDownTL;
      var stairDownFrontRight = CustomTileGraphic.StairsDownTR;
      stairDirection = CustomTileGraphic.StairsDown;
      // Any graphic other than StairsDown selects the four up-stairs tiles and caches StairsUp.
      if (stairs.stairGraphic != CustomTileGraphic.StairsDown)
      {
        stairDirection = CustomTileGraphic.StairsUp;
        stairDownBackLeft = CustomTileGraphic.StairsUpBL;
        stairDownBackRight = CustomTileGraphic.StairsUpBR;
        stairDownFrontLeft = CustomTileGraphic.StairsUpTL;
        stairDownFrontRight = CustomTileGraphic.StairsUpTR;
      }
      tilesetName = GameManager.gridManager.CurrentGrid.Tileset.TileSetName;
      SpriteBase newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownBackLeft);
      if (newSprite != (SpriteBase)null)
      {
          itemPortrait = DDGameObject.CreateNew(2f, 2f);
          itemPortrait.AddChild(newSprite);
          newSprite.transform.localPosition = new Vector3(0.0f, 0.0f, -0.0001f);
          newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownBackRight);
          if (newSprite != null)
          {
              itemPortrait.AddChild(newSprite);
              newSprite.transform.localPosition = new Vector3(1f, 0.0f, -0.0001f);
          }
          newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownFrontLeft);
          if (newSprite != null)
          {
              itemPortrait.AddChild(newSprite);
              newSprite.transform.localPosition = new Vector3(0.0f, 1f, -0.0001f);
          }
          newSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(stairDownFrontRight);
          if (newSprite != null)
          {
              itemPortrait.AddChild(newSprite);
              newSprite.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
          }
      }
      else
      {
          // Without the custom tile, the stairs' own graphic is cloned at 2x2 instead.
          itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(stairs.Graphic, 2f, 2f);
      }
      this.AddChild(itemPortrait);
      Vector3 portraitPosition = new Vector3(2.5666666f, 5.5333333f, -0.5f);
      this.itemPortrait.transform.localPosition = portraitPosition;
    }
    // Events are cleared first so the release event carries only the stairs this refresh was
    // given.
    pickButton.ClearAllEvents();
    pickButton.AddEvent(InputEventType.MouseRelease, typeof (DungeonStairsEvent), (object) stairs);
  }

  public override void Destroy()
  {
    // Only moves the panel off-screen; the object and myPanel stay for reuse.
    base.transform.localPosition = new Vector3(-100f, -100f);
  }

  static DungeonStairsPanel myPanel;

  public TextMeshBase exitText;
  public TextMeshBase itemName;
  public DDGameObject itemPortrait;
  public ButtonBase pickButton;

  /// <summary>
  /// tilesetName and stairDirection describe the portrait currently built; a null tilesetName never
  /// equals a non-null tileset name, so the next refresh rebuilds.
  /// </summary>
  string tilesetName;
  public DungeonStairsInteraction stairs;
  CustomTileGraphic stairDirection;
}
