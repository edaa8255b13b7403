/// <summary>
/// Sets up a hidden, unnamed quest for StartingDungeon03 whose completion only demolishes
/// StartingDungeon03_Building.
/// </summary>
public class StartDungeonQuest03 : VictoryQuestBase
{
    public StartDungeonQuest03() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon03),1);
		active = true;
        hidden = true;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon03_Building) });
    }
}
