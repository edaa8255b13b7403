/// <summary>
/// A quest that completes once the kingdom has sold trophies of numTrophies kinds of monster.
/// </summary>
public class TrophyQuestBase : QuestBase
{
    public int numTrophies;

    public TrophyQuestBase()
        : base()
    {
        numTrophies = 1;
        questHandlerType = typeof(TrophyQuestHandler);
    }
}
