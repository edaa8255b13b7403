/// <summary>
/// Hidden multi-quest listing WizardGatewayQuest01 as required, whose completion queues
/// WitchQuest04 into the witch chain.
/// </summary>
public class WitchQuest04_Intro : MultiQuestBase
{
    public WitchQuest04_Intro()
        :
        base()
    {
        requiredQuests.Add(typeof(WizardGatewayQuest01));
        
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest04));
    }
}
