/// <summary>
/// Hidden multi-quest listing CultQuest01 as required, whose completion queues WitchQuest05 into
/// the witch chain.
/// </summary>
public class WitchQuest05_Intro : MultiQuestBase
{
    public WitchQuest05_Intro()
        :
        base()
    {
        requiredQuests.Add(typeof(CultQuest01));
        
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest05));
    }
}
