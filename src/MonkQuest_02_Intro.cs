/// <summary>
/// Stepping stone of the monk's challenges: waits on PriestGatewayQuest01. No further challenge follows it yet.
/// </summary>
public class MonkQuest_02_Intro : MultiQuestBase
{
    public MonkQuest_02_Intro()
    {
        requiredQuests.Add(typeof(PriestGatewayQuest01));
        active = true;
        hidden = true;
    }
}
