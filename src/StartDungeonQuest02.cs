/// <summary>
/// Sets up a hidden, unnamed quest for StartingDungeon02 whose completion only demolishes
/// StartingDungeon02_Building.
/// </summary>
public class StartDungeonQuest02 : VictoryQuestBase
{
    public StartDungeonQuest02() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon02),1);
		active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon02_Building) });
    }
}
