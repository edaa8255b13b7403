/// <summary>
/// Targeted: SwapGlyphClickHandler arms it, GlyphEffectHandler swaps the player and the enemy.
/// </summary>
public class SwapGlyph : GlyphItem
{
    public SwapGlyph()
        : base(10, 50, 4, typeof(LoadSwapGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SwapGlyph"), "G_Swap")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_SwapGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SwapGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SwapGlyph");
        spriteNumber = 1035;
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
