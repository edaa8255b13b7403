/// <summary>
/// A boss: an enemy with a description, a location and a line it speaks once (hasSpoken). The
/// specialist flags start true and are cleared by ScoreHandler once the boss takes physical or
/// magical damage, for the Specialist accolade.
/// </summary>
public class EnemyBoss : EnemyBase
{
    protected string description;
    protected string location;
    protected string speech;
    public bool hasSpoken;
    public bool specialistPhysical;
    public bool specialistMagical;

    public EnemyBoss(int _level)
        : base(_level)
    {
        isBoss = true;
        description = string.Empty;
        location = string.Empty;
        speech = string.Empty;
        hasSpoken = false;
        specialistPhysical = true;
        specialistMagical = true;
    }

    public string Description { get { return description; } }
    public string Location { get { return location; } }
    public string Speech { get { return speech; } }
}
