/// <summary>
/// Arms the transmutation seal: the next wall or inventory item picked turns into gold
/// (TransmutationSealClickHandler).
/// </summary>
public class TransmutationSealItem : SealItem
{
	public TransmutationSealItem()
		: base("TransmutationSeal", 25656)
	{
	}

	protected override GameEventHandler CreateClickHandler(GameEventHandler _oldClickHandler)
	{
		return new TransmutationSealClickHandler(_oldClickHandler, this);
	}
}
