/// <summary>
/// Stepping stone of the fighter's challenges: waits on WarriorGatewayQuest01. No further challenge follows it yet.
/// </summary>
public class FighterQuest_02_Intro : MultiQuestBase
{
    public FighterQuest_02_Intro()
    {
        requiredQuests.Add(typeof(WarriorGatewayQuest01));
        active = true;
        hidden = true;
    }
}
