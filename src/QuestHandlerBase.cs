/// <summary>
/// Base of a quest's handler: it watches events and sets its quest's Complete.
/// </summary>
public class QuestHandlerBase : GameEventHandler
{
    protected QuestBase parentQuest;

    public QuestHandlerBase(QuestBase _parentQuest)
        : base(10)
    {
        parentQuest = _parentQuest;
    }

    public QuestBase ParentQuest
    {
        get { return parentQuest; }
    }
}
