using System;

/// <summary>
/// The player's class. Subclasses set the name, description, sprite, portrait and the glyph the
/// class starts with (nonFloorGlyph, kept out of the dungeon's floor glyphs), and change stats
/// and add handlers in SetupStats and SetupHandlers, which run after the race's.
/// </summary>
public class PlayerClass
{
    protected string name;
    protected string description;
    protected int spriteNumber;
    protected string portraitName;
    protected Type nonFloorGlyph;
    protected bool showCodex;

    public PlayerClass()
    {
        name = string.Empty;
        description = string.Empty;
        spriteNumber = 0;
        portraitName = string.Empty;
        nonFloorGlyph = null;
        showCodex = true;
    }

    public string Name { get { return name; } }
    public string Description { get { return description; } }
    public int SpriteNumber { get { return spriteNumber; } }
    public int SpriteNum { get { return spriteNumber; } }
    public string PortraitName { get { return portraitName; } }
    public Type NonFloorGlyph { get { return nonFloorGlyph; } }
    public bool ShowCodex { get { return showCodex; } }

    /// <summary>
    /// The class's figure, one block in size, or two with _large.
    /// </summary>
    public virtual SpriteBase GetSprite(bool _large)
    {
        float size = _large ? 2f : 1f;
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, size, size);
    }

    public virtual void SetupStats(PlayerObject _player)
    {
    }

    public virtual void SetupHandlers(PlayerObject _player)
    {
    }

    /// <summary>
    /// Bonus damage percentage the class adds against this enemy for one blow.
    /// </summary>
    public virtual float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return 0f;
    }
}
