/// <summary>
/// Targeted: SwapGlyphClickHandler arms it, GlyphEffectHandler swaps the player and the enemy.
/// </summary>
public class SwapGlyph : EffectGlyphItem
{
    public SwapGlyph()
        : base(4, typeof(LoadSwapGlyphEvent), "SwapGlyph", "G_Swap", 1035, false)
    {
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
