/// <summary>
/// Sets up a hidden, unnamed HalflingDungeon quest whose only completion effect is queuing
/// HalflingDungeonQuest_Tier1.
/// </summary>
public class HalflingDungeonQuest01 : VictoryQuestBase
{
    public HalflingDungeonQuest01() : base()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(HalflingDungeonQuest_Tier1) });


    }
}
