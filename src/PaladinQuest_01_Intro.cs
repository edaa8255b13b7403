/// <summary>
/// Stepping stone of the paladin's challenges: waits on PriestGatewayQuest01. No further challenge follows it yet.
/// </summary>
public class PaladinQuest_01_Intro : MultiQuestBase
{
    public PaladinQuest_01_Intro()
    {
        requiredQuests.Add(typeof(PriestGatewayQuest01));
        active = true;
        hidden = true;
    }
}
