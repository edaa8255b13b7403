/// <summary>
/// The kingdom's screens; SetStateEvent switches between them and every building and panel
/// shows itself for the current one. DEFAULT is the state before the first switch.
/// </summary>
public enum KingdomState
{
    DEFAULT,
    Normal,
    Building,
    Map,
    Outpost,
    Overview,
    Quest,
    QuestCompletion,
    TaskCompletion,
    RaceClassChoice,
    Preparation,
    Selling,
    Adventure,
    DailyPreparation
}
