using System;
using System.Reflection;

/// <summary>
/// A glyph (spell) item. Using it raises its load event (e.g. LoadFireballGlyphEvent, whose
/// glyphItem is this glyph), which arms the spell through GlyphCastHandler. With
/// spendManaImmediately the mana is spent first and the load event only follows on success.
/// </summary>
public class GlyphItem : InventoryItem
{
    protected int manaCost;
    protected Type loadEvent;
    protected string longDescription;
    public bool spendManaImmediately;

    public GlyphItem(int _conversionValue, int _value, int _manaCost, Type _loadEvent, string _name, string _spriteName)
        : base(_conversionValue, _value, _name, _spriteName, InventoryItemType.Magical | InventoryItemType.Usable)
    {
        manaCost = _manaCost;
        loadEvent = _loadEvent;
        longDescription = string.Empty;
        spendManaImmediately = true;
        usable = true;
        useType = InventoryItemUseInfo.Combat | InventoryItemUseInfo.Targeted | InventoryItemUseInfo.Enemy;
    }

    public int ManaCost { get { return manaCost; } set { manaCost = value; } }
    public string LongDescription { get { return longDescription; } }

    public override void UseItem()
    {
        GameEvent load = CreateLoadEvent();
        if (load != null)
        {
            if (spendManaImmediately && owner != null)
            {
                EventManager.AddEvent(new SpendManaEvent(owner, owner.CalcManaCost(manaCost), load, new NotEnoughManaEvent(owner, this)));
            }
            else
            {
                EventManager.AddEvent(load);
            }
        }
        base.UseItem();
    }

    /// <summary>
    /// Builds the load event with this glyph: through a one-argument constructor taking the
    /// glyph, or a parameterless one with the glyphItem field set afterwards.
    /// </summary>
    protected GameEvent CreateLoadEvent()
    {
        if (loadEvent == null)
            return null;
        foreach (ConstructorInfo constructor in loadEvent.GetConstructors())
        {
            ParameterInfo[] parameters = constructor.GetParameters();
            if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(GetType()))
                return (GameEvent)constructor.Invoke(new object[] { this });
        }
        GameEvent load = (GameEvent)Activator.CreateInstance(loadEvent);
        FieldInfo field = loadEvent.GetField("glyphItem");
        if (field != null && field.FieldType.IsAssignableFrom(GetType()))
            field.SetValue(load, this);
        return load;
    }
}
