/// <summary>
/// Hidden, unnamed quest on the same SteelHallDungeon goal whose completion queues
/// SteelHallQuest02.
/// </summary>
public class SteelHallQuestBasic01 : VictoryQuestBase
{
    public SteelHallQuestBasic01() : base()
    {
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);
        active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuest02) });
    }
}
