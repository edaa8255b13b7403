/*
 * Each ProcessGameEvent overload takes one of the event types that the constructor lists, and all
 * of them work on the shared KingdomManager.kingdom and the InfoCarrier singleton. Changes to the
 * kingdom are recorded with KingdomManager.AddSaveEvent, and most are followed by SaveKingdom,
 * which queues a save only when no save is replaying. The run is chosen through a chain of queued
 * events: SetDungeonEvent can move the map to the race and class choice, RaceChoiceEvent and
 * ClassChoiceEvent each queue CheckRaceClassRestrictionEvent, and that can move on to the
 * preparations. GoPlayEvent then reads those choices, charges the preparations and queues a save
 * and the scene switch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries out the kingdom's events: buildings and dungeons raised and pulled down, the treasury,
/// gods, preparations, the choice of dungeon, race and class, and the start of a run. The events
/// that change the kingdom go into its history, so a save replays them; while a save replays,
/// nothing is charged, animated or saved.
/// </summary>
public class KingdomHandler : GameEventHandler
{
    /// <summary>
    /// Used only by RecoverRunEvent, to load or delete the run kept by the score screen.
    /// </summary>
    private FileIO fileIO;

    /// <summary>
    /// Every event type added to typeList below has a matching ProcessGameEvent overload in this
    /// class.
    /// </summary>
    public KingdomHandler()
        : base((int)HandlerType.CommandHandler)
    {
        fileIO = new FileIO();

        typeList.Add(typeof(BuildingSpawnEvent));
        typeList.Add(typeof(BuildingDemolishEvent));
        typeList.Add(typeof(BuildingUpgradeEvent));
        typeList.Add(typeof(DungeonBuildingSpawnEvent));
        typeList.Add(typeof(DungeonBuildingDemolishEvent));
        typeList.Add(typeof(AllowBuildingUpgradeEvent));
        typeList.Add(typeof(SlotPurchaseEvent));
        typeList.Add(typeof(AddKingdomGoldEvent));
        typeList.Add(typeof(SetKingdomGoldEvent));
        typeList.Add(typeof(SetKingdomGoldCapEvent));
        typeList.Add(typeof(GrantRewardsEvent));
        typeList.Add(typeof(AddGodToKingdomEvent));
        typeList.Add(typeof(LockerAddEvent));
        typeList.Add(typeof(LockerKillEvent));
        typeList.Add(typeof(ReclaimLockerEvent));
        typeList.Add(typeof(AccoladeAvailableEvent));
        typeList.Add(typeof(SetBuildingPrepEvent));
        typeList.Add(typeof(SetPotionPrepEvent));
        typeList.Add(typeof(PrepTooltipShowWindowEvent));
        typeList.Add(typeof(RemovePrepEvent));
        typeList.Add(typeof(ClearSetupEvent));
        typeList.Add(typeof(SetDungeonEvent));
        typeList.Add(typeof(RaceChoiceEvent));
        typeList.Add(typeof(ClassChoiceEvent));
        typeList.Add(typeof(CheckRaceClassRestrictionEvent));
        typeList.Add(typeof(GoPlayEvent));
        typeList.Add(typeof(DungeonRunAttachEvent));
        typeList.Add(typeof(DungeonRunQueueUploadEvent));
        typeList.Add(typeof(ResetRandomQuestEvent));
        typeList.Add(typeof(RecoverRunEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
    }

    private static bool Loading
    {
        get { return InfoCarrier.GetInfoCarrier().IsLoading; }
    }

    /// <summary>
    /// Queued with AddEventAtEndOfQueue, unlike the follow-up events elsewhere in this class, which
    /// use AddEvent. It is skipped while a save replays, so the replay does not write the save it
    /// is reading from. The triggering event's type goes along with the profile name.
    /// </summary>
    private static void SaveKingdom(GameEvent _event)
    {
        if (!Loading)
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
    }

    #region buildings
    /// <summary>
    /// Raises a building. A level replaces whatever other level of its series stands (a replayed
    /// save holds only the spawns of the upgrades); a building already standing is left alone.
    /// </summary>
    public virtual void ProcessGameEvent(BuildingSpawnEvent _event)
    {
        Type buildingType = _event.buildingType.Type;
        // A spawn of a type that already stands returns here, before anything is built or
        // recorded, so repeated spawns do nothing.
        if (buildingType == null || KingdomManager.kingdom.GetBuilding(buildingType) != null)
            return;

        BuildingBase building = InstanceBuilder.Build(buildingType) as BuildingBase;
        if (building == null)
            return;

        // The loop runs over a copy because it removes items from Buildings, and removing from a
        // List while enumerating it would throw.
        foreach (BuildingBase other in new List<BuildingBase>(KingdomManager.kingdom.Buildings))
        {
            // The new building's SeriesBuildings decide what goes. For example, if a level-2
            // building lists its level-1 type, spawning level 2 demolishes and removes level 1.
            if (building.SeriesBuildings.Contains(other.GetType()))
            {
                other.Demolish();
                KingdomManager.kingdom.Buildings.Remove(other);
            }
        }

        // The building is added to the list before SetupBuilding runs.
        KingdomManager.kingdom.Buildings.Add(building);
        building.SetupBuilding();

        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
        // Spawning refreshes the panels. Demolishing, below, does not.
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(BuildingDemolishEvent _event)
    {
        // A demolish of a building that does not stand returns without being recorded.
        BuildingBase building = KingdomManager.kingdom.GetBuilding(_event.buildingType.Type);
        if (building == null)
            return;

        building.Demolish();
        KingdomManager.kingdom.Buildings.Remove(building);

        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
    }

    public virtual void ProcessGameEvent(BuildingUpgradeEvent _event)
    {
        // Upgrades are not recorded in the history. The new level arrives through its own
        // BuildingSpawnEvent, so this only recomputes the cost and redraws the panels.
        KingdomStateHandler.UpdatePreparationCost();
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(DungeonBuildingSpawnEvent _event)
    {
        Type buildingType = _event.dungeonType.Type;
        if (buildingType == null)
            return;

        // Dungeons are matched by their exact runtime type, and a second spawn of the same type
        // returns here unrecorded.
        foreach (DungeonBuildingBase existing in KingdomManager.kingdom.Dungeons)
        {
            if (existing.GetType() == buildingType)
                return;
        }

        DungeonBuildingBase dungeon = InstanceBuilder.Build(buildingType) as DungeonBuildingBase;
        if (dungeon == null)
            return;

        // The animate flag is set before SetupDungeon runs.
        dungeon.ShouldAnimate = _event.animate;
        KingdomManager.kingdom.Dungeons.Add(dungeon);
        dungeon.SetupDungeon();

        // Runs recorded before the dungeon existed join it now.
        foreach (DungeonRunSaveData run in new List<DungeonRunSaveData>(KingdomManager.kingdom.UnattachedRuns))
        {
            // Runs are matched against the dungeon's DungeonType property, not against GetType.
            // The list is copied because matching runs are removed from UnattachedRuns inside the
            // loop.
            if (run.DungeonType != null && run.DungeonType.Type == dungeon.DungeonType)
            {
                KingdomManager.kingdom.UnattachedRuns.Remove(run);
                dungeon.AddDungeonRun(run);
            }
        }

        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
    }

    public virtual void ProcessGameEvent(DungeonBuildingDemolishEvent _event)
    {
        // The loop does not break, so every standing dungeon of that type is removed. It iterates
        // over a copy because Dungeons is changed inside it.
        foreach (DungeonBuildingBase dungeon in new List<DungeonBuildingBase>(KingdomManager.kingdom.Dungeons))
        {
            if (dungeon.GetType() == _event.dungeonType.Type)
            {
                dungeon.Demolish();
                KingdomManager.kingdom.Dungeons.Remove(dungeon);
                KingdomManager.kingdom.RandomDungeons.Remove(dungeon);
                // Its runs still count for the quests.
                KingdomManager.kingdom.UnattachedRuns.AddRange(dungeon.DungeonRuns);
            }
        }

        // Recorded and saved even when no dungeon matched.
        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
    }

    public virtual void ProcessGameEvent(AllowBuildingUpgradeEvent _event)
    {
        Type buildingType = _event.buildingType.Type;
        // AllowedUpgrades gets no null and no duplicate entries.
        if (buildingType != null && !KingdomManager.kingdom.AllowedUpgrades.Contains(buildingType))
            KingdomManager.kingdom.AllowedUpgrades.Add(buildingType);

        BuildingBase building = KingdomManager.kingdom.GetBuilding(buildingType);
        // When the building is not standing yet, only AllowedUpgrades is changed. The event goes
        // into the history, but no save is queued here.
        if (building != null)
        {
            building.CanUpgrade = true;
            building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
        }

        KingdomManager.AddSaveEvent(_event);
    }

    /// <summary>
    /// A quest buys a building an extra preparation slot.
    /// </summary>
    public virtual void ProcessGameEvent(SlotPurchaseEvent _event)
    {
        BuildingBase building = KingdomManager.kingdom.GetBuilding(_event.buildingType.Type);
        if (building == null || _event.slotType.Type == null)
            return;

        // A building holds at most one slot of each slot type. A second purchase of that type
        // returns unrecorded.
        foreach (BuildingSlot slot in building.Slots)
        {
            if (slot.GetType() == _event.slotType.Type)
                return;
        }

        BuildingSlot newSlot = InstanceBuilder.Build(_event.slotType.Type) as BuildingSlot;
        if (newSlot == null)
            return;

        building.Slots.Add(newSlot);
        // The overlay buttons are rebuilt after the slot is added, then the overlay is redrawn for
        // the current state.
        building.SetupPrepOverlayButtons();
        building.SetStateOverlay(KingdomManager.kingdom.CurrentState);

        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
    }
    #endregion

    #region treasury
    /// <summary>
    /// Pays into or out of the treasury. Gold earned stops at the cap; a save holds the gold
    /// itself, so nothing is charged while it replays.
    /// </summary>
    public virtual void ProcessGameEvent(AddKingdomGoldEvent _event)
    {
        // While a save replays, the treasury is left alone, because the gold is restored from the
        // save.
        if (Loading)
            return;

        KingdomObject kingdom = KingdomManager.kingdom;
        int gold = kingdom.Gold + _event.amount;
        // Earnings are capped, but gold already above the cap is not cut. With Gold 90, cap 100
        // and +30, the sum 120 becomes max(100, 90) = 100. With Gold 150 and +10, the sum 160
        // becomes max(100, 150) = 150. A payment cannot go below zero: 20 − 50 gives 0.
        if (_event.amount > 0 && gold > kingdom.GoldMax)
            gold = Mathf.Max(kingdom.GoldMax, kingdom.Gold);
        kingdom.Gold = Mathf.Max(0, gold);

        EventManager.AddEvent(new AnimKingdomGoldEvent());
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(SetKingdomGoldEvent _event)
    {
        // Set without the cap or the floor of AddKingdomGoldEvent and without a Loading check. It
        // is not recorded in the history.
        KingdomManager.kingdom.Gold = _event.gold;
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(SetKingdomGoldCapEvent _event)
    {
        // The cap goes into the history, but no save is queued here.
        KingdomManager.kingdom.GoldMax = _event.goldCap;
        KingdomManager.AddSaveEvent(_event);
        KingdomManager.interfaceManager.RefreshPanels();
    }

    /// <summary>
    /// The earned rewards are paid into the treasury.
    /// </summary>
    public virtual void ProcessGameEvent(GrantRewardsEvent _event)
    {
        RewardPot pot = KingdomManager.kingdom.RewardPot;
        // During a replay the pot is emptied without paying it, so earnings from before the save
        // are not paid out again.
        if (Loading)
        {
            pot.goldEarned = 0;
            return;
        }

        if (pot.goldEarned != 0)
        {
            // Paid through AddKingdomGoldEvent, so the cap applies there. The stat, however,
            // counts the full earned amount even when the cap keeps some of it out of the
            // treasury.
            EventManager.AddEvent(new AddKingdomGoldEvent(pot.goldEarned));
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldEarned", string.Empty, pot.goldEarned));
            // Emptied after queuing, so a second GrantRewardsEvent pays nothing.
            pot.goldEarned = 0;
        }
    }
    #endregion

    #region gods, lockers, accolades
    public virtual void ProcessGameEvent(AddGodToKingdomEvent _event)
    {
        // Null gods and gods already held are ignored.
        if (_event.god == null || KingdomManager.kingdom.Gods.Contains(_event.god))
            return;

        KingdomManager.kingdom.Gods.Add(_event.god);
        // Recorded even during a replay. The church refresh and the save happen only outside a
        // replay.
        KingdomManager.AddSaveEvent(_event);

        if (!Loading)
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                // Only the exact Church_lvl2 and Church_lvl3 types get their preparation buttons
                // rebuilt.
                if (building.GetType() == typeof(Church_lvl2) || building.GetType() == typeof(Church_lvl3))
                {
                    building.SetupPrepOverlayButtons();
                    building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
                }
            }
            SaveKingdom(_event);
        }
    }

    // The lockers are kept by the sales handler; their events only go into the history here.
    public virtual void ProcessGameEvent(LockerAddEvent _event)
    {
        KingdomManager.AddSaveEvent(_event);
    }

    public virtual void ProcessGameEvent(LockerKillEvent _event)
    {
        // Of the three locker events, only the kill also queues a save. Adding and reclaiming go
        // into the history only.
        KingdomManager.AddSaveEvent(_event);
        SaveKingdom(_event);
    }

    public virtual void ProcessGameEvent(ReclaimLockerEvent _event)
    {
        KingdomManager.AddSaveEvent(_event);
    }

    /// <summary>
    /// A building makes a badge available in the runs.
    /// </summary>
    public virtual void ProcessGameEvent(AccoladeAvailableEvent _event)
    {
        if (_event.accolade != null)
            InfoCarrier.GetInfoCarrier().AvailableAccolades |= _event.accolade.FlagEnum;
    }
    #endregion

    #region preparations
    public virtual void ProcessGameEvent(SetBuildingPrepEvent _event)
    {
        BuildingBase building = _event.building;
        if (building == null)
            return;

        if (_event.selected)
        {
            // Taking a preparation costs gold that must be there.
            int cost = _event.slot.Cost;
            if (building.CurrentPrep != null)
                cost -= building.CurrentPrep.Cost;
            if (KingdomManager.kingdom.PreparationCost + cost > KingdomManager.kingdom.Gold)
            {
                // On refusal, the overlay is redrawn from the current state, and the preparations
                // are not refreshed.
                building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
                return;
            }
            building.CurrentPrep = _event.slot;
        }
        else if (building.CurrentPrep == _event.slot)
        {
            building.CurrentPrep = null;
        }

        RefreshPreparations();
    }

    /// <summary>
    /// Switches one of the witch's potions for the run, as long as the potion bag has room.
    /// </summary>
    public virtual void ProcessGameEvent(SetPotionPrepEvent _event)
    {
        OccupiedSlot slot = _event.slot;
        if (slot == null)
            return;

        PotionSlot potions = KingdomManager.kingdom.Potions;
        if (_event.selected)
        {
            // All three must hold to take a potion: the bag is below MaxSize, the full slot cost
            // fits the gold on top of PreparationCost, and the slot is not already taken.
            // Otherwise the request is ignored.
            bool room = potions.PotionList.Count < potions.MaxSize;
            bool affordable = KingdomManager.kingdom.PreparationCost + slot.Cost <= KingdomManager.kingdom.Gold;
            if (room && affordable && !slot.Toggle)
            {
                slot.Toggle = true;
                // Toggle is set even for a slot with no item, but only a real item goes into the
                // bag.
                if (slot.Item != null)
                    potions.PotionList.Add(slot.Item);
            }
        }
        else if (slot.Toggle)
        {
            slot.Toggle = false;
            if (slot.Item != null)
            {
                // Removes the first potion of the same type, not this exact instance. With two
                // potions of one type in the bag, one remains.
                for (int i = 0; i < potions.PotionList.Count; i++)
                {
                    if (potions.PotionList[i].GetType() == slot.Item.GetType())
                    {
                        potions.PotionList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        RefreshPreparations();
    }

    /// <summary>
    /// In touch mode a potion is touched instead of toggled: it is taken, or dropped if taken.
    /// </summary>
    public virtual void ProcessGameEvent(PrepTooltipShowWindowEvent _event)
    {
        // The event asks for the opposite of the slot's current Toggle, so SetPotionPrepEvent does
        // the taking or dropping and its room and gold checks. Tooltips that are not for potions
        // do nothing here.
        if (_event.isPotion && _event.slot != null)
            EventManager.AddEvent(new SetPotionPrepEvent(_event.slot, !_event.slot.Toggle));
    }

    public virtual void ProcessGameEvent(RemovePrepEvent _event)
    {
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            // Compared by reference, so every building holding this preparation loses it.
            if (building.CurrentPrep == _event.prep)
                building.CurrentPrep = null;
        }
        RefreshPreparations();
    }

    /// <summary>
    /// Forgets the chosen dungeon, race, class, quest and preparations.
    /// </summary>
    public virtual void ProcessGameEvent(ClearSetupEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.Dungeon = null;
        info.DungeonName = string.Empty;
        info.RaceChoice = null;
        info.RaceName = string.Empty;
        info.ClassChoice = null;
        info.ClassName = string.Empty;
        info.ActiveQuest = null;

        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            building.CurrentPrep = null;
            // Only OccupiedSlot slots have a Toggle to reset. The potion bag is emptied just
            // after, so it matches the untoggled slots.
            foreach (BuildingSlot slot in building.Slots)
            {
                OccupiedSlot occupied = slot as OccupiedSlot;
                if (occupied != null)
                    occupied.Toggle = false;
            }
        }
        KingdomManager.kingdom.Potions.PotionList.Clear();

        RefreshPreparations();
    }

    private void RefreshPreparations()
    {
        // The cost is recomputed before the overlays are redrawn and the building panels
        // refreshed. Every preparation handler above ends here.
        KingdomStateHandler.UpdatePreparationCost();
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
        KingdomManager.interfaceManager.RefreshBuildingPanels();
    }
    #endregion

    #region choosing the run
    /// <summary>
    /// Chooses the dungeon; a quest that cannot be done there is dropped. A dungeon chosen from
    /// the map goes on to the race and class choice.
    /// </summary>
    public virtual void ProcessGameEvent(SetDungeonEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        if (_event.dungeon == null)
            return;

        // The type of the given dungeon object is stored, not the object itself.
        info.Dungeon = _event.dungeon.GetType();
        info.DungeonName = _event.dungeonName;
        info.IsPuzzleDungeon = _event.isPuzzle;

        // A quest is kept only if the quest manager lists the new dungeon among its viable ones.
        if (info.ActiveQuest != null && !KingdomManager.questManager.GetViableDungeons(info.ActiveQuest).Contains(info.Dungeon))
            info.ActiveQuest = null;

        // Puzzle dungeons, and choices made outside the map state, only refresh the panels.
        if (!_event.isPuzzle && KingdomManager.kingdom.CurrentState == KingdomState.Map)
            EventManager.AddEvent(new SetStateEvent(KingdomState.RaceClassChoice));
        else
            KingdomManager.interfaceManager.RefreshPanels();
    }

    public virtual void ProcessGameEvent(RaceChoiceEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.RaceChoice = _event.raceType;
        info.RaceName = _event.raceName;
        // Both choice handlers queue the same check, so the pairing rules run after either choice.
        EventManager.AddEvent(new CheckRaceClassRestrictionEvent());
    }

    public virtual void ProcessGameEvent(ClassChoiceEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.ClassChoice = _event.classType;
        info.ClassName = _event.className;
        EventManager.AddEvent(new CheckRaceClassRestrictionEvent());
    }

    /// <summary>
    /// A monster race only plays its own class: choosing one sets the class, and another class
    /// drops the monster race's class again.
    /// </summary>
    public virtual void ProcessGameEvent(CheckRaceClassRestrictionEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        KingdomObject kingdom = KingdomManager.kingdom;

        // Rebuilt from scratch on each check, from the keys of every building's RaceClassTypes,
        // with no duplicates. If several buildings pair the chosen race, the last pair found
        // decides the class.
        kingdom.RestrictedRaceClassList.Clear();
        Type pairedClass = null;
        foreach (BuildingBase building in kingdom.Buildings)
        {
            foreach (KeyValuePair<Type, Type> pair in building.RaceClassTypes)
            {
                if (!kingdom.RestrictedRaceClassList.Contains(pair.Key))
                    kingdom.RestrictedRaceClassList.Add(pair.Key);
                if (pair.Key == info.RaceChoice)
                    pairedClass = pair.Value;
            }
        }

        if (pairedClass != null)
        {
            if (info.ClassChoice != pairedClass)
            {
                // The class name comes from a freshly built instance, and is empty if that build
                // fails.
                PlayerClass playerClass = InstanceBuilder.Build(pairedClass) as PlayerClass;
                info.ClassChoice = pairedClass;
                info.ClassName = playerClass != null ? playerClass.Name : string.Empty;
            }
        }
        else if (info.ClassChoice != null)
        {
            // The class of a monster race goes with that race only.
            foreach (BuildingBase building in kingdom.Buildings)
            {
                // A class that any building pairs with a race is dropped when the chosen race has
                // no pairing. For example, choosing a human after a monster race clears the
                // monster's class, while an ordinary class stays.
                if (building.RaceClassTypes.ContainsValue(info.ClassChoice))
                {
                    info.ClassChoice = null;
                    info.ClassName = string.Empty;
                    break;
                }
            }
        }

        if (kingdom.CurrentState == KingdomState.RaceClassChoice)
        {
            foreach (BuildingBase building in kingdom.Buildings)
                building.SetStateOverlay(kingdom.CurrentState);
        }

        // With AutoAdvance on, the choice state moves on to the preparations as soon as both race
        // and class are set.
        if (kingdom.AutoAdvance && kingdom.CurrentState == KingdomState.RaceClassChoice && info.RaceChoice != null && info.ClassChoice != null)
            EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));

        KingdomManager.interfaceManager.RefreshPanels();
    }

    /// <summary>
    /// Starts the run: the carrier gets the dungeon, race, class, quests, preparations and the
    /// kingdom's gods, monsters and shop pool; the preparations are paid for, the kingdom saved and
    /// the dungeon loaded.
    /// </summary>
    public virtual void ProcessGameEvent(GoPlayEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        KingdomObject kingdom = KingdomManager.kingdom;

        // Without a dungeon, race and class the run does not start, and nothing is changed.
        if (info.Dungeon == null || info.RaceChoice == null || info.ClassChoice == null)
            return;

        // Recomputed so the charge matches the current preparations. Puzzle dungeons cost nothing,
        // and when the gold falls short the run is not started.
        KingdomStateHandler.UpdatePreparationCost();
        int preparationCost = info.IsPuzzleDungeon ? 0 : kingdom.PreparationCost;
        if (preparationCost > kingdom.Gold)
            return;

        info.Preparations = new List<BuildingSlot>();
        info.EnemyTypes = new List<Type>();
        info.BossTypes = new List<Type>();
        info.GodTypes = new List<Type>(kingdom.Gods);
        info.ShopItemTypes = new List<Type>();
        info.PotionItemTypes = new List<Type>();

        // Puzzle dungeons take no preparations, monsters, bosses, potions or shop items from the
        // kingdom.
        if (!info.IsPuzzleDungeon)
        {
            foreach (BuildingBase building in kingdom.Buildings)
            {
                if (building.CurrentPrep != null)
                    info.Preparations.Add(building.CurrentPrep);

                foreach (Type enemy in building.EnemyTypes)
                {
                    if (!info.EnemyTypes.Contains(enemy))
                        info.EnemyTypes.Add(enemy);
                }
                foreach (Type boss in building.BossTypes)
                {
                    if (!info.BossTypes.Contains(boss))
                        info.BossTypes.Add(boss);
                }
                foreach (BuildingSlot slot in building.Slots)
                {
                    OccupiedSlot potionSlot = slot as OccupiedSlot;
                    // Potion types come from every OccupiedSlot holding an item, whether or not it
                    // is toggled, minus vetoed items and duplicates.
                    if (potionSlot != null && potionSlot.Item != null && !info.PotionItemTypes.Contains(potionSlot.Item.GetType())
                        && !kingdom.VetoItems.Contains(potionSlot.Item.GetType()))
                        info.PotionItemTypes.Add(potionSlot.Item.GetType());
                }
            }

            foreach (Type item in kingdom.ShopItems)
            {
                // The kingdom's shop items, minus vetoed items and duplicates.
                if (!kingdom.VetoItems.Contains(item) && !info.ShopItemTypes.Contains(item))
                    info.ShopItemTypes.Add(item);
            }
        }

        // The potions always go along, in their own slot.
        PotionSlot potions = new PotionSlot();
        // MaxSize is copied even for puzzle dungeons, but the bag stays empty there. Otherwise the
        // bag gets a new list holding the same item objects.
        potions.MaxSize = kingdom.Potions.MaxSize;
        if (!info.IsPuzzleDungeon)
            potions.PotionList = new List<InventoryItem>(kingdom.Potions.PotionList);
        info.Preparations.Add(potions);

        // The potion slot is last in the list, and it is prepared along with the building
        // preparations.
        foreach (BuildingSlot prep in info.Preparations)
            prep.PrepareRun();

        info.QuestData = info.IsPuzzleDungeon ? new List<QuestBase>() : new List<QuestBase>(KingdomManager.questManager.CurrentQuests);
        info.ForceMale = info.ActiveQuest != null && info.ActiveQuest.ForceMale;
        info.ForceFemale = false;
        info.IsValueDungeon = !info.IsPuzzleDungeon;
        info.DailyDungeon = false;
        info.ReturnedFromDungeon = false;
        info.LootData = new LootData();
        // Each run gets a new Guid. DungeonRunAttachEvent uses RunGuid to skip a run it already
        // holds.
        info.RunGuid = Guid.NewGuid().ToString();

        info.PrevDungeon = info.Dungeon;
        info.PrevRaceChoice = info.RaceChoice;
        info.PrevClassChoice = info.ClassChoice;
        info.PrevActiveQuest = info.ActiveQuest;

        // Paid now, so the save taken before the run holds the gold that is left.
        kingdom.Gold -= preparationCost;
        // The stat is recorded only when gold was actually spent.
        if (preparationCost > 0)
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldSpentPreparation", string.Empty, preparationCost));

        // Queued directly rather than through SaveKingdom, and before the scene switch.
        EventManager.AddEvent(new SaveKingdomEvent(info.ProfileName, _event.GetType()));
        EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
    }
    #endregion

    #region runs
    /// <summary>
    /// Files a run with its dungeon, or with the runs whose dungeon the kingdom lacks.
    /// </summary>
    public virtual void ProcessGameEvent(DungeonRunAttachEvent _event)
    {
        DungeonRunSaveData run = _event.dungeonRun;
        if (run == null || run.DungeonType == null)
            return;

        // Duplicates are detected by RunGuid, in the dungeon's runs or, when the kingdom lacks the
        // dungeon, among the unattached runs. A later spawn of that dungeon collects the
        // unattached ones.
        DungeonBuildingBase dungeon = KingdomManager.kingdom.GetDungeon(run.DungeonType.Type);
        if (dungeon != null)
        {
            foreach (DungeonRunSaveData known in dungeon.DungeonRuns)
            {
                if (known.RunGuid == run.RunGuid)
                    return;
            }
            dungeon.AddDungeonRun(run);
        }
        else
        {
            foreach (DungeonRunSaveData known in KingdomManager.kingdom.UnattachedRuns)
            {
                if (known.RunGuid == run.RunGuid)
                    return;
            }
            KingdomManager.kingdom.UnattachedRuns.Add(run);
        }
    }

    public virtual void ProcessGameEvent(DungeonRunQueueUploadEvent _event)
    {
        if (_event.dungeonRun == null)
            return;

        List<DungeonRunSaveData> queue = InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue;
        // The run is not queued twice, but the runs are saved again either way.
        if (!queue.Contains(_event.dungeonRun))
            queue.Add(_event.dungeonRun);
        EventManager.AddEvent(new SaveAllDungeonRunsEvent(InfoCarrier.GetInfoCarrier().ProfileName));
    }

    /// <summary>
    /// A run the score screen recorded is brought home if the kingdom never got it; a run that
    /// came home is no longer needed.
    /// </summary>
    public virtual void ProcessGameEvent(RecoverRunEvent _event)
    {
        // GoPlayEvent sets ReturnedFromDungeon to false when a run starts.
        if (InfoCarrier.GetInfoCarrier().ReturnedFromDungeon)
            fileIO.DeleteRunFromScoreScreen();
        else
            fileIO.LoadRunFromScoreScreen();
    }

    /// <summary>
    /// The live-fire tutorial hides the kingdom and is played at once: until its dungeon has been
    /// won, its building's button is pressed for the player when the kingdom has loaded.
    /// </summary>
    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        QuestBase liveFire = KingdomManager.questManager.GetCurrentQuest(typeof(TutorialLiveFireQuest));
        // Nothing happens unless the live-fire tutorial quest is current and not yet complete.
        if (liveFire == null || liveFire.Complete)
            return;

        foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
        {
            if (dungeon.GetType() != typeof(TutorialDungeonLiveFire_Building) || dungeon.BuildingButton == null)
                continue;

            foreach (DungeonRunSaveData run in dungeon.DungeonRuns)
            {
                // Any won run of the tutorial dungeon ends the handler, and no click is made.
                if (run.Victory)
                    return;
            }
            dungeon.BuildingButton.FireEvent(InputEventType.MouseClick);
        }
    }

    /// <summary>
    /// Once tasks are unlocked, the empty, finished or rerolled advisor tasks get new ones.
    /// </summary>
    public virtual void ProcessGameEvent(ResetRandomQuestEvent _event)
    {
        // Advisor tasks are left alone until TaskUnlockQuest has been completed.
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(TaskUnlockQuest)))
            return;

        TaskBase[] tasks = InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks;
        for (int i = 0; i < tasks.Length; i++)
        {
            // A forced reroll replaces every slot. Otherwise only null, empty or complete tasks
            // are replaced.
            if (tasks[i] == null || tasks[i].IsEmpty || tasks[i].Complete || _event.forceReroll)
            {
                // A completed task's gold goes into the reward pot, which GrantRewardsEvent pays
                // out later. During a replay it is not added.
                if (tasks[i] != null && tasks[i].Complete && !Loading)
                    KingdomManager.kingdom.RewardPot.goldEarned += tasks[i].CalcGoldReward();
                tasks[i] = CreateRandomTask(i);
            }
        }
    }

    /// <summary>
    /// A new task for an advisor slot: the first slot hunts the kingdom's monsters, the others
    /// pick among the run tasks.
    /// </summary>
    private TaskBase CreateRandomTask(int _slot)
    {
        List<Type> monsters = new List<Type>();
        // Monsters are collected with duplicates, so a monster listed by two buildings is twice as
        // likely to be hunted.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            monsters.AddRange(building.EnemyTypes);

        // Unity's integer Random.Range excludes its upper bound, so this asks for 3 to 7 kills.
        // Slot 0 falls through to the run tasks when no building lists monsters.
        if (_slot == 0 && monsters.Count > 0)
            return new KillMonsterTask(UnityEngine.Random.Range(3, 8), 0, new TypeWrapper(monsters[UnityEngine.Random.Range(0, monsters.Count)]));

        TypeWrapper none = new TypeWrapper();
        // Range(0, 12) gives 0 to 11, so each of the twelve tasks has a 1 in 12 chance, and 11
        // falls to the default.
        switch (UnityEngine.Random.Range(0, 12))
        {
            case 0: return new ManaSpendTask(UnityEngine.Random.Range(30, 60), 0, none);
            case 1: return new AltarDesecrateTask(1, 0, none);
            case 2: return new BuyItemTask(UnityEngine.Random.Range(2, 4), 0, none);
            case 3: return new DodgeTask(UnityEngine.Random.Range(2, 5), 0, none);
            case 4: return new LifeStealTask(UnityEngine.Random.Range(20, 40), 0, none);
            case 5: return new BonusExperienceTask(UnityEngine.Random.Range(5, 10), 0, none);
            case 6: return new GetPoisonTask(UnityEngine.Random.Range(2, 5), 0, none);
            case 7: return new GetCorrosionTask(UnityEngine.Random.Range(2, 5), 0, none);
            case 8: return new GetCurseTask(UnityEngine.Random.Range(2, 5), 0, none);
            case 9: return new GetManaBurnTask(UnityEngine.Random.Range(2, 5), 0, none);
            case 10: return new GetWeakenTask(UnityEngine.Random.Range(2, 5), 0, none);
            default: return new DeathProtectTask(1, 0, none);
        }
    }
    #endregion
}
