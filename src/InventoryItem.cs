using UnityEngine;

/// <summary>
/// Base of every item the player can carry. Subclasses set the kind flags, texts, sprite and use
/// details in their constructors and apply their stat changes in AddedToInventory, undoing them in
/// RemovedFromInventory (both call the base, which keeps track of the owner). The Inventory only
/// stores items; InventoryHandler calls the two hooks.
/// </summary>
public class InventoryItem
{
    protected string name;
    protected string texture;
    protected string description;
    protected string explanation;
    protected InventoryItemType itemType;
    protected InventoryItemUseInfo useType;
    protected bool usable;
    protected bool showCodex;
    protected bool fromLocker;
    protected bool convertPerCharge;
    protected int conversionValue;
    protected int value;
    protected int baseValue;
    protected int charges;
    protected int valuePerCharge;
    protected float hueShift;
    protected PlayerObject owner;
    protected SpriteBase graphic;
    protected EffectManager addedEffects;
    public int spriteNumber;

    public InventoryItem(int _conversionValue, int _value, string _name, string _texture, InventoryItemType _itemType)
    {
        conversionValue = _conversionValue;
        value = _value;
        baseValue = _value;
        name = _name;
        texture = _texture;
        itemType = _itemType;
        description = string.Empty;
        explanation = string.Empty;
        useType = InventoryItemUseInfo.None;
        usable = false;
        showCodex = true;
        fromLocker = false;
        convertPerCharge = false;
        charges = 0;
        valuePerCharge = 0;
        hueShift = 0f;
        owner = null;
        graphic = null;
        spriteNumber = 0;
        // Effects listed here are only shown with the item (info panels); they are not applied.
        addedEffects = new BoonEffectManager();
    }

    public PlayerObject Owner { get { return owner; } }
    public bool HasOwner { get { return owner != null; } }
    public string Name { get { return name; } }
    public string Texture { get { return texture; } }
    public string Description { get { return description; } set { description = value; } }
    public string Explanation { get { return explanation; } set { explanation = value; } }
    public InventoryItemType ItemType { get { return itemType; } set { itemType = value; } }
    public InventoryItemUseInfo UseType { get { return useType; } }
    public bool Usable { get { return usable; } set { usable = value; } }
    public bool ShowCodex { get { return showCodex; } }
    public bool FromLocker { get { return fromLocker; } set { fromLocker = value; } }
    public float HueShift { get { return hueShift; } }
    public int SpriteNumber { get { return spriteNumber; } }
    public int BaseValue { get { return baseValue; } }
    public int ValuePerCharge { get { return valuePerCharge; } }
    public EffectManager AddedEffects { get { return addedEffects; } }
    public bool IsGlyph { get { return this is GlyphItem; } }
    public bool IsPotion { get { return this is PotionBaseItem; } }

    /// <summary>
    /// Sale value; charged items lose valuePerCharge with each use.
    /// </summary>
    public int Value
    {
        get { return value; }
        set { this.value = value; }
    }

    public int Charges
    {
        get { return charges; }
        set { charges = value; }
    }

    public bool ConvertPerCharge
    {
        get { return convertPerCharge; }
        set { convertPerCharge = value; }
    }

    /// <summary>
    /// Conversion points the item gives; with ConvertPerCharge it is the amount per remaining
    /// charge, e.g. 15 per charge with 2 charges left gives 30.
    /// </summary>
    public int ConversionValue
    {
        get
        {
            if (convertPerCharge)
                return conversionValue * Mathf.Max(charges, 0);
            return conversionValue;
        }
        set { conversionValue = value; }
    }

    /// <summary>
    /// The item's own sprite, made (hidden) on first request; callers show or clone it.
    /// </summary>
    public SpriteBase Graphic
    {
        get
        {
            EnsureGraphic();
            return graphic;
        }
    }

    protected void EnsureGraphic()
    {
        if (graphic == null)
        {
            graphic = CreateSprite(1f, 1f);
            graphic.Visible = false;
        }
    }

    /// <summary>
    /// Sets the sprite used for the item everywhere (inventory, pickups, buttons), and updates a
    /// graphic already made.
    /// </summary>
    public void SetAllSpriteNumbers(int _spriteNumber)
    {
        spriteNumber = _spriteNumber;
        if (graphic != null)
            graphic.ChangeSpriteTo(spriteNumber, hueShift);
    }

    /// <summary>
    /// A new sprite of the item, owned by the caller.
    /// </summary>
    public SpriteBase CreateSprite(float _width, float _height)
    {
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, _width, _height, hueShift);
    }

    public void SetExplanation(string _explanation)
    {
        explanation = _explanation;
    }

    public virtual void AddedToInventory(PlayerObject _player)
    {
        owner = _player;
        // Subclasses use graphic while carried (speech bubbles when read).
        EnsureGraphic();
    }

    public virtual void RemovedFromInventory(PlayerObject _player)
    {
        owner = null;
    }

    /// <summary>
    /// Called once a use has been accepted (CanUseNow); subclasses do the work and call this.
    /// </summary>
    public virtual void UseItem()
    {
    }

    public virtual bool CanUseNow()
    {
        return usable;
    }

    /// <summary>
    /// Preview of using the item on the player, shown while the pointer is over it. Subclasses
    /// raise simulated events here.
    /// </summary>
    public virtual void MouseOverItem()
    {
    }

    /// <summary>
    /// Preview of using the item on an enemy; an item without one shows no prediction.
    /// </summary>
    public virtual void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        EventManager.AddEvent(new UINoPredictionEvent());
    }

    /// <summary>
    /// Items aimed at enemies carry both Targeted and Enemy.
    /// </summary>
    public virtual bool CanBeUsedOnEnemies()
    {
        return usable && (useType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted
            && (useType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy;
    }
}
