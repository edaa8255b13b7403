using System;
using System.Collections.Generic;

/// <summary>
/// A region of the world where quest set pieces can turn up as side dungeons. A dungeon lists the
/// regions it lies in (regionPool); each level build collects, per region, the set pieces of the
/// active quests placed there (SubDungeonList, with the quests in QuestList), and regions with any
/// are drawn Frequency times as likely as one with Frequency 1. Subclasses have one constructor
/// and no arguments, as the builder invokes the first constructor.
/// </summary>
public class RegionBase
{
    protected List<Type> subDungeonList;
    protected List<QuestBase> questList;
    protected int frequency;

    public RegionBase()
    {
        subDungeonList = new List<Type>();
        questList = new List<QuestBase>();
        frequency = 1;
    }

    public List<Type> SubDungeonList { get { return subDungeonList; } }
    public List<QuestBase> QuestList { get { return questList; } }
    public int Frequency { get { return frequency; } }
}
