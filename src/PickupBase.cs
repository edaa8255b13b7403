using System;
using UnityEngine;

/// <summary>
/// Something lying on a grid block: a pickup taken by stepping on it (pickupEventType is raised
/// with the pickup by PickupHandler) or an interaction. Subclasses make the graphic in their
/// constructor (SetGraphic). The graphic is shown while the block is revealed; aboveFog pickups
/// are drawn over the fog and stay visible.
/// </summary>
public class PickupBase
{
    public int gridX;
    public int gridY;
    public Type pickupEventType;

    protected SpriteBase graphic;
    protected GridLevel parentLevel;
    protected int spriteNum;
    protected bool aboveFog;
    protected bool isAlive;

    public PickupBase()
    {
        gridX = -1;
        gridY = -1;
        pickupEventType = null;
        graphic = null;
        parentLevel = null;
        spriteNum = -1;
        aboveFog = false;
        isAlive = true;
    }

    public SpriteBase Graphic { get { return graphic; } }
    public GridLevel ParentLevel { get { return parentLevel; } }
    public int SpriteNum { get { return spriteNum; } }

    /// <summary>
    /// False once Kill has run.
    /// </summary>
    public bool IsAlive { get { return isAlive; } }

    /// <summary>
    /// Order of pickups on one block (lower first, drawn nearest the camera).
    /// </summary>
    public virtual int SortPriority { get { return 0; } }

    /// <summary>
    /// Replaces the graphic with a one-block sprite of the given number, hidden until shown.
    /// </summary>
    protected void SetGraphic(int _spriteNumber)
    {
        SetGraphic(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNumber, 1f, 1f));
        spriteNum = _spriteNumber;
    }

    protected void SetGraphic(SpriteBase _sprite)
    {
        bool wasVisible = graphic != null && graphic.Visible;
        Vector3 position = Vector3.zero;
        if (graphic != null)
        {
            position = graphic.transform.localPosition;
            graphic.Destroy();
        }
        graphic = _sprite;
        if (graphic != null)
        {
            spriteNum = graphic.SpriteNumber;
            if (parentLevel != null)
            {
                parentLevel.AddChild(graphic);
                graphic.transform.localPosition = position;
            }
            graphic.Visible = wasVisible;
        }
    }

    /// <summary>
    /// Puts the pickup on a block of the level (moving its graphic there) and shows it if the block
    /// is revealed. Taking it off its old level is the caller's job (GridLevel.RemovePickup).
    /// </summary>
    public virtual void PlaceInGrid(GridLevel _level, int _gridX, int _gridY)
    {
        gridX = _gridX;
        gridY = _gridY;
        parentLevel = _level;
        if (graphic != null)
        {
            graphic.RemoveFromParent();
            _level.AddChild(graphic);
        }
        _level.PlacePickup(_gridX, _gridY, this);
        if (graphic != null && aboveFog)
        {
            // In front of the fog, which sits at z -2 in the block.
            Vector3 local = graphic.transform.localPosition;
            graphic.transform.localPosition = new Vector3(local.x, local.y, -2.5f);
        }
        if (aboveFog || _level.IsRevealed(_gridX, _gridY))
            Show(_level);
        else
            Conceal(_level);
    }

    public virtual void Show(GridLevel _level)
    {
        if (graphic != null)
            graphic.Visible = true;
    }

    /// <summary>
    /// Hides the graphic; on a scouted block (reveal level 1) a marker tells the player something
    /// lies there (a glyph's own marker for a glyph), as EnemyBase.Conceal does for enemies.
    /// </summary>
    public virtual void Conceal(GridLevel _level)
    {
        if (graphic != null && !aboveFog)
        {
            graphic.Visible = false;
            if (_level.terrain[gridX, gridY].RevealLevel == 1)
            {
                ItemPickup itemPickup = this as ItemPickup;
                if (itemPickup != null && itemPickup.item.IsGlyph)
                    new GenericGlyphIndicator(_level, gridX, gridY);
                else
                    new GenericPickupIndicator(_level, gridX, gridY);
            }
        }
    }

    /// <summary>
    /// Destroys the graphic; the caller takes the pickup off its block (GridLevel.RemovePickup).
    /// </summary>
    public virtual void Kill()
    {
        isAlive = false;
        if (graphic != null)
        {
            graphic.Destroy();
            graphic = null;
        }
    }
}
