/// <summary>
/// The player's race. Subclasses pass their name, description, texture and conversion threshold
/// to the constructor and set the sheet, portrait and sprite fields; SetupStats and
/// SetupHandlers run from PlayerObject after the defaults, race before class.
/// </summary>
public class PlayerRace
{
    protected string name;
    protected string description;
    protected string texture;
    protected int conversionThreshold;
    protected bool isFemale;
    protected string sheetName;
    protected string portraitName;
    protected int spriteNum;
    protected string nameListKey;
    protected int buildingSpriteNum;
    protected bool hasFemaleVersions;
    protected bool isMonsterRace;
    protected bool showCodex;

    public PlayerRace(string _name, string _description, string _texture, int _conversionThreshold, bool _female)
    {
        name = _name;
        description = _description;
        texture = _texture;
        conversionThreshold = _conversionThreshold;
        isFemale = _female;
        sheetName = string.Empty;
        portraitName = "Human";
        spriteNum = 0;
        nameListKey = string.Empty;
        buildingSpriteNum = 0;
        hasFemaleVersions = false;
        isMonsterRace = false;
        showCodex = true;
    }

    public string Name { get { return name; } }
    public string Description { get { return description; } }
    public string PortraitName { get { return portraitName; } }
    public int SpriteNum { get { return spriteNum; } }
    public string NameListKey { get { return nameListKey; } }
    public bool IsMonsterRace { get { return isMonsterRace; } }
    public bool ShowCodex { get { return showCodex; } }

    /// <summary>
    /// Sets the race's conversion threshold on the player.
    /// </summary>
    public virtual void SetupStats(PlayerObject _player)
    {
        _player.ConversionThreshold = conversionThreshold;
    }

    public virtual void SetupHandlers(PlayerObject _player)
    {
    }

    /// <summary>
    /// Flat damage the race adds to each of the player's blows.
    /// </summary>
    public virtual int CalcDamage(PlayerObject _player, EnemyBase _enemy)
    {
        return 0;
    }
}
