/// <summary>
/// Targeting for the petrify glyph, which turns an enemy to stone (GlyphEffectHandler applies the cast).
/// </summary>
public class PetrifyClickHandler : EnemyGlyphClickHandler
{
    public PetrifyClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
        : base(_oldClickHandler, _glyph)
    {
    }

    protected override GameEvent CreateCastEvent(EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return new PetrifyGlyphCastEvent(GameManager.player, glyph, _enemy);
    }
}
