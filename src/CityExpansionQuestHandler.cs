/// <summary>
/// The city expansion quest counts its starting dungeons' victories like any victory quest.
/// </summary>
public class CityExpansionQuestHandler : VictoryQuestHandler
{
    public CityExpansionQuestHandler(VictoryQuestBase _parentQuest)
        : base(_parentQuest)
    {
    }
}
