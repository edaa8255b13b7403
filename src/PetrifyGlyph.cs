/// <summary>
/// Targeted: PetrifyClickHandler arms it, GlyphEffectHandler turns the enemy into a wall.
/// </summary>
public class PetrifyGlyph : EffectGlyphItem
{
    public PetrifyGlyph()
        : base(8, typeof(LoadPetrifyGlyphEvent), "PetrifyGlyph", "G_Petrify", 1029, false)
    {
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
