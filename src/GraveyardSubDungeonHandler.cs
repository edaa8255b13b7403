/// <summary>
/// Handles only the first GraveStoneReadEvent01: it queues a level 5 Pravesh spawn at cell (3, 3)
/// of the current grid and a blink there, and the flag stops any repeat summon.
/// </summary>
public class GraveyardSubDungeonHandler : GameEventHandler
{
    bool summonPravesh;
    bool summonThrawn;

    public GraveyardSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(GraveStoneReadEvent01));
    }

    public virtual void ProcessGameEvent(GraveStoneReadEvent01 _event)
    {
        if(!summonPravesh)
        {
            EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(Pravesh), 5, GameManager.gridManager.CurrentGrid, new GridPos(3, 3), null));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 3), 0.001f));

            summonPravesh = true;
        }
    }
}
