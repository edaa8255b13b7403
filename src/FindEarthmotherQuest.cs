/// <summary>
/// Configures a hidden quest for GodsEarthmotherSetPiece that sets both a region (SwampRegion02)
/// and a dungeon type (ThiefGatewayDungeon), handled by FindEarthmotherQuestHandler. It has no
/// toast override.
/// </summary>
public class FindEarthmotherQuest : QuestBase
{
	public FindEarthmotherQuest()
	{
		this.active = true;
		this.hidden = true;
		this.setPiece = typeof(GodsEarthmotherSetPiece);
		// Of the god quests here, only this one also sets dungeonType.
		this.dungeonType = typeof(ThiefGatewayDungeon);
		this.regionType = typeof(SwampRegion02);
		this.questHandlerType = typeof(FindEarthmotherQuestHandler);
		// In order: add GodEarthmother, queue FindTikkiTookiQuest, then add EarthPuzzles.
		this.AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]
		{
			typeof(GodEarthmother)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindTikkiTookiQuest)
		});
		this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(EarthPuzzles)
		});
		this.name = "FindGlowingGuardian";
		this.description = "FindGlowingGuardian";
	}
}
