using System;

/// <summary>
/// One boon a god offers: its icon, piety cost (rising by costIncrease each time it is taken), the
/// event its button raises (boonEventType, built with cost, god and name), the effects shown for it
/// and whether it was used. A value type: edit a copy and write it back to the god's list.
/// </summary>
public struct BoonInfo
{
    public int spriteNumber;
    public int cost;
    public int costIncrease;
    public Type boonEventType;
    public BoonEffectManager displayEffects;
    public string name;
    public string description;
    public bool used;
    public bool repeatable;

    /// <summary>
    /// The player may take the boon: the god is the one they worship, the boon is not used up and
    /// they have the piety it costs.
    /// </summary>
    public bool CanChoose(GodBase _god)
    {
        if (_god == null || GameManager.player == null)
            return false;
        if (used && !repeatable)
            return false;
        GodHandler handler = EventManager.GetHandlerByType(typeof(GodHandler)) as GodHandler;
        if (handler == null || handler.currentGod == null || handler.currentGod.GetType() != _god.GetType())
            return false;
        return GameManager.player.Piety >= cost;
    }
}
