/// <summary>
/// Hidden multi-quest listing BridgeTrollQuest01 as required, whose completion queues WitchQuest06,
/// the last shown witch quest.
/// </summary>
public class WitchQuest06_Intro : MultiQuestBase
{
    public WitchQuest06_Intro()
        :
        base()
    {
        requiredQuests.Add(typeof(BridgeTrollQuest01));
        
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest06));
    }
}
