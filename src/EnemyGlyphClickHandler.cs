/// <summary>
/// Shared targeting for the glyphs cast on one enemy (knock back, petrify, poison), like
/// FireballClickHandler: a click on a revealed enemy that can be attacked spends the mana with the
/// glyph's cast event as the success; a peaceful enemy is talked to instead. Cancelling and
/// removal are TargetGlyphClickHandler's.
/// </summary>
public class EnemyGlyphClickHandler : TargetGlyphClickHandler
{
    public EnemyGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
        : base(_oldClickHandler, _glyph)
    {
    }

    /// <summary>
    /// The cast event the glyph sends once its mana is paid.
    /// </summary>
    protected virtual GameEvent CreateCastEvent(EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return null;
    }

    protected override void ClickOn(GridLevel _grid, int _x, int _y)
    {
        if (_grid.IsRevealed(_x, _y) && _grid.IsEnemy(_x, _y))
        {
            EnemyBase enemy = _grid.GetEnemy(_x, _y);
            if (GameManager.CanAttackEnemy(enemy))
            {
                if (enemy.Effects.CheckEffect(typeof(PacifistEffect)))
                {
                    ((PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect))).FireEvents();
                    RemoveHandler();
                }
                else if (!enemy.IsMagicImmune())
                {
                    AttackInfoObject attackInfo = new AttackInfoObject(GameManager.player, enemy);
                    EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                                                             CreateCastEvent(enemy, attackInfo),
                                                             new NotEnoughManaEvent(GameManager.player, glyph)));
                    // The spell is spent or refused either way, so targeting ends here.
                    RemoveHandler();
                }
            }
        }
    }
}
