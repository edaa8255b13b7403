/// <summary>
/// Configures a hidden quest bound to GodsDraculSetPiece in TundraRegion02 and handled by
/// FindDraculQuestHandler. It has no toast override and uses literal strings for its text.
/// </summary>
public class FindDraculQuest : QuestBase
{
	public FindDraculQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(GodsDraculSetPiece);
		this.regionType = typeof(TundraRegion02);
		this.questHandlerType = typeof(FindDraculQuestHandler);
		// In order: add GodDracul to the kingdom, queue FindGodsMultiQuest, then add
		// DraculPuzzles.
		this.AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]
		{
			typeof(GodDracul)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindGodsMultiQuest)
		});
		this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(DraculPuzzles)
		});
		this.name = "FindDracul";
		this.description = "FindGlowingGuardian";
	}
}
