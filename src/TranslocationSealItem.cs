/// <summary>
/// Arms the translocation seal: the next shop picked moves its item into the pack without paying
/// (TranslocationSealClickHandler).
/// </summary>
public class TranslocationSealItem : SealItem
{
	public TranslocationSealItem()
		: base("TranslocationSeal", (int)SpriteNumberBase.ITEM_SHEET3 + 14)
	{
	}

	protected override GameEventHandler CreateClickHandler(GameEventHandler _oldClickHandler)
	{
		return new TranslocationSealClickHandler(_oldClickHandler, this);
	}
}
