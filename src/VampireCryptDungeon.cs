/// <summary>
/// The vampire crypt: a maze of tombs where the undead walk, ruled by the vampire lord.
/// </summary>
public class VampireCryptDungeon : DungeonBuilderBase
{
    public VampireCryptDungeon()
    {
        // The bounds and the 1.2 toughness multipliers go to DungeonBuilderBase;
        // ViciousVampireCryptDungeon sets the same fields to 1.5.
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.2f;
        enemyDamageToughness = 1.2f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));
        bossTypeList.Add(typeof(VampireBoss));
        difficultyRating = Difficulty.Hard;

        // Clearing first replaces whatever the base constructor listed, so only the crypt music
        // remains.
        introSongList.Clear();
        introSongList.Add("CreeplightIntro");
        normalSongList.Clear();
        normalSongList.Add("CreeplightLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Base Build runs first, so the crypt's enemy types are added after it and are in the list
        // when TrimEnemiesSelectively and BuildLevel run.
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Wraith));
        TrimEnemiesSelectively();

        // ViciousVampireCryptDungeon inherits this Build unchanged, so both crypts get the same
        // maze and tileset.
        BuildLevel(_gridManager, new LabyrinthGenerator(true), new NecroTileset(), _isRoot);
    }
}
