/// <summary>
/// Sets up a hidden quest whose goal table lists all four gateway dungeons, each with a count of 1,
/// and sets anyOneDungeon. On completion it adds AdvisorTutChallengeQuest. In demo mode it also
/// registers a switch to UpsellScene, after that add.
/// </summary>
public class AnyGatewayQuest : VictoryQuestBase
{
    public AnyGatewayQuest() : base()
    {
        dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
		dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
		dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);
		dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);

		active = true;
		hidden = true;
		anyOneDungeon = true;

        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutChallengeQuest) });

        name = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Description");

        if (InfoCarrier.GetInfoCarrier().DemoMode)
        {
            AddCompletionEvent(typeof(SwitchSceneEvent), new object[] { "UpsellScene" });
        }
    }
}
