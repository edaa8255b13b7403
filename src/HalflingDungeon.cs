/*
 * Configures a dungeon with two region types, a choke of 1 enemy per level and the DenIntro and
 * DenLoop songs. Build runs the base build and then refills the enemy types from InfoCarrier.
 * Outside daily runs, until StimulateEconomyQuest is complete, enemy health and damage toughness
 * are set to 0.8. It then builds one DungeonDampTileset level from a StandardGenerator.
 */
using System.Collections.Generic;
using System;

public class HalflingDungeon : DungeonBuilderBase
{
    public HalflingDungeon() : base()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.4f;
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        chokeEnemies = 1;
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
        if (!InfoCarrier.GetInfoCarrier().DailyDungeon && !KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyQuest)))
        {
            enemyHealthToughness = 0.8f;
            enemyDamageToughness = 0.8f;
        }

        BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);
    }
}
