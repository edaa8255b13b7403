/// <summary>
/// Targeted: KnockBackClickHandler arms it, GlyphEffectHandler deals 2 x level magic damage as a knock back.
/// </summary>
public class KnockBackGlyph : EffectGlyphItem
{
    public KnockBackGlyph()
        : base(4, typeof(LoadKnockBackGlyphEvent), "KnockBackGlyph", "G_KnockBack", 1027, false)
    {
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
