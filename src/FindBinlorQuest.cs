/// <summary>
/// Configures a hidden quest bound to GodsBinlorSetPiece in ForestRegion02 and run by
/// FindBinlorQuestHandler. On completion it attaches four events. It does not override
/// DoCompletionToast and uses literal name and description strings.
/// </summary>
public class FindBinlorQuest : QuestBase
{
	public FindBinlorQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(GodsBinlorSetPiece);
		this.regionType = typeof(ForestRegion02);
		this.questHandlerType = typeof(FindBinlorQuestHandler);
		// Events are registered in this order: add GodBinlor to the kingdom, queue
		// FindTransmuterQuest, queue FindGodsMultiQuest, then add BinlorPuzzles.
		this.AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]
		{
			typeof(GodBinlor)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindTransmuterQuest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindGodsMultiQuest)
		});
		this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(BinlorPuzzles)
		});
		this.name = "FindBinlor";
		this.description = "FindBinlor";
	}
}
