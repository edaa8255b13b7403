/// <summary>
/// The first quest of every kingdom, added and completed as it is made: the tutorial dungeon and
/// its quest appear. A player's very first profile takes the basic tutorial (its dungeon on the
/// map); any other takes the live-fire tutorial, which starts at once.
/// </summary>
public class TutorialRootQuest : QuestBase
{
    public TutorialRootQuest()
    {
        active = true;
        hidden = true;

        AddCompletionEvent(typeof(SetKingdomGoldEvent), new object[] { 0 });
        if (InfoCarrier.GetInfoCarrier().ForceBasicTutorial)
        {
            AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon01_Building) });
            AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(TutorialDungeon01Quest) });
        }
        else
        {
            AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeonLiveFire_Building) });
            AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(TutorialLiveFireQuest) });
        }

        name = "TUTORIAL ROOT";
        description = "STARTS THE TUTORIAL";
    }
}
