/// <summary>
/// The warlord's first class dungeon: an easy open cave where goblins and goats gather.
/// </summary>
public class EasyWarlordDungeon : DungeonBuilderBase
{
    public EasyWarlordDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        difficultyRating = Difficulty.Easy;

        // Clearing first makes these the only intro and loop songs, instead of adding to any the
        // base class put there.
        introSongList.Clear();
        introSongList.Add("JungleIntro");
        normalSongList.Clear();
        normalSongList.Add("JungleLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // The enemy types are added after base.Build and before the trim, so
        // TrimEnemiesSelectively works on a list that includes them.
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(Goat));
        TrimEnemiesSelectively();

        // The level is built last, from an open area generator and a cave tileset, once the enemy
        // list is final.
        BuildLevel(_gridManager, new OpenAreaGenerator(30, 20, 20, 2, 4, true), new CaveTileset(), _isRoot);
    }
}
