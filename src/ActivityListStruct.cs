/// <summary>
/// One entry of the run's activity list on the score screen: a level reached, a boon taken, an
/// enemy killed, a god worshipped or an item found. Only the field for its kind is set.
/// </summary>
public struct ActivityListStruct
{
    public int levelUp;
    public bool boonTaken;
    public BoonTakenStruct boonTakenStruct;
    public EnemyBase enemy;
    public GodBase god;
    public InventoryItem item;
}
