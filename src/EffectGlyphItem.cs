using System;

/// <summary>
/// A glyph whose work GlyphEffectHandler does: holding one registers the handler. Its texts are
/// InvItemName_NAME, InvItemDescription_NAME, InvItemExplanation_NAME and InvItemLongDesc_NAME.
/// </summary>
public class EffectGlyphItem : GlyphItem
{
    public EffectGlyphItem(int _manaCost, Type _loadEvent, string _textName, string _spriteName, int _spriteNumber, bool _spendManaImmediately)
        : base(10, 50, _manaCost, _loadEvent, TextManager.getTextManager().GetText("InvItemName_" + _textName), _spriteName)
    {
        spendManaImmediately = _spendManaImmediately;
        description = TextManager.getTextManager().GetText("InvItemDescription_" + _textName);
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_" + _textName);
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_" + _textName);
        spriteNumber = _spriteNumber;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
