using System;
using System.Collections.Generic;

/// <summary>
/// The record of one run that the score screen shows: outcome, counts of what the hero did, the
/// bosses, the activities and the badges earned. A value: the run's handler fills its own copy
/// and hands it to the carrier at the end.
/// </summary>
public struct ScoreData
{
    public bool victory;
    public bool survival;
    public bool insurance;
    public string advName;
    public bool female;
    public Difficulty difficulty;

    public int numSteps;
    public int numAttacks;
    public int numManaSpend;
    public int numLevelUps;
    public int playTime;
    public int totalDamageDealt;
    public int totalDamageTaken;
    public int healthRegen;
    public int healthTiles;
    public int healthTilesWasted;
    public int manaRegen;
    public int manaTiles;
    public int manaTilesWasted;
    public int wastedTiles;
    public int totalTiles;
    public int totalXP;
    public int bonusXP;
    public int conversionPoints;
    public int bossDmgPercent;
    public int pietyGained;
    public int goldSpent;
    public int itemsUsed;

    public List<Type> bossList;
    public List<AccoladeBase> accolades;
    public List<ActivityListStruct> activityList;
}
