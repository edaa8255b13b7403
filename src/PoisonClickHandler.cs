/// <summary>
/// Targeting for the poison glyph, which poisons an enemy (GlyphEffectHandler applies the cast).
/// </summary>
public class PoisonClickHandler : EnemyGlyphClickHandler
{
    public PoisonClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
        : base(_oldClickHandler, _glyph)
    {
    }

    protected override GameEvent CreateCastEvent(EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return new PoisonGlyphCastEvent(GameManager.player, glyph, _enemy);
    }
}
