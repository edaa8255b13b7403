/*
 * Configures a dungeon with two region types, a choke of 3 enemies per level and the DenIntro and
 * DenLoop songs. Build runs the base build and then copies the enemy types from InfoCarrier.
 * Outside daily runs, until StimulateEconomyQuest02 is complete, enemy health and damage toughness
 * are set to 0.8. It then builds one CaveTileset level from an OpenAreaGenerator.
 */
using System.Collections.Generic;
using System;

public class GnomeDungeon : DungeonBuilderBase
{
    public GnomeDungeon() : base()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.55f;
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        chokeEnemies = 3;
        chokePerLevel = true;
        //Song stuff
        introSongList.Clear();
        introSongList.Add("DenIntro");
        normalSongList.Clear();
        normalSongList.Add("DenLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Clear();
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
        if(!InfoCarrier.GetInfoCarrier().DailyDungeon && !KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyQuest02)))
        {
            enemyHealthToughness = 0.8f;
            enemyDamageToughness = 0.8f;
        }

        Tileset tileset = new CaveTileset();
        BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 2, 5, false), tileset, _isRoot);
    }
}
