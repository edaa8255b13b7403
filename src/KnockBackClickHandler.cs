/// <summary>
/// Targeting for the knock back glyph, which pushes an enemy back (GlyphEffectHandler applies the cast).
/// </summary>
public class KnockBackClickHandler : EnemyGlyphClickHandler
{
    public KnockBackClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
        : base(_oldClickHandler, _glyph)
    {
    }

    protected override GameEvent CreateCastEvent(EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        return new KnockBackGlyphCastEvent(GameManager.player, glyph, _enemy, _attackInfo);
    }
}
