/*
 * Holds one dungeon level as an xBlocks by yBlocks array of GridBlock cells and answers per-cell
 * questions about flags, enemies, pickups, the player and reveal state. CreateNew builds three
 * square render textures (floor, wall, effect), each shown on a blank child sprite, and registers
 * them with RenderManager together with this grid's RenderTextures method, which draws layers 10,
 * 13 and 11 into them with the shared render camera. Cells stay null until ResetGrid fills them,
 * so methods that read terrain need ResetGrid to have run first. The random position finders scan
 * the whole grid, gather candidates and pick one with Recipe.Range, while the enemy placement
 * methods keep the Occupied flag in step with each cell's Enemy.
 */
using UnityEngine;
using System.Collections.Generic;

public class GridLevel : DDGameObject {

  /// <summary>
  /// Indexed as terrain[x, y] with x in 0..xBlocks-1 and y in 0..yBlocks-1.
  /// </summary>
  public GridBlock[,] terrain = null;
  public int xBlocks = 0;
  public int yBlocks = 0;
  protected bool isMainDungeon = false;

  /// <summary>
  /// CreateNew sets both multipliers back to 1.
  /// </summary>
  public float enemyHealthToughness = 1.0f;
  public float enemyDamageToughness = 1.0f;

  public Tileset Tileset { get { return dungeonTileset; } set { dungeonTileset = value; } }
  public bool IsMainDungeon { get { return isMainDungeon; } set { isMainDungeon = value; } }
  public Texture WallTexture { get { return wallLayerTexture; } }

  protected Tileset dungeonTileset = null;
  protected RenderTexture floorLayerTexture = null;
  protected RenderTexture wallLayerTexture = null;
  protected RenderTexture effectLayerTexture = null;
  protected RenderTexture revealLayerTexture = null;
  protected SpriteBase floorLayerSprite = null;
  protected SpriteBase wallLayerSprite = null;
  protected SpriteBase effectLayerSprite = null;
  protected SpriteBase revealLayerSprite = null;

  /// <summary>
  /// One comparer is shared by all grids; PlacePickup uses it to keep each cell's item list sorted.
  /// </summary>
  protected static PickupComparer pickupComparer = new PickupComparer();

  /// <summary>
  /// Allocates the cell array but leaves every cell null, so callers must run ResetGrid before any
  /// query. Each layer is square and sized by the larger side, at 30 pixels per block, so a 20x15
  /// grid gets 600x600 textures and 20x20 unit sprites.
  /// </summary>
  public static GridLevel CreateNew(int _xBlocks, int _yBlocks, bool _isMainDungeon) {
    GameObject objGrid = new GameObject();
    GridLevel grid = (GridLevel)objGrid.AddComponent(typeof(GridLevel));
    grid.name = "GridLevel";
    grid.xBlocks = _xBlocks;
    grid.yBlocks = _yBlocks;
    grid.enemyHealthToughness = 1;
    grid.enemyDamageToughness = 1;
    grid.isMainDungeon = _isMainDungeon;
    grid.terrain = new GridBlock[_xBlocks, _yBlocks];

    float maxDimension = Mathf.Max(_xBlocks, _yBlocks);
    int pixelsPerBlock = 30;
    // The cast happens before the multiply; maxDimension is already a whole number, so nothing is
    // lost.
    int textureSize = (int)maxDimension * pixelsPerBlock;

    // Setup texture for floor layer
    grid.floorLayerTexture = new RenderTexture(textureSize, textureSize, 16, RenderTextureFormat.ARGB32);
    grid.floorLayerTexture.filterMode = FilterMode.Point;
    grid.floorLayerSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(maxDimension, maxDimension, true);
    grid.AddChild(grid.floorLayerSprite);
    // The three layer sprites sit at local z 2 (floor), 1 (effect) and -1 (wall).
    grid.floorLayerSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 2.0f);
    grid.floorLayerSprite.Material.mainTexture = grid.floorLayerTexture;

    // RenderTextures is passed with each texture so RenderManager can call it to redraw the layer.
    RenderManager.RegisterRenderTexture(grid.floorLayerTexture, grid.RenderTextures);

