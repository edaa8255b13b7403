/// <summary>
/// Sets up a hidden, unnamed quest for StartingDungeon01 whose completion only demolishes
/// StartingDungeon01_Building.
/// </summary>
public class StartDungeonQuest01 : VictoryQuestBase
{
    public StartDungeonQuest01() : base()
    {
        dungeonGoal.Add(typeof(StartingDungeon01),1);
		active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(StartingDungeon01_Building) });

    }
}
