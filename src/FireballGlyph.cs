/// <summary>
/// Targeted: FireballClickHandler arms it, GlyphEffectHandler deals 4 x level magic damage.
/// </summary>
public class FireballGlyph : GlyphItem
{
    public FireballGlyph()
        : base(10, 50, 6, typeof(LoadFireballGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FireballGlyph"), "G_Fireball")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_FireballGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FireballGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FireballGlyph");
        spriteNumber = 1024;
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
