/// <summary>
/// Arms the compression seal: the next inventory item picked is shrunk to stack (CompressionSealClickHandler).
/// </summary>
public class CompressionSealItem : SealItem
{
	public CompressionSealItem()
		: base("CompressionSeal", 25655)
	{
	}

	protected override GameEventHandler CreateClickHandler(GameEventHandler _oldClickHandler)
	{
		return new CompressionSealClickHandler(_oldClickHandler, this);
	}
}
