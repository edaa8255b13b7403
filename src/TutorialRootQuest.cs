/// <summary>
/// The first quest of every kingdom, added and completed as it is made: the tutorial dungeons and
/// their quests appear. The live-fire tutorial is offered unless the basic one is forced (the very
/// first profile of a player).
/// </summary>
public class TutorialRootQuest : QuestBase
{
    public TutorialRootQuest()
    {
        active = true;
        hidden = true;

        AddCompletionEvent(typeof(SetKingdomGoldEvent), new object[] { 0 });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon01_Building) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(TutorialDungeon01Quest) });
        if (!InfoCarrier.GetInfoCarrier().ForceBasicTutorial)
        {
            AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeonLiveFire_Building) });
            AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(TutorialLiveFireQuest) });
        }

        name = "TUTORIAL ROOT";
        description = "STARTS THE TUTORIAL";
    }
}
