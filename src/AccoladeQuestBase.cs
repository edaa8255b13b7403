/// <summary>
/// Quest base handled by AccoladeQuestHandler, with a fixed name and description that the
/// subclasses here replace after base() runs.
/// </summary>
public class AccoladeQuestBase : QuestBase
{
    public AccoladeQuestBase()
        :
        base()
    {
        questHandlerType = typeof(AccoladeQuestHandler);
        name = "An Accoldade Quest";
        description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