    // Setup texture for wall layer
    grid.wallLayerTexture = new RenderTexture(textureSize, textureSize, 16, RenderTextureFormat.ARGB32);
    grid.wallLayerTexture.filterMode = FilterMode.Point;
    grid.wallLayerSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(maxDimension, maxDimension, true);
    grid.AddChild(grid.wallLayerSprite);
    grid.wallLayerSprite.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
    grid.wallLayerSprite.Material.mainTexture = grid.wallLayerTexture;

    RenderManager.RegisterRenderTexture(grid.wallLayerTexture, grid.RenderTextures);

    // Setup the texture for effect layer
    grid.effectLayerTexture = new RenderTexture(textureSize, textureSize, 16, RenderTextureFormat.ARGB32);
    grid.effectLayerTexture.filterMode = FilterMode.Point;
    grid.effectLayerSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(maxDimension, maxDimension, true);
    grid.AddChild(grid.effectLayerSprite);
    grid.effectLayerSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    grid.effectLayerSprite.Material.mainTexture = grid.effectLayerTexture;

    RenderManager.RegisterRenderTexture(grid.effectLayerTexture, grid.RenderTextures);

    grid.Visible = true;
    return grid;
  }

  /// <summary>
  /// Points the render camera at this grid and renders the floor, wall and effect layers in turn
  /// into their textures, then moves the grid back by the same offset. The orthographic size is
  /// half the larger side, so with aspect 1 the view covers exactly one square of dimension by
  /// dimension units; for a 20x15 grid the size is 10 and the camera sits at Position plus (10.01,
  /// 10.01, -10).
  /// </summary>
  public void RenderTextures() {

    Camera renderCam = RenderManager.GetRenderCamera();

    Vector3 renderOffset = new Vector3(30.0f, 0.0f, 0.0f);
    transform.localPosition += renderOffset; // Super hacky object offsetting so that the ingame lighting system works properly. Sheesh.

    float dimension = Mathf.Max(xBlocks, yBlocks);
    float dimHalf = dimension / 2.0f;
    renderCam.orthographic = true;
    renderCam.orthographicSize = dimHalf;
    renderCam.aspect = 1;
    // A fully transparent background leaves areas with nothing on the layer see-through.
    renderCam.backgroundColor = new Color(0, 0, 0, 0);
    renderCam.transform.position = this.Position + new Vector3(dimHalf + 0.01f, dimHalf + 0.01f, -10);

    // Each pass selects a single layer: 10 goes to the floor texture, 13 to the wall texture and
    // 11 to the effect texture.
    renderCam.cullingMask = 1 << 10;
    renderCam.targetTexture = floorLayerTexture;
    renderCam.Render();

    renderCam.cullingMask = 1 << 13;
    renderCam.targetTexture = wallLayerTexture;
    renderCam.Render();

    renderCam.cullingMask = 1 << 11;
    renderCam.targetTexture = effectLayerTexture;
    renderCam.Render();

    // Undoes the offset added above so the grid returns to its normal position after rendering.
    transform.localPosition -= renderOffset;

  }

  /// <summary>
  /// A null position counts as out of bounds.
  /// </summary>
  public bool InBounds(GridPos _pos) {
    if (_pos != null) {
      if (_pos.x >= 0 && _pos.x < xBlocks && _pos.y >= 0 && _pos.y < yBlocks) {
        return true;
      } else {
        return false;
      }
    } else {
      return false;
    }
  }

  internal bool InBounds(int _x, int _y) {
    if (_x >= 0 && _x < xBlocks && _y >= 0 && _y < yBlocks) {
      return true;
    } else {
      return false;
    }
  }

  public void ResetGrid() {
    ResetGrid(GridFlags.Destructible);
  }

  /// <summary>
  /// Fills any missing cells with a new GridBlock at (i, j, 0); existing blocks are reused and only
  /// their flags are replaced by _flag.
  /// </summary>
  public void ResetGrid(GridFlags _flag) {
    for (int i = 0; i < xBlocks; i++) {
      for (int j = 0; j < yBlocks; j++) {
        if (terrain[i, j] == null) {
          terrain[i, j] = new GridBlock(this, new Vector3(i, j, 0));
        }
        terrain[i, j].Flags = _flag;
      }
    }
  }

  /// <summary>
  /// Compares flags for equality, so a passable cell that also carries any other flag, such as
  /// Occupied, is not counted.
  /// </summary>
  public int CountDirt() {
    int rtn = 0;
    for (int i = 0; i < xBlocks; i++) {
      for (int j = 0; j < yBlocks; j++) {
        if (GetGridFlags(new GridPos(i, j)) == GridFlags.Passable)
          rtn++;
      }
    }
    return rtn;
  }

  /// <summary>
  /// Counts cells with the Destructible bit set, whatever other flags they hold.
  /// </summary>
  public int CountWalls() {
    int rtn = 0;
    for (int i = 0; i < xBlocks; i++) {
      for (int j = 0; j < yBlocks; j++) {
        if ((GetGridFlags(new GridPos(i, j)) & GridFlags.Destructible) > 0) {
          rtn++;
        }
      }
    }
    return rtn;
  }

  /// <summary>
  /// Counts Destructible cells whose RevealLevel is 2.
  /// </summary>
  public int CountRevealedWalls() {
    int rtn = 0;
    for (int i = 0; i < xBlocks; i++) {
      for (int j = 0; j < yBlocks; j++) {
        if (((GetGridFlags(new GridPos(i, j)) & GridFlags.Destructible) > 0) && IsRevealed(i, j)) {
          rtn++;
        }
      }
    }
    return rtn;
  }

  /// <summary>
  /// Clear cells exclude the player's cell and any block reporting Full, see IsClear.
  /// </summary>
  public int CountClearBlocks() {
    int rtn = 0;
    for (int i = 0; i < xBlocks; i++) {
      for (int j = 0; j < yBlocks; j++) {
        if (IsClear(i, j))
          rtn++;
      }
    }
    return rtn;
  }

  /// <summary>
  /// Labels 8-connected groups of cells whose flags share any bit with _flags in one row-by-row
  /// pass and returns each group's size. Only the four already-visited neighbors (above-left,
  /// above, above-right, left) are checked; the rest are checked when their own cells are visited.
  /// Example: matching cells (0,0), (2,0) and (1,1) give groups 0 and 1 with counts [1,1] after row
  /// 0; cell (1,1) sees labels 0 and 1 above it, joins group 0 and merges group 1 in, leaving [3].
  /// </summary>
  public List<int> CountContiguousBlocks(GridFlags _flags) {

    List<int> contigCounts = new List<int>();
    // Holds each cell's group label, which is also its index into contigCounts; -1 marks a cell
    // that does not match.
    int[,] gridInts = new int[xBlocks, yBlocks];
    int[] neighborValues = new int[4];
    int nextContigGroup = 0;
    int conNeighbor;

    for (int j = 0; j < yBlocks; j++) {
      for (int i = 0; i < xBlocks; i++) {
        gridInts[i, j] = -1;
      }
    }

    for (int j = 0; j < yBlocks; j++) {
      for (int i = 0; i < xBlocks; i++) {
        if ((terrain[i, j].Flags & _flags) > 0) {
          if (j > 0) {
            // Above-left neighbor
            if (i > 0) {
              neighborValues[0] = gridInts[i - 1, j - 1];
            } else {
              neighborValues[0] = -1;
            }
            // Above-center neighbor
            neighborValues[1] = gridInts[i, j - 1];
            // Above-right neighbor
            if (i < xBlocks - 1) {
              neighborValues[2] = gridInts[i + 1, j - 1];
            } else {
              neighborValues[2] = -1;
            }
          } else {
            // No above neighbors
            neighborValues[0] = -1;
            neighborValues[1] = -1;
            neighborValues[2] = -1;
          }
          // Left neighbor
          if (i > 0) {
            neighborValues[3] = gridInts[i - 1, j];
          } else {
            neighborValues[3] = -1;
          }

          // 10000 is the no-neighbor sentinel; the loop below keeps the smallest label among
          // matching neighbors.
          conNeighbor = 10000;
          // Check all four neighbors to see which, if any, are contiguous.
          for (int n = 0; n < 4; n++) {
            if (neighborValues[n] > -1) {
              conNeighbor = Mathf.Min(conNeighbor, neighborValues[n]);
            }
          }

          // If there are no contiguous neighbors...
          if (conNeighbor >= 10000) {
            gridInts[i, j] = nextContigGroup;
            contigCounts.Add(1);
            nextContigGroup++;
          }
          // If there is at least one adjacent contiguous block...
          else {
            gridInts[i, j] = conNeighbor;
            // Counts the current cell in the group it joined.
            contigCounts[conNeighbor]++;

            // Contiguous Merging: if any of those neighbors have larger contiguous group ints, absorb their group into the smaller and decrement all inbetween groups by one
            for (int n = 0; n < 4; n++) {
              int neighborGroup = neighborValues[n];
              if (neighborGroup > conNeighbor) {
                // The larger group's size moves into the smaller one and its list entry is
                // removed, so every higher label shifts down by one to stay equal to its list
                // index.
                contigCounts[conNeighbor] += contigCounts[neighborGroup];
                contigCounts.RemoveAt(neighborGroup);
                // Rows up to j cover every labelled cell; cells later in row j are still -1 and
                // are left alone.
                for (int j2 = 0; j2 <= j; j2++) {
                  for (int i2 = 0; i2 < xBlocks; i2++) {
                    if (gridInts[i2, j2] > neighborGroup) {
                      gridInts[i2, j2]--;
                    } else if (gridInts[i2, j2] == neighborGroup) {
                      gridInts[i2, j2] = conNeighbor;
                    }
                  }
                }
                // Relabels the remaining neighbor values the same way, so a group seen by two
                // neighbors is merged only once and later indices still point at the right entry.
                for (int n2 = 0; n2 < 4; n2++) {
                  if (neighborValues[n2] > neighborGroup) {
                    neighborValues[n2] -= 1;
                  } else if (neighborValues[n2] == neighborGroup) {
                    neighborValues[n2] = conNeighbor;
                  }
                }
                nextContigGroup--;
              }
            }
          }

        } else {
          gridInts[i, j] = -1;
        }
      }
    }

    return contigCounts;
  }

  /// <summary>
  /// Replaces all of the cell's flags; there is no bounds check.
  /// </summary>
  public void SetGridFlags(GridPos _pos, GridFlags _flags) {
    terrain[_pos.x, _pos.y].Flags = _flags;
  }

  public void SetOccupied(GridPos _pos) {
    terrain[_pos.x, _pos.y].Flags |= GridFlags.Occupied;
  }

  public GridFlags GetGridFlags(GridPos _pos) {
    return terrain[_pos.x, _pos.y].Flags;
  }

  /// <summary>
  /// Out-of-bounds coordinates count as wall, so the grid's edge acts as solid.
  /// </summary>
  public bool IsWall(int _gridX, int _gridY) {
    GridPos pos = new GridPos(_gridX, _gridY);
    if (InBounds(pos)) {
      if (terrain[_gridX, _gridY].IsWall) {
        return true;
      } else {
        return false;
      }
    } else {
      return true;
    }
  }

  public bool IsPassable(int _gridX, int _gridY) {
    GridPos pos = new GridPos(_gridX, _gridY);
    if (InBounds(pos)) {
      if ((terrain[_gridX, _gridY].Flags & GridFlags.Passable) > 0) {
        return true;
      } else {
        return false;
      }
    } else {
      return false;
    }
  }

  /// <summary>
  /// True only for an in-bounds passable cell with no enemy that is not the player's current
  /// coordinates.
  /// </summary>
  public bool CanRetreat(int _gridX, int _gridY) {
    if (!InBounds(_gridX, _gridY)) {
      return false;
    }
    if ((terrain[_gridX, _gridY].Flags & GridFlags.Passable) > 0 && terrain[_gridX, _gridY].Enemy == null) {
      if (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// A cell is clear when its block is not Full and the player is not standing on those
  /// coordinates.
  /// </summary>
  public bool IsClear(int _gridX, int _gridY) {
    if (!InBounds(_gridX, _gridY)) {
      return false;
    }

    if (terrain[_gridX, _gridY].Full == false) {
      if (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY) {
        return true;
      }
    }

    return false;

  }

  /// <summary>
  /// Only RevealLevel 2 counts as revealed and only 0 as hidden, so any other level makes both
  /// IsRevealed and IsHidden false.
  /// </summary>
  public bool IsRevealed(int _gridX, int _gridY) {
    if (!InBounds(_gridX, _gridY))
      return false;

    if (terrain[_gridX, _gridY].RevealLevel == 2)
      return true;

    return false;
  }

  public bool IsHidden(int _gridX, int _gridY) {
    if (!InBounds(_gridX, _gridY))
      return true;

    if (terrain[_gridX, _gridY].RevealLevel == 0)
      return true;

    return false;
  }

  /// <summary>
  /// Unlike IsClear and CanRetreat, this also requires this grid to be the current grid.
  /// </summary>
  public bool IsPlayer(int _gridX, int _gridY) {

    GridPos pos = new GridPos(_gridX, _gridY);
    if (InBounds(pos)) {
      if (GameManager.gridManager.CurrentGrid == this && GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY) {
        return true;
      } else {
        return false;
      }
    } else {
      return false;
    }
  }

  public bool IsEnemy(int _gridX, int _gridY) {
    GridPos pos = new GridPos(_gridX, _gridY);
    if (InBounds(pos)) {
      if (terrain[_gridX, _gridY].Enemy != null) {
        return true;
      } else {
        return false;
      }
    } else {
      return false;
    }
  }

  /// <summary>
  /// Does not check bounds before indexing.
  /// </summary>
  public bool HasPickups(int _gridX, int _gridY) {
    if (terrain[_gridX, _gridY].Items.Count > 0) {
      return true;
    }
    return false;
  }

  /// <summary>
  /// Checks run in order: bounds, enemy, Passable set, Occupied clear, then the item list.
  /// </summary>
  public bool AllowsItems(int _gridX, int _gridY) {
    // Make sure the grid position is valid.
    if (!InBounds(_gridX, _gridY)) {
      return false;
    }

    // Check for enemy.
    if (terrain[_gridX, _gridY].Enemy != null) {
      return false;
    }

    // Check that grid position is passable.
    if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Passable) == 0) {
      return false;
    }

    // Check that grid position is not occupied.
    if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Occupied) > 0) {
      return false;
    }

    // Check that grid position does not have an interaction item.
    if (terrain[_gridX, _gridY].Items.Count > 0) {
      bool interactionLocation = true;
      // Any item of a listed type, or a subclass of PickupInteraction, blocks the cell; items of
      // other types do not.
      foreach (PickupBase pickup in terrain[_gridX, _gridY].Items) {
        if (pickup.GetType() == typeof(PickupInteraction) || pickup.GetType().IsSubclassOf(typeof(PickupInteraction))
          || pickup.GetType() == typeof(AltarInteraction) || pickup.GetType() == typeof(DungeonStairsInteraction)
          || pickup.GetType() == typeof(ShopInteraction) || pickup.GetType() == typeof(PotionShopInteraction)
          || pickup.GetType() == typeof(GoldPickup) || pickup.GetType() == typeof(AttackPickup)
          || pickup.GetType() == typeof(HealthPickup) || pickup.GetType() == typeof(ManaPickup)) {
          interactionLocation = false;
        }
      }
      return interactionLocation;
    }

    return true;
  }

  public EnemyBase GetEnemy(int _gridX, int _gridY) {
    return terrain[_gridX, _gridY].Enemy;
  }

  public List<PickupBase> GetPickupList(int _gridX, int _gridY) {
    return terrain[_gridX, _gridY].Items;
  }

  /// <summary>
  /// Returns the stored reference when the list contains _item, otherwise null.
  /// </summary>
  private PickupBase GetPickup(int _gridX, int _gridY, PickupBase _item) {
    PickupBase pickupFound = null;

    if (terrain[_gridX, _gridY].Items.Contains(_item)) {
      pickupFound = terrain[_gridX, _gridY].Items[terrain[_gridX, _gridY].Items.IndexOf(_item)];
    }

    return pickupFound;
  }

  /// <summary>
  /// When the revealed cell carries the Empty flag, queues a PartiallyRevealEvent for the cell
  /// itself and its four orthogonal neighbors that lie in bounds; the diagonals are skipped by the
  /// x == _gridX || y == _gridY test.
  /// </summary>
  public void RevealGrid(int _gridX, int _gridY) {
    terrain[_gridX, _gridY].Reveal();
    if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Empty) > 0) {
      for (int x = _gridX - 1; x < _gridX + 2; x++) {
        for (int y = _gridY - 1; y < _gridY + 2; y++) {
          if (x == _gridX || y == _gridY) {
            if (InBounds(x, y)) {
              EventManager.AddEvent(new PartiallyRevealEvent(this, x, y));
            }
          }
        }
      }
    }
  }

  public void PartiallyRevealGrid(int _gridX, int _gridY) {
    terrain[_gridX, _gridY].Scout();
  }

  public void PartiallyConcealGrid(int _gridX, int _gridY) {
    terrain[_gridX, _gridY].Reconceal();
  }

  /// <summary>
  /// Returns the removed item, or null when the cell's list does not contain it.
  /// </summary>
  public PickupBase RemovePickup(int _gridX, int _gridY, PickupBase _item) {
    PickupBase pickupRtn = null;

    if (terrain[_gridX, _gridY].Items.Contains(_item)) {
      pickupRtn = GetPickup(_gridX, _gridY, _item);
      terrain[_gridX, _gridY].Items.Remove(_item);
    }

    return pickupRtn;
  }

  /// <summary>
  /// Each failed guard logs an error, queues a warning SaveStatEvent and returns without placing
  /// the item.
  /// </summary>
  public void PlacePickup(int _gridX, int _gridY, PickupBase _item) {
    if (_item == null) {
      Debug.LogError("Cursed Oasis bug: _item is null");
      EventManager.AddEvent(new SaveStatEvent("warning", "Cursed Oasis bug: _item is null."));
      return;
    }
    if (_item.Graphic == null) {
      Debug.LogError("Cursed Oasis bug: _item.Graphic is null");
      EventManager.AddEvent(new SaveStatEvent("warning", "Cursed Oasis bug: _item.Graphic is null."));
      return;
    }
    if (terrain == null) {
      Debug.LogError("Cursed Oasis bug: terrain is null");
      EventManager.AddEvent(new SaveStatEvent("warning", "Cursed Oasis bug: terrain is null. The item's pickup event is " + _item.pickupEventType));
      return;
    }
    if (terrain[_gridX, _gridY] == null) {
      Debug.LogError("Cursed Oasis bug: terrain[_gridX, _gridY] is null");
      EventManager.AddEvent(new SaveStatEvent("warning", "Cursed Oasis bug: terrain[_gridX, _gridY] is null. The item's pickup event is " + _item.pickupEventType));
      return;
    }
    terrain[_gridX, _gridY].Items.Add(_item);
    // Sorting with the shared comparer fixes the stacking order used by the z loop below.
    terrain[_gridX, _gridY].Items.Sort(pickupComparer);

    float zLoc = 0;
    // Spreads the cell's items over local z 0 to 0.8 in sorted order; with four items they get 0,
    // 0.2, 0.4 and 0.6. Null items or items without a graphic do not advance zLoc.
    float zJump = 0.8f / terrain[_gridX, _gridY].Items.Count;

    // Moves the new item onto the cell first; the loop below then changes only local z.
    _item.Graphic.transform.position = transform.position + new Vector3(_gridX, _gridY, 0);

    // Adjust the presentation Z
    foreach (PickupBase pickup in terrain[_gridX, _gridY].Items) {
      if (pickup != null) {
        if (pickup.Graphic != null) {
          pickup.Graphic.transform.localPosition = new Vector3(pickup.Graphic.transform.localPosition.x, pickup.Graphic.transform.localPosition.y, zLoc);
          zLoc += zJump;
        } else {
          EventManager.AddEvent(new SaveStatEvent("warning", "Moving a pickup to the grid (maybe from the cursed oasis) would have failed because the graphic was no longer available. That item's pickup event is " + pickup.pickupEventType));
        }
      }
    }

    // If the player is standing on this cell of the current grid, queues a refresh and a pickup
    // event for the new item.
    if (GameManager.player != null && GameManager.gridManager.CurrentGrid == this && GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY) {
      EventManager.AddEvent(new PickupRefreshEvent());
      EventManager.AddEvent(new PickupEvent(_gridX, _gridY));
    }
  }

  /// <summary>
  /// Clears the enemy and the Occupied bit together; returns null when there is no enemy or the
  /// coordinates are out of bounds, since IsEnemy checks both.
  /// </summary>
  public EnemyBase RemoveEnemy(int _gridX, int _gridY) {
    EnemyBase enemyRtn = null;

    if (IsEnemy(_gridX, _gridY)) {
      enemyRtn = GetEnemy(_gridX, _gridY);
      terrain[_gridX, _gridY].Enemy = null;
      SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags & ~GridFlags.Occupied);
    }

    return enemyRtn;
  }

  /// <summary>
  /// Overwrites any enemy already in the cell and sets Occupied; there is no bounds check.
  /// </summary>
  public void PlaceEnemy(int _gridX, int _gridY, EnemyBase _enemy) {
    terrain[_gridX, _gridY].Enemy = _enemy;
    SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags | GridFlags.Occupied);
  }

  /// <summary>
  /// Straight-line distance between cells; (0,0) to (3,4) gives 5.
  /// </summary>
  public float CheckDistance(GridPos g1, GridPos g2) {

    float dX = (float)(g1.x - g2.x),
          dY = (float)(g1.y - g2.y);
    return Mathf.Sqrt((dX * dX) + (dY * dY));

  }

  /// <summary>
  /// Keeps every item-allowing cell other than _pos that ties for the shortest distance to _pos,
  /// then picks one at random. Equal squared distances give equal square roots, so the float
  /// comparisons group ties exactly.
  /// </summary>
  public GridPos FindRandomSuitableItemPos(GridPos _pos, RandomType randomType) {

    List<GridPos> closestLocs = new List<GridPos>();
    for (int i = 0; i < xBlocks; ++i) {
      for (int j = 0; j < yBlocks; ++j) {
        if (i == _pos.x && j == _pos.y)
          continue;
        if (AllowsItems(i, j)) {
          if (closestLocs.Count > 0) {
            if (CheckDistance(new GridPos(i, j), _pos) == CheckDistance(closestLocs[0], _pos)) {
              closestLocs.Add(new GridPos(i, j));
            } else if (CheckDistance(new GridPos(i, j), _pos) < CheckDistance(closestLocs[0], _pos)) {
              closestLocs.Clear();
              closestLocs.Add(new GridPos(i, j));
            }
          } else {
            closestLocs.Add(new GridPos(i, j));
          }
        }
      }
    }
    if (closestLocs.Count > 0)
      return closestLocs[Recipe.Range(0, closestLocs.Count, randomType)];

    // With no suitable cell, the item stays at _pos.
    return _pos;
  }

  public GridPos GetRandomNearbyClearGridPos(GridPos _pos, bool _onlyEnemies, RandomType randomType) {
    List<GridPos> closestLocs = new List<GridPos>();

    for (int i = 0; i < xBlocks; ++i) {
      for (int j = 0; j < yBlocks; ++j) {
        // Clear cells always qualify; with _onlyEnemies, a cell also qualifies if it is passable,
        // not a wall, and holds neither an enemy nor the player, even if its block reports Full.
        // Unlike FindRandomSuitableItemPos, _pos itself can be chosen.
        if (IsClear(i, j) || (_onlyEnemies && IsEnemy(i, j) == false && terrain[i, j].IsPassable == true && terrain[i, j].IsWall == false && !IsPlayer(i,j))) {
          if (closestLocs.Count > 0) {
            if (CheckDistance(new GridPos(i, j), _pos) == CheckDistance(closestLocs[0], _pos)) {
              closestLocs.Add(new GridPos(i, j));
            } else if (CheckDistance(new GridPos(i, j), _pos) < CheckDistance(closestLocs[0], _pos)) {
              closestLocs.Clear();
              closestLocs.Add(new GridPos(i, j));
            }
          } else {
            closestLocs.Add(new GridPos(i, j));
          }
        }
      }
    }

    if (closestLocs.Count > 0)
      return closestLocs[Recipe.Range(0, closestLocs.Count, randomType)];

    // (-1, -1) tells the caller that no cell qualified.
    return new GridPos(-1, -1);
  }

  public GridPos GetMonsterTeleportLocation(RandomType randomType) {
    GridPos returnPos = new GridPos();
    List<GridPos> earlyReturnPos = new List<GridPos>();
    for (int i = 0; i < xBlocks; ++i) {
      for (int j = 0; j < yBlocks; ++j) {
        // Despite its name, this flag stays true only for a clear cell that holds no
        // DungeonStairsInteraction.
        bool foundStairs = false;
        if (IsClear(i, j)) {
          foundStairs = true;
        }
        foreach (PickupBase itemCheck in GetPickupList(i, j)) {
          if (itemCheck.GetType() == typeof(DungeonStairsInteraction)) {
            foundStairs = false;
          }
        }
        if (foundStairs) {
          earlyReturnPos.Add(new GridPos(i, j));
        }
      }
    }
    if (earlyReturnPos.Count <= 0) {
      returnPos.x = -1;
      returnPos.y = -1;
    } else {
      returnPos = earlyReturnPos[Recipe.Range(0, earlyReturnPos.Count, randomType)];
    }
    return returnPos;
  }

  public GridPos GetRandomClearGridPos(RandomType randomType) {
    return GetRandomClearGridPos(0, randomType);
  }

  /// <summary>
  /// Shrinks the border until it leaves at least one row and column; a border of 5 on an 8x20 grid
  /// drops to 3, leaving columns 3 and 4. Returns (-1, -1) when no clear cell lies inside the
  /// border.
  /// </summary>
  public GridPos GetRandomClearGridPos(int _border, RandomType randomType) {

    int border = _border;

    while (border * 2 >= xBlocks)
      border--;

    while (border * 2 >= yBlocks)
      border--;

    GridPos earlyReturn = new GridPos();

    List<GridPos> returnPos = new List<GridPos>();
    for (int i = 0 + border; i < xBlocks - border; ++i) {
      for (int j = 0 + border; j < yBlocks - border; ++j) {
        if (IsClear(i, j))
          returnPos.Add(new GridPos(i, j));
      }
    }
    if (returnPos.Count <= 0) {
      earlyReturn.x = -1;
      earlyReturn.y = -1;
    } else {
      earlyReturn = returnPos[Recipe.Range(0, returnPos.Count, randomType)];
    }
    return earlyReturn;
  }

  /// <summary>
  /// A cell qualifies when every in-bounds neighbor of its eight is Destructible and the cell
  /// itself is Destructible or clear; out-of-bounds neighbors are ignored, so edge and corner cells
  /// can qualify.
  /// </summary>
  public GridPos GetWallSurroundedPos(RandomType randomType) {

    GridPos earlyReturn = new GridPos();

    List<GridPos> returnPos = new List<GridPos>();
    for (int i = 0; i < xBlocks; ++i) {
      for (int j = 0; j < yBlocks; ++j) {
        bool qualifies = true;

        for (int x = i - 1; x < i + 2; ++x) {
          for (int y = j - 1; y < j + 2; ++y) {
            if (x != i || y != j) {
              if (InBounds(new GridPos(x, y)) && (terrain[x, y].Flags & GridFlags.Destructible) == 0) {
                qualifies = false;
              }
            }
            if (x == i && y == j && (terrain[x, y].Flags & GridFlags.Destructible) == 0 && IsClear(x, y) == false) {
              qualifies = false;
            }
          }
        }
        if (qualifies)
          returnPos.Add(new GridPos(i, j));
      }
    }

    // With no qualifying cell, a default-constructed GridPos is returned.
    if (returnPos.Count <= 0)
      returnPos.Add(new GridPos());

    return returnPos[Recipe.Range(0, returnPos.Count, randomType)];


  }

  /// <summary>
  /// Unregisters all three layer textures from RenderManager before the base object is destroyed.
  /// </summary>
  public override void Destroy() {
    
    RenderManager.RemoveRenderTexture(floorLayerTexture);
    RenderManager.RemoveRenderTexture(wallLayerTexture);
    RenderManager.RemoveRenderTexture(effectLayerTexture);


    base.Destroy();
  }

}
