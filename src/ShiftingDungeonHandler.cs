/// <summary>
/// The shifting dungeon: while the changeling lives, the creatures of its level blink away when
/// struck, and each blink of the changeling itself takes a new strike at random. Its death ends
/// the shifting.
/// </summary>
public class ShiftingDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Level named by the latest ShiftingDungeonEvent; the death handler clears blinks only on this
    /// level, and does nothing while it is null.
    /// </summary>
    protected GridLevel shiftingGrid;

    public ShiftingDungeonHandler() : base(10)
    {
        typeList.Add(typeof(ShiftingDungeonEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(ShiftingDungeonEvent _event)
    {
        shiftingGrid = _event.grid;
        // A null grid is still stored, so any earlier level is forgotten and a later changeling
        // death changes nothing.
        if (shiftingGrid == null)
            return;
        for (int x = 0; x < shiftingGrid.xBlocks; x++)
        {
            for (int y = 0; y < shiftingGrid.yBlocks; y++)
            {
                EnemyBase enemy = shiftingGrid.GetEnemy(x, y);
                // Plants never blink, and the check stops a repeated ShiftingDungeonEvent from
                // adding a second BlinkEffect to a creature.
                if (enemy != null && !(enemy is PlantBase) && !enemy.Effects.CheckEffect(typeof(BlinkEffect)))
                    enemy.Effects.AddEffect(typeof(BlinkEffect));
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if (!(_event.enemy is ChangelingBoss))
            return;
        EffectManager effects = _event.enemy.Effects;
        System.Type[] strikes = new System.Type[] { typeof(PoisonStrikeEffect), typeof(ManaBurnStrikeEffect), typeof(CurseStrikeEffect), typeof(WeakenStrikeEffect), typeof(MagicDamageEffect) };
        // Every listed strike the changeling holds is removed before the draw, so each blink swaps
        // its strike rather than piling strikes up.
        foreach (System.Type strike in strikes)
        {
            if (effects.CheckEffect(strike))
                effects.RemoveEffect(strike);
        }
        // The draw may land on the strike just removed, so after a blink the changeling can keep
        // the same strike.
        effects.AddEffect(strikes[Recipe.Range(0, strikes.Length, RandomType.EnemyEffectChoice)]);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!(_event.enemy is ChangelingBoss) || shiftingGrid == null)
            return;
        for (int x = 0; x < shiftingGrid.xBlocks; x++)
        {
            for (int y = 0; y < shiftingGrid.yBlocks; y++)
            {
                EnemyBase enemy = shiftingGrid.GetEnemy(x, y);
                // Blink is removed from every creature on the level, including any that had it
                // before the shifting began.
                if (enemy != null && enemy.Effects.CheckEffect(typeof(BlinkEffect)))
                    enemy.Effects.RemoveEffect(typeof(BlinkEffect));
            }
        }
    }
}
