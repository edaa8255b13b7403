/// <summary>
/// Targeted: FireballClickHandler arms it, GlyphEffectHandler deals 4 x level magic damage.
/// </summary>
public class FireballGlyph : EffectGlyphItem
{
    public FireballGlyph()
        : base(6, typeof(LoadFireballGlyphEvent), "FireballGlyph", "G_Fireball", 1024, false)
    {
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
