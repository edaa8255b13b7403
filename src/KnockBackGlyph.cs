/// <summary>
/// Targeted: KnockBackClickHandler arms it, GlyphEffectHandler deals 2 x level magic damage as a knock back.
/// </summary>
public class KnockBackGlyph : GlyphItem
{
    public KnockBackGlyph()
        : base(10, 50, 4, typeof(LoadKnockBackGlyphEvent), TextManager.getTextManager().GetText("InvItemName_KnockBackGlyph"), "G_KnockBack")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_KnockBackGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KnockBackGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_KnockBackGlyph");
        spriteNumber = 1027;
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
