/// <summary>
/// Targeted: PoisonClickHandler arms it, GlyphEffectHandler poisons the enemy with one stack a level.
/// </summary>
public class PoisonGlyph : EffectGlyphItem
{
    public PoisonGlyph()
        : base(4, typeof(LoadPoisonGlyphEvent), "PoisonGlyph", "G_Poison", 1030, false)
    {
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
