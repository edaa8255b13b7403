/// <summary>
/// Targeted: PoisonClickHandler arms it, GlyphEffectHandler poisons the enemy with one stack a level.
/// </summary>
public class PoisonGlyph : GlyphItem
{
    public PoisonGlyph()
        : base(10, 50, 4, typeof(LoadPoisonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PoisonGlyph"), "G_Poison")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PoisonGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PoisonGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PoisonGlyph");
        spriteNumber = 1030;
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
