/*
 * Records play statistics in two ways: one-off stat lines written through FileIO at once, and
 * accumulated counts kept in InfoCarrier's StatsList and uploaded together later. Most game events
 * handled here, such as worshipping a god, making a pact, buying from a shop or wasting tiles,
 * only turn into one or both of those stat events, which this handler also takes. Accumulator keys
 * join a code and a subcode with a pipe, and UploadStatAccumulatorEvent splits them again.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatsHandler : GameEventHandler 
{
    private FileIO fileIO;

    public StatsHandler() :base(500)
    {
        fileIO = new FileIO();

        typeList.Add(typeof(SaveStatEvent));
        typeList.Add(typeof(SaveStatAccumulatorEvent));
        typeList.Add(typeof(UploadStatAccumulatorEvent));
        
        typeList.Add(typeof(WorshipGodEvent));
        typeList.Add(typeof(ConvertGodEvent));
        typeList.Add(typeof(BoonScholarPactEvent));
        typeList.Add(typeof(BoonWarriorPactEvent));
        typeList.Add(typeof(BoonAlchemistPactEvent));
        typeList.Add(typeof(BoonBodyPactEvent));
        typeList.Add(typeof(BoonSpiritPactEvent));
        typeList.Add(typeof(BoonConsensusEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(RecordGodBoonEvent));
        typeList.Add(typeof(RecordTileWasteEvent));
        typeList.Add(typeof(RecordAchieveHealthEvent));
        typeList.Add(typeof(RecordAchieveManaEvent));
        typeList.Add(typeof(RecordPlayerHealthEvent));
        typeList.Add(typeof(AccoladeRemovedEvent));
    }

    public virtual void ProcessGameEvent(SaveStatEvent _event)
    {
        // Each line is labelled with the action and the run GUID and tagged with the current
        // profile and the FileIO version.
        fileIO.SaveStat(_event.action+" "+_event.runGuid, _event.info, InfoCarrier.GetInfoCarrier().ProfileName, fileIO.Version.ToString());
    }

    public virtual void ProcessGameEvent(SaveStatAccumulatorEvent _event)
    {
        // A missing key starts at 0 before changeNum is added, so the first event of a kind sets
        // the total to its own change, which may be negative.
        if(!InfoCarrier.GetInfoCarrier().StatsList.ContainsKey(_event.statCode + "|" + _event.statSubCode))
        {
            InfoCarrier.GetInfoCarrier().StatsList.Add(_event.statCode + "|" + _event.statSubCode, 0);            
        }
        InfoCarrier.GetInfoCarrier().StatsList[_event.statCode + "|" + _event.statSubCode] += _event.changeNum;
    }

    public virtual void ProcessGameEvent(UploadStatAccumulatorEvent _event)
    {
        List<string> codes = new List<string>();
        List<string> subcodes = new List<string>();
        List<int> values = new List<int>();

        bool valuesAdded = false;

        if(InfoCarrier.GetInfoCarrier().StatsList.Count > 0)
        {
            // Only totals above zero are sent, so a key created at 0 or driven below zero is left
            // out. The totals are not reset here.
            foreach (KeyValuePair<string, int> pair in InfoCarrier.GetInfoCarrier().StatsList)
            {
                if (pair.Value > 0)
                {
                    valuesAdded = true;
                    // Splits at the first pipe, so a subcode that holds a pipe itself stays whole:
                    // a GodBoon key ending in god type, pipe, event type gives the code GodBoon
                    // and that two-part subcode.
                    codes.Add(pair.Key.Substring(0, pair.Key.IndexOf("|")));
                    subcodes.Add(pair.Key.Substring(pair.Key.IndexOf("|") + 1));
                    values.Add(pair.Value);
                }
            }

            if (valuesAdded)
            {
                fileIO.SaveStatAccumulator(codes, subcodes, values);
            }
        } 
    }

    public virtual void ProcessGameEvent(WorshipGodEvent _event)
    {
        // Worship, conversion and each pact record the same pair: a line with the god's display
        // name, and a count of one keyed by the god's type name.
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(ConvertGodEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(BoonConsensusEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodWorship", _event.god.GetType().ToString(), 1));        
    }

    public virtual void ProcessGameEvent(RecordGodBoonEvent _event)
    {
        // The subcode joins the god type and the event type with a pipe, which gives keys with two
        // pipes.
        EventManager.AddEvent(new SaveStatAccumulatorEvent("GodBoon", _event.god.GetType().ToString()+"|"+_event.GetType().ToString(), 1));
    }

    // The run's own records are kept per dungeon, as its wins and times are.
    public virtual void ProcessGameEvent(RecordTileWasteEvent _event)
    {
        // Adds the event's waste count rather than one.
        EventManager.AddEvent(new SaveStatAccumulatorEvent("TileWaste", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), _event.wasteNum));
    }

    public virtual void ProcessGameEvent(RecordAchieveHealthEvent _event)
    {
        EventManager.AddEvent(new SaveStatAccumulatorEvent("AchieveHealth", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
    }

    public virtual void ProcessGameEvent(RecordAchieveManaEvent _event)
    {
        EventManager.AddEvent(new SaveStatAccumulatorEvent("AchieveMana", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
    }

    public virtual void ProcessGameEvent(RecordPlayerHealthEvent _event)
    {
        // Health changes are summed, so losses and gains offset each other; a total at or below
        // zero is skipped on upload.
        EventManager.AddEvent(new SaveStatAccumulatorEvent("PlayerHealth", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), _event.healthChange));
    }

    public virtual void ProcessGameEvent(AccoladeRemovedEvent _event)
    {
        EventManager.AddEvent(new SaveStatAccumulatorEvent("AccoladeRemoved", _event.accoladeType.ToString(), 1));
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        // Only a shop marked spent counts as a purchase: it logs the item type once and adds one
        // to that type's bought count.
        if(_event.shop.spent)
        {
            EventManager.AddEvent(new SaveStatEvent("ShopItem", _event.shop.item.GetType().ToString()));
            EventManager.AddEvent(new SaveStatAccumulatorEvent("ShopItemBought", _event.shop.item.GetType().ToString(), 1));
        }
    }
}
