/// <summary>
/// Targeted: PetrifyClickHandler arms it, GlyphEffectHandler turns the enemy into a wall.
/// </summary>
public class PetrifyGlyph : GlyphItem
{
    public PetrifyGlyph()
        : base(10, 50, 8, typeof(LoadPetrifyGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PetrifyGlyph"), "G_Petrify")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PetrifyGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PetrifyGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PetrifyGlyph");
        spriteNumber = 1029;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }

    public override void DoEnemyPrediction(PlayerObject _player, EnemyBase _enemy)
    {
        GlyphEffectHandler.Predict(this, _player, _enemy);
    }
}
