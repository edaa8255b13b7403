/*
 * Keeps the score sheet for one dungeon run and decides which accolades the run earns or loses,
 * based on the game events passed to the ProcessGameEvent overloads. The constructor seeds
 * scoreData and the candidate accolade list, then each overload adds to counters, appends entries
 * to scoreData.activityList, or adds and drops accolades as events arrive. Accolades are tracked
 * in two places: scoreData.accolades holds the instances still in play, while the gainedBadges and
 * lostBadges flag sets record what was won or forfeited. A DungeonExitEvent turns the totals into
 * loot and gold and passes them to the InfoCarrier. It then queues an EncouragementsShowEvent,
 * whose handler picks the next scene and shows the closing speech bubble.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScoreHandler : GameEventHandler
{
    /// <summary>
    /// Run totals and lists that the DungeonExitEvent handler passes to the InfoCarrier as
    /// ScoreData.
    /// </summary>
    public ScoreData scoreData;
    private int poisonCount;
    private int burnCount;
    /// <summary>
    /// True while every preparation slot counted so far allows the Purist accolade; it is worked
    /// out once in the constructor.
    /// </summary>
    private bool pure;
    /// <summary>
    /// Set by the first MoveEvent, so the Purist accolade is settled only once, on the first move.
    /// </summary>
    private bool pureChecked;
    /// <summary>
    /// Stays false until the first kill that counts, so the Cheeky bonus check in the
    /// EnemyDeathEvent handler runs on that kill only.
    /// </summary>
    private bool firstKill;
    /// <summary>
    /// Starts true and becomes false once a counted kill has a level at or below the player's
    /// level; it never returns to true.
    /// </summary>
    private bool cheeky;
    private bool godsExist;
    /// <summary>
    /// Once set, stops the encouragement bubble from showing again. Tutorial dungeons set it before
    /// the bubble check, so they never show it.
    /// </summary>
    private bool seenEncouragements;
    /// <summary>
    /// Distinct item types the player has used, so scoreData.itemsUsed counts each type once.
    /// </summary>
    private List<System.Type> usedItems;
    /// <summary>
    /// Static, so every instance shares it; the constructor sets it and DungeonExitEvent sets it
    /// again before handing data over.
    /// </summary>
    public static InfoCarrier infoCarrier;

    /// <summary>
    /// Flags of accolades this run has earned; they only accumulate through AddAccolade.
    /// </summary>
    public AccoladesEnum gainedBadges;
    public AccoladesEnum lostBadges;

    #region Handlers

    /// <summary>
    /// Sets every counter to its starting value and builds the candidate accolade list from the
    /// InfoCarrier's shop count, god list and preparation slots.
    /// </summary>
    public ScoreHandler():
        base(100)
    {
        scoreData.victory = false;
        scoreData.insurance = false;
        scoreData.survival = true;
        scoreData.numSteps = 0;
        scoreData.numAttacks = 0;
        scoreData.numManaSpend = 0;

        scoreData.bossList = new List<System.Type>();
        scoreData.accolades = new List<AccoladeBase>();
        scoreData.activityList = new List<ActivityListStruct>();

        scoreData.playTime = 0;
        scoreData.totalDamageDealt = 0;
        scoreData.totalDamageTaken = 0;
        scoreData.healthRegen = 0;
        scoreData.healthTiles = 0;
        // The wasted and total tile counters start nine below zero, so the first nine counted
        // tiles bring them to zero; for example, 12 wasted reveals leave wastedTiles at 3.
        scoreData.healthTilesWasted = 0 - 9; // initial level-up doesn't count
        scoreData.manaRegen = 0;
        scoreData.manaTiles = 0;
        scoreData.manaTilesWasted = 0 - 9; // initial level-up doesn't count
        scoreData.wastedTiles = 0 - 9; // initial level-up doesn't count
        scoreData.totalTiles = 0 - 9; // initial level-up doesn't count
        scoreData.totalXP = 0;
        scoreData.bonusXP = 0;
        scoreData.conversionPoints = 0;
        scoreData.bossDmgPercent = 0;
        scoreData.numLevelUps = 0;
        scoreData.pietyGained = 0;
        scoreData.goldSpent = 0;
        scoreData.itemsUsed = 0;

        // Level 1 is added to scoring screen automatically, so add a 0 to compensation and set
        // up level 1 on level up tally.
        ActivityListStruct levelActivity;
        levelActivity = new ActivityListStruct();
        levelActivity.levelUp = 1;
        scoreData.activityList.Add(levelActivity);

        usedItems = new List<System.Type>();

        // Every event type listed here has a matching ProcessGameEvent overload below, so adding a
        // handler means adding both the overload and its type.
        typeList.Add(typeof(EnemyReviveEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(ExperienceEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(ConfirmInsuranceEvent));
        typeList.Add(typeof(DungeonDeathExitEvent));
        typeList.Add(typeof(DungeonExitEvent));
        typeList.Add(typeof(PuzzleVictoryEvent));
        typeList.Add(typeof(EncouragementsShowEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(RecordPlayerTakeDamageEvent));
        typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerPietyEvent));
        typeList.Add(typeof(SpendGoldEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(PotionShopPickupEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(ToggleBloodPowerGlyphEvent));
        typeList.Add(typeof(WorshipGodEvent));
        typeList.Add(typeof(ConvertGodEvent));
        typeList.Add(typeof(PactAcceptEvent));
        typeList.Add(typeof(LogBoonTakenEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));

        // Fills the static field before GetEncouragementString or the exit handlers read it.
        infoCarrier = InfoCarrier.GetInfoCarrier();

        gainedBadges = AccoladesEnum.None;
        lostBadges = AccoladesEnum.None;

        // start off accolade tracking vars
        poisonCount = 0;
        burnCount = 0;
        cheeky = true;
        // These four candidates are always in the list at the start; each is dropped later by the
        // event that forfeits it.
        scoreData.accolades.Add(new WarmongerAccolade());
        scoreData.accolades.Add(new PotionAccolade());
        scoreData.accolades.Add(new NoConversionAccolade());
        scoreData.accolades.Add(new SpecialistAccolade());
        // NoSpending is a candidate only when the dungeon has more than one shop, so a run with
        // one shop or none can never hold it.
        if (InfoCarrier.GetInfoCarrier().ShopCount > 1)
        {
            scoreData.accolades.Add(new NoSpendingAccolade());
        }
        // Faithless is a candidate only when the dungeon offers gods; the god handlers drop it,
        // and dropping it when it is absent does nothing.
        if (InfoCarrier.GetInfoCarrier().GodTypes.Count > 0)
        {
            scoreData.accolades.Add(new FaithlessAccolade());
        }
        // validToken records whether any ViciousToken slot was found, so the Vicious accolade ends
        // up either gained or lost.
        pure = true;
        bool validToken = false;
        pureChecked = false;
        // A slot keeps pure true only when it is a ViciousToken, or a PotionSlot holding nothing
        // but health and mana potions. For example, a PotionSlot that also holds any other potion
        // item sets pure to false.
        foreach(BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
        {
            if(slot.GetType() == typeof(ViciousToken))
            {
                // The instance goes into the list and AddAccolade records its flag in
                // gainedBadges; AddAccolade itself never touches the list.
                scoreData.accolades.Add(new ViciousAccolade());
                AddAccolade(typeof(ViciousAccolade));
                validToken = true;
            }
            if (slot.GetType() != typeof(PotionSlot) && slot.GetType() != typeof(ViciousToken))
                pure = false;
            else if (slot.GetType() == typeof(PotionSlot))
            {
                foreach(InventoryItem item in ((PotionSlot)slot).PotionList)
                {
                    if (item.GetType() != typeof(HealthPotionItem) && item.GetType() != typeof(ManaPotionItem))
                    {
                        pure = false;
                    }
                }
            }
        }
        // Without a token, the accolade is added and then removed straight away. This puts its
        // flag in lostBadges and raises an AccoladeRemovedEvent, so the scoring screen can show it
        // as missed.
        if (!validToken)
        {
            scoreData.accolades.Add(new ViciousAccolade());
            RemoveAccolade(typeof(ViciousAccolade));
        }
        // Purist is always added here; the first MoveEvent then either confirms it in gainedBadges
        // or removes it, depending on pure.
        scoreData.accolades.Add(new PuristAccolade());
    }

    /// <summary>
    /// Builds a throwaway instance of the accolade type only to read its FlagEnum and OR it into
    /// gainedBadges; callers add the matching instance to scoreData.accolades themselves.
    /// </summary>
    public void AddAccolade(System.Type _type)
    {
        AccoladeBase newAccolade = (AccoladeBase)InstanceBuilder.Build(_type);
        gainedBadges = gainedBadges | newAccolade.FlagEnum;
    }

    /// <summary>
    /// Removes every instance of the exact type from scoreData.accolades. For each one it queues an
    /// AccoladeRemovedEvent and ORs its flag into lostBadges. If no instance matches, nothing
    /// happens, so repeated calls from recurring events are harmless.
    /// </summary>
    public void RemoveAccolade(System.Type _type)
    {
        // Matches are gathered first and removed afterwards, because removing from
        // scoreData.accolades while iterating it would invalidate the foreach.
        List<AccoladeBase> purge = new List<AccoladeBase>();
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            if (accolade.GetType() == _type)
                purge.Add(accolade);
        }
        foreach (AccoladeBase accolade in purge)
        {
            scoreData.accolades.Remove(accolade);
            EventManager.AddEvent(new AccoladeRemovedEvent(accolade.GetType()));
            lostBadges = lostBadges | accolade.FlagEnum;
        }
    }

    /// <summary>
    /// Adds one activity entry per boon taken, holding the boon's sprite number and name for the
    /// scoring screen.
    /// </summary>
    public virtual void ProcessGameEvent(LogBoonTakenEvent _event)
    {
        ActivityListStruct activity = new ActivityListStruct();

        BoonTakenStruct boonTaken;
        boonTaken = new BoonTakenStruct();
        boonTaken.spriteNumber = _event.boonInfo.spriteNumber;
        boonTaken.toolTip = _event.boonInfo.name;

        activity.boonTaken = true;
        activity.boonTakenStruct = boonTaken;

        scoreData.activityList.Add(activity);
    }

    /// <summary>
    /// Only main-dungeon bosses go on the victory list, and NagaPrinceBoss01 is never listed. The
    /// list can hold the same type more than once, and each death removes one entry.
    /// </summary>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.parentLevel.IsMainDungeon && _event.enemyType.IsSubclassOf(typeof(EnemyBoss)) &&
            _event.enemyType != typeof(NagaPrinceBoss01))
        {
            scoreData.bossList.Add(_event.enemyType);
        }
    }
    /// <summary>
    /// A revived boss has one entry of its type taken off the list, so killing it again no longer
    /// counts toward emptying the list.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyReviveEvent _event)
    {
        if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)) && scoreData.bossList.Contains(_event.enemy.GetType()))
        {
            scoreData.bossList.Remove(_event.enemy.GetType());
        }
    }

    /// <summary>
    /// Updates Cheeky, logs the kill, handles boss-list victory, and checks whether Unstoppable is
    /// still possible. Kills marked NoExperienceEffect return early, so they do not set firstKill.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // if there was a quiet removal, don't count this as a real kill
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            return;
        }

        // Killing an enemy at or below the player's level ends the Cheeky streak. If Cheeky was
        // never gained, it is added and removed so it shows as lost. If it was already gained on
        // the first kill, it is kept.
        if (_event.enemy.Level <= _event.player.Level)
        {
            cheeky = false;
            CheekyAccolade cheekyCheck = new CheekyAccolade();
            if ((gainedBadges & cheekyCheck.FlagEnum) == 0)
            {
                scoreData.accolades.Add(new CheekyAccolade());
                RemoveAccolade(typeof(CheekyAccolade));
            }
        }

        // consider first as cheeky if no other enemy before was not a lower level
        if (cheeky && !firstKill)
        {
            // noCheekyYet guards against adding a duplicate.
            bool noCheekyYet = true;
            // Looks for a Cheeky instance already in the list, so the first-kill award cannot add
            // a second one. Example: on the first kill, an enemy at level 3 with the player at
            // level 2 adds and gains Cheeky.
            foreach(AccoladeBase accolade in scoreData.accolades)
            {
                if (accolade.GetType() == typeof(CheekyAccolade))
                    noCheekyYet = false;
            }
            if (noCheekyYet && _event.enemy.Level > _event.player.Level)
            {
                scoreData.accolades.Add(new CheekyAccolade());
                AddAccolade(typeof(CheekyAccolade));
            }
        }

        // An activity entry with an enemy set counts as one kill for the encouragement totals.
        ActivityListStruct activity = new ActivityListStruct();
        activity.enemy = _event.enemy;
        scoreData.activityList.Add(activity);

        if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("BossKill", _event.enemy.GetType().ToString(), 1));
            // Victory comes when the boss list is emptied by a death. A boss that is not on the
            // list (not from the main dungeon, or NagaPrinceBoss01) only adds to the BossKill
            // stat.
            if(scoreData.bossList.Contains(_event.enemy.GetType()))
            {
                scoreData.bossList.Remove(_event.enemy.GetType());
                if (scoreData.bossList.Count == 0)
                {
                    scoreData.victory = true;
                    EventManager.AddEvent(new DungeonVictoryEvent());
                    // The wasted-tile count is read at the moment of victory, including its
                    // starting offset of nine below zero.
                    EventManager.AddEvent(new RecordTileWasteEvent(scoreData.wastedTiles));
                    SpecialistAccolade specialAccolade = new SpecialistAccolade();
                    // Specialist is recorded as gained only if no earlier hit on the last listed
                    // boss removed it.
                    if ((specialAccolade.FlagEnum & lostBadges) == 0)
                        AddAccolade(typeof(SpecialistAccolade));
                    // Time.timeSinceLevelLoad is in seconds and the cast truncates it. Because
                    // playTime is now nonzero, the DungeonExitEvent handler will neither overwrite
                    // it nor record the DungeonTime stat.
                    scoreData.playTime = (int)Time.timeSinceLevelLoad;
                }
            }
        }
        else
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("EnemyKill", _event.enemy.GetType().ToString(), 1));
        }

        // check if we're able to earn the Unstoppable accolade
        #region Check for Unstoppable Possibility
        bool possibilityUnstoppable = true;
        // Unstoppable is ruled out if any processed EnemyPetrifyEvent hit a main-dungeon enemy
        // whose level is between 8 and 10 inclusive.
        foreach(GameEvent petrifyEvent in EventManager.GetProcessedEventsByType(typeof(EnemyPetrifyEvent)))
        {
            if (((EnemyPetrifyEvent)petrifyEvent).enemy.ParentLevel.IsMainDungeon &&
                ((EnemyPetrifyEvent)petrifyEvent).enemy.Level >= 8 &&
                ((EnemyPetrifyEvent)petrifyEvent).enemy.Level <= 10)
            {
                possibilityUnstoppable = false;
            }
        }
        // check for unstoppable
        if (possibilityUnstoppable)
        {
            // grab all enemies on current level
            GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
            for (int x = 0; x < grid.xBlocks; ++x)
            {
                for (int y = 0; y < grid.yBlocks; ++y)
                {
                    // if there was an enemy at a location and is also a level way too high
                    if (grid.IsEnemy(x, y) &&
                        grid.GetEnemy(x, y).Level >= 8 && grid.GetEnemy(x, y).Level <= 10 &&
                        !grid.GetEnemy(x,y).Effects.CheckEffect(typeof(PacifistEffect)))
                    {
                        possibilityUnstoppable = false;
                    }
                }
            }
        }

        // remove if we know we can't have unstoppable now
        if (!possibilityUnstoppable)
        {
            // If the list holds more than one Unstoppable, the loop picks the last one. That
            // instance is removed directly, with no AccoladeRemovedEvent and no change to
            // lostBadges.
            AccoladeBase unstoppable = null;
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                if (accolade.GetType() == typeof(UnstoppableAccolade))
                {
                    unstoppable = accolade;
                }
            }
            if (unstoppable != null)
                scoreData.accolades.Remove(unstoppable);
        }
        // add if we know we can have unstoppable now (add immediately rather than later so we don't gain achievements we shouldn't
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            if (accolade.GetType() == typeof(UnstoppableAccolade))
            {
                possibilityUnstoppable = false;
            }
        }
        if (possibilityUnstoppable)
        {
            scoreData.accolades.Add(new UnstoppableAccolade());
            AddAccolade(typeof(UnstoppableAccolade));
        }
        #endregion
        
        // Set last, so the Cheeky first-kill check above saw this kill as the first one.
        firstKill = true;
    }

    public virtual void ProcessGameEvent(ExperienceEvent _event)
    {
        // XP from enemies with NoExperienceEffect is ignored. An event with no enemy still counts.
        if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            return;
        }
        // totalXP is overwritten with the player's running total, while bonusXP is summed over
        // events.
        scoreData.totalXP = _event.player.TotalExperience;
        scoreData.bonusXP += _event.bonusExperience;
    }

    /// <summary>
    /// Runs the same Unstoppable check as the EnemyDeathEvent handler, but enemies on the grid are
    /// not exempted by PacifistEffect. A newly added Unstoppable goes into the list without
    /// changing gainedBadges.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        #region Check for Unstoppable Possibility
        bool possibilityUnstoppable = true;
        foreach (GameEvent petrifyEvent in EventManager.GetProcessedEventsByType(typeof(EnemyPetrifyEvent)))
        {
            if (((EnemyPetrifyEvent)petrifyEvent).enemy.ParentLevel.IsMainDungeon &&
                ((EnemyPetrifyEvent)petrifyEvent).enemy.Level >= 8 &&
                ((EnemyPetrifyEvent)petrifyEvent).enemy.Level <= 10)
            {
                possibilityUnstoppable = false;
            }
        }

        // check for unstoppable
        if (possibilityUnstoppable)
        {
            // grab all enemies on current level
            GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
            for (int x = 0; x < grid.xBlocks; ++x)
            {
                for (int y = 0; y < grid.yBlocks; ++y)
                {
                    // if there was an enemy at a location and is also a level way too high
                    if (grid.IsEnemy(x, y) &&
                        grid.GetEnemy(x, y).Level >= 8 && grid.GetEnemy(x, y).Level <= 10)
                    {
                        possibilityUnstoppable = false;
                    }
                }
            }
        }

        // remove if we know we can't have unstoppable now
        if (!possibilityUnstoppable)
        {
            AccoladeBase unstoppable = null;
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                if (accolade.GetType() == typeof(UnstoppableAccolade))
                {
                    unstoppable = accolade;
                }
            }
            if (unstoppable != null)
                scoreData.accolades.Remove(unstoppable);
        }
        // add if we know we can have unstoppable now (add immediately rather than later so we don't gain achievements we shouldn't
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            if (accolade.GetType() == typeof(UnstoppableAccolade))
            {
                possibilityUnstoppable = false;
            }
        }
        if (possibilityUnstoppable)
        {
            scoreData.accolades.Add(new UnstoppableAccolade());
        }
        #endregion
    }

    public virtual void ProcessGameEvent(ConfirmInsuranceEvent _event)
    {
        // Insurance later lets a run that did not survive keep its loot list, though not its gold.
        scoreData.insurance = true;
    }

    public virtual void ProcessGameEvent(DungeonDeathExitEvent _event)
    {
        // Ends the run as not survived and strips the inventory before exiting.
        scoreData.survival = false;

        // The removals are queued from a separate list, so the loop does not run directly over the
        // collection that GetAllItems returns while removal events for its items are added.
        List<InventoryItem> delList = new List<InventoryItem>();
        foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems())
            delList.Add(item);
        foreach (InventoryItem item in delList)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, item));
        }

        // The normal exit handling runs afterwards, with survival already false, so the loot there
        // is wiped.
        EventManager.AddEvent(new DungeonExitEvent());
    }

    /// <summary>
    /// Turns the end of the run into LootData and ScoreData on the InfoCarrier, records the win or
    /// retire stat, and then queues the closing EncouragementsShowEvent.
    /// </summary>
    public virtual void ProcessGameEvent(DungeonExitEvent _event)
    {
        // canceled exits shouldn't trigger these things
        if (_event.cancelled)
        {
            // A cancelled exit changes nothing, and no encouragement event is queued.
            return;
        }

        // check for monster head pickup
        if (scoreData.survival && scoreData.victory && !GameManager.player.Inventory.HasTrophy())
        {
            bool added = false;
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            for (int x = 0; x < grid.xBlocks; ++x)
            {
                for (int y = 0; y < grid.yBlocks; ++y)
                {
                    if (grid.HasPickups(x, y))
                    {
                        foreach (PickupBase pickup in grid.GetPickupList(x, y))
                        {
                            if (!added && pickup.GetType() == typeof(MonsterHeadInteraction) &&
                                GameManager.interfaceManager.pathManager.TestReachability(x, y, false))
                            {
                                // add the head to the inventory to capture its info
                                MonsterHeadInteraction head = pickup as MonsterHeadInteraction;
                                // A MonsterHead slot is added before the item, so AddItem has a
                                // slot of that type to place it in.
                                GameManager.player.Inventory.AddSlot(new InventorySlot(GameManager.player.Inventory, InventoryItemType.MonsterHead));
                                GameManager.player.Inventory.AddItem(head.item, false);
                                added = true;
                            }
                        }
                    }
                }
            }
        }

        scoreData.advName = GameManager.player.PlayerName;
        scoreData.female = GameManager.player.IsFemale;

        // grab time if it's not already grabbed
        if (scoreData.playTime == 0)
        {
            scoreData.playTime = (int)Time.timeSinceLevelLoad;
            EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonTime", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), scoreData.playTime));
        }

        infoCarrier = InfoCarrier.GetInfoCarrier();

        // gather information on loot and gold the player has at gameover
        LootData lootData;
        lootData = new LootData();
        // goldPocket keeps the raw gold, while goldTotal has the loot bonus added and the
        // deductions below taken off.
        lootData.goldTotal = GameManager.player.Gold;
        lootData.goldPocket = GameManager.player.Gold;
        lootData.loot = new List<InventoryItem>();
        lootData.loot.AddRange(GameManager.player.Inventory.GetAllItems());

        // convert all items to gold if dungeon has that factored in
        int ONscoreInventoryEvent_Bonus = 0;
        // Heads get their value set via CalcValue, and that value is added to the bonus only in
        // value dungeons. Other items not from the locker add half their value, rounded down; for
        // example, a value of 15 adds 7.
        if (lootData.loot.Count > 0)
        {
            foreach (InventoryItem item in lootData.loot)
            {
                // calc the value for heads now
                if ((item.ItemType & InventoryItemType.MonsterHead) > 0)
                {
                    MonsterHeadItem head = (MonsterHeadItem)item;
                    head.Value = head.CalcValue();
                    if (InfoCarrier.GetInfoCarrier().IsValueDungeon)
                        ONscoreInventoryEvent_Bonus += head.Value;
                }
                else if (!item.FromLocker)
                {
                    // take half of most gear to represent damage/wear
                    ONscoreInventoryEvent_Bonus += Mathf.FloorToInt(item.Value / 2.0f);
                }
            }
        }
        lootData.goldTotal += ONscoreInventoryEvent_Bonus;

        // Check to see if the player escaped the dungeon for anything but a victory
        if (!scoreData.survival)
        {
            if (scoreData.insurance)
            {
                lootData.goldTotal = 0;
            }
            else
            {
                lootData.goldTotal = 0;
                lootData.loot.Clear();
            }
        }

        // deduct gold allowance earned from advisor skill
        lootData.goldTotal -= InfoCarrier.GetInfoCarrier().GoldAllowance;
        if (lootData.goldTotal < 0)
            lootData.goldTotal = 0;

        // clear out gold that shouldn't be there anyway
        if (!InfoCarrier.GetInfoCarrier().IsValueDungeon)
        {
            lootData.goldTotal = 0;
            foreach (InventoryItem item in lootData.loot)
            {
                item.Value = 0;
            }
        }

        // transfer data to infocarrier for the next scene to handle
        infoCarrier.ReturnedFromDungeon = true;
        infoCarrier.LootData = lootData;

        // record dungeon difficulty for score screen
        scoreData.difficulty = GameManager.gridManager.RootDungeon.DifficultyRating;

        infoCarrier.ScoreData = scoreData;

        // adjust win/loss stats
        if (scoreData.survival)
        {
            if (scoreData.victory)
                EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonWin", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
            else
                EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonRetire", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
        }
        // Passing true means this event leads to a scene change, unlike the death-time call, which
        // passes false.
        EventManager.AddEvent(new EncouragementsShowEvent(true));
    }

    /// <summary>
    /// Builds the encouragement text and picks the next scene. It then shows one of three things:
    /// the encouragement bubble, the exit flow, or a random death message. seenEncouragements makes
    /// sure the encouragement bubble appears at most once.
    /// </summary>
    public virtual void ProcessGameEvent(EncouragementsShowEvent _event)
    {
        // if this encouragement is for the first dungeon, consider back at letting the player re-read the encouragement text sometime soon
        if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeonLiveFire) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon01) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon02) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon03) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon04))
        {
            seenEncouragements = true;
        }

        // Kills are counted from activity entries with an enemy, so quiet removals and kills with
        // NoExperienceEffect, which added no entry, are not included.
        int totalEnemies = 0;
        foreach (ActivityListStruct activity in scoreData.activityList)
        {
            if (activity.enemy != null)
            {
                totalEnemies++;
            }
        }

        string encouragementString = string.Empty;
        encouragementString += GetEncouragementString("totalDamageDealt", scoreData.totalDamageDealt, 50);
        encouragementString += GetEncouragementString("totalDamageTaken", scoreData.totalDamageTaken, 50);
        encouragementString += GetEncouragementString("totalHealthRegen", scoreData.healthRegen, 50);
        encouragementString += GetEncouragementString("totalManaSpent", scoreData.numManaSpend, 20);
        encouragementString += GetEncouragementString("totalMonsterKills", totalEnemies, 5);
        encouragementString += GetEncouragementString("totalBonusXP", scoreData.bonusXP, 10);
        encouragementString += GetEncouragementString("totalConversionPoints", scoreData.conversionPoints, 50);
        encouragementString += GetEncouragementString("bossDamagePercent", scoreData.bossDmgPercent, 10);
        encouragementString += GetEncouragementString("totalLevelUps", scoreData.numLevelUps, 2);
        encouragementString += GetEncouragementString("totalPiety", scoreData.pietyGained, 20);
        encouragementString += GetEncouragementString("totalGoldSpent", scoreData.goldSpent, 20);
        encouragementString += GetEncouragementString("totalItemsUsed", scoreData.itemsUsed, 4);

        // Puzzle dungeons and tutorials go back to the kingdom; every other run goes to the
        // scoring scene.
        string nextScene = "ScoringScene";
        if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            nextScene = "KingdomScene";
        }

        bool tutorialFlag = false;
        if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeonLiveFire) || InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon01) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon02) || InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon03) ||
            InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeon04))
        {
            tutorialFlag = true;
        }
        if (tutorialFlag)
        {
            // The run id is passed to the save record before being cleared on the InfoCarrier.
            // Clearing it first would give the record a null id.
            DungeonRunSaveData dungeonRunData = new DungeonRunSaveData(InfoCarrier.GetInfoCarrier().RunGuid, infoCarrier.SaveData.UniqueSaveID);
            // remove tutorial run guid so the player doesn't restart the same one
            InfoCarrier.GetInfoCarrier().RunGuid = null;

            dungeonRunData.Class = new TypeWrapper(infoCarrier.ClassChoice);
            dungeonRunData.Race = new TypeWrapper(infoCarrier.RaceChoice);
            dungeonRunData.Escape = scoreData.survival;
            dungeonRunData.Victory = scoreData.victory;
            dungeonRunData.Time = scoreData.playTime;
            dungeonRunData.DungeonType = new TypeWrapper(infoCarrier.Dungeon);
            AccoladesEnum badges = AccoladesEnum.None;
            // Badges for the tutorial run record come from the accolades still in the list, masked
            // by AvailableAccolades, not from gainedBadges.
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                if (((int)InfoCarrier.GetInfoCarrier().AvailableAccolades & (int)(accolade.FlagEnum)) > 0)
                {
                    badges |= accolade.FlagEnum;
                }
            }
            dungeonRunData.Badges = (int)badges;
            dungeonRunData.DailyRun = infoCarrier.DailyDungeon;
            infoCarrier.DungeonRunData = dungeonRunData;

            // put the player back in the kingdom
            nextScene = "KingdomScene";
        }

        // show encouragements screen message
        if (encouragementString.Length > 0 && !seenEncouragements && !scoreData.victory && !InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            encouragementString = TextManager.getTextManager().GetText("Encourage_header") + encouragementString;
            string encouragementPortraitTextureName = "textures/Portraits/";
            encouragementPortraitTextureName = encouragementPortraitTextureName + GameManager.player.Race.PortraitName + "/";
            encouragementPortraitTextureName += GameManager.player.Class.PortraitName;
            SpriteBase encouragementPortrait = SpriteLoader.GetSpriteLoader().CreateSprite(encouragementPortraitTextureName,
                                                                                           new Vector4(0, 0, 128, 128),
                                                                                           4.0f, 4.0f);
            // Places the balloon at the centre of the player's grid cell, shifted by the grid's
            // world position.
            Vector2 encouragementBalloonPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                                               GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            if (_event.exitGame)
            {
                PaperTextButton closeButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("UI_Exit"),1);
                // When exiting, the bubble's only button switches scenes, so the switch waits for
                // the player to close it.
                closeButton.AddEvent(InputEventType.MouseRelease, typeof(SwitchSceneEvent), new object[] { nextScene});
                SpeechBubblePanel.CreateNew(encouragementString, new List<ButtonBase>() { closeButton }, encouragementPortrait, ImageAlign.left,
                                                                                    encouragementBalloonPosition, SpeechBubbleAlign.none,
                                                                                    SpeechBubbleType.game_event);
            }
            else
                SpeechBubblePanel.CreateNew(encouragementString, encouragementPortrait, ImageAlign.left,
                                                                                    encouragementBalloonPosition, SpeechBubbleAlign.none,
                                                                                    SpeechBubbleType.game_event);
        }
        else if (_event.exitGame)
        {
            // The LiveFire tutorial offers a choice instead of switching directly. One button
            // leads to nextScene, which is the kingdom for tutorials. The other sets
            // TutorialDungeon01 and reloads the gameplay scene.
            if (InfoCarrier.GetInfoCarrier().Dungeon != typeof(TutorialDungeonLiveFire))
                EventManager.AddEvent(new SwitchSceneEvent(nextScene));
            else
            {
                List<ButtonBase> buttonList = new List<ButtonBase>();
                PaperTextButton playTutorialButton = PaperTextButton.CreateNew(4.0f, 1.0f, 
                    TextManager.getTextManager().GetText("Tutorial_PlayTutorialButton"), 1);
                playTutorialButton.AddEvent(InputEventType.MouseClick, typeof(SwitchSceneEvent), nextScene);

                PaperTextButton returnButton = PaperTextButton.CreateNew(6.0f, 1.0f, 
                    TextManager.getTextManager().GetText("Tutorial_OldTutorialButton"), 1);
                returnButton.AddEvent(InputEventType.MouseClick, typeof(SetDungeonEvent), 
                    new TutorialDungeon01(), string.Empty, false);
                returnButton.AddEvent(InputEventType.MouseClick, typeof(SwitchSceneEvent), "GameplayScene");
                buttonList.Add(returnButton);
                buttonList.Add(playTutorialButton);

                string portraitTextureName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
                SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitTextureName, new Vector4(0, 0, 128, 128),
                                                                                       2.0f, 2.0f);
                Vector2 balloonPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                                                   GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

                SpeechBubblePanel spanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Tutorial_LiveFireComplete"), 
                    buttonList, portrait, ImageAlign.left, 
                    balloonPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                EventManager.AddEvent(new UIRegisterPopupPanelEvent(spanel, 0.3f));
            }
        }
        else if (!scoreData.survival && !tutorialFlag)
        {
            // death by default occurs only when in dungeon .. some exceptions when loading errors
            int deathMessageIndex = Mathf.FloorToInt(Random.Range(0, 8));
            string deathMessageKey = deathMessageIndex.ToString();
            if (deathMessageKey.Length < 2)
                deathMessageKey = "0" + deathMessageKey;
            string deathString = string.Empty;
            deathString = TextManager.getTextManager().GetText("DungeonDeath_Message" + deathMessageKey);
            Vector2 balloonPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                                                   GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel spanel = SpeechBubblePanel.CreateNew(deathString, new List<ButtonBase>(), null, ImageAlign.left,
                                                                                balloonPosition, SpeechBubbleAlign.none,
                                                                                SpeechBubbleType.game_event);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(spanel, 0.3f));
        }

        // Set on every path, so any later call to this handler skips the encouragement bubble.
        seenEncouragements = true;
    }

    /// <summary>
    /// Logs the new level and grants MaxLevel once, at level 10 or above. Each call counts one
    /// level-up and queues a stat upload.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        ActivityListStruct activity = new ActivityListStruct();
        activity.levelUp = _event.level;
        scoreData.activityList.Add(activity);

        if(_event.level >= 10)
        {
            bool maxAccolade = true;
            // Stops at the first MaxLevel instance found, so repeated level-ups past 10 never add
            // it twice.
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                if (accolade.GetType() == typeof(MaxLevelAccolade))
                {
                    maxAccolade = false;
                    break;
                }
            }
            if(maxAccolade)
            {
                scoreData.accolades.Add(new MaxLevelAccolade());
                AddAccolade(typeof(MaxLevelAccolade));
            }
        }

        scoreData.numLevelUps++;
        EventManager.AddEvent(new UploadStatAccumulatorEvent());
    }

    /// <summary>
    /// Works like the LevelUpEvent handler, logging the level and checking MaxLevel, but it does
    /// not add to numLevelUps or queue an upload.
    /// </summary>
    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        ActivityListStruct activity = new ActivityListStruct();
        activity.levelUp = _event.level;
        scoreData.activityList.Add(activity);

        if(_event.level >= 10)
        {
            bool maxAccolade = true;
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                if (accolade.GetType() == typeof(MaxLevelAccolade))
                {
                    maxAccolade = false;
                    break;
                }
            }
            if(maxAccolade)
            {
                scoreData.accolades.Add(new MaxLevelAccolade());
                AddAccolade(typeof(MaxLevelAccolade));
            }
        }
    }

    public virtual void ProcessGameEvent(WorshipGodEvent _event)
    {
        // If the player has been worshipping God because they are supposed
        // to based on StartGodChoice, it won't count for the score displayed
        // in the Scoring scene. Undead or Vampire Damned have this requirement,
        // so it will be ignored if either is true.
        if(GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
        	return;
        }
        if(GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }

        RemoveAccolade(typeof(FaithlessAccolade));
        ActivityListStruct godActivity;
        godActivity = new ActivityListStruct();
        godActivity.god = _event.god;
        scoreData.activityList.Add(godActivity);
    }

    /// <summary>
    /// Has the same Undead and VampireDamned exemption as worship, so conversions made under those
    /// effects neither drop Faithless nor add a god entry.
    /// </summary>
    public virtual void ProcessGameEvent(ConvertGodEvent _event)
    {
        // If the player Converts their piety while they are supposed
        // to be worshipping God because of StartGodChoice, the conversion
        // score won't count to the Scoring screen. Undead or Vampire Damned
        // have this requirement, so it will be ignored if either is true.
        if(GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
        	return;
        }
        if(GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }

        RemoveAccolade(typeof(FaithlessAccolade));
        ActivityListStruct godActivity;
        godActivity = new ActivityListStruct();
        godActivity.god = _event.god;
        scoreData.activityList.Add(godActivity);
    }

    /// <summary>
    /// A pact counts as worship: it drops Faithless and logs the god, except under the same two
    /// effects.
    /// </summary>
    public virtual void ProcessGameEvent(PactAcceptEvent _event)
    {
        // If the player has been worshipping God because they are supposed
        // to based on StartGodChoice, it won't count for the score displayed
        // in the Scoring scene. Undead or Vampire Damned have this requirement,
        // so it will be ignored if either is true.
        if(GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }
        if(GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }

        RemoveAccolade(typeof(FaithlessAccolade));
        ActivityListStruct activity = new ActivityListStruct();
        activity.god = _event.god;
        scoreData.activityList.Add(activity);
    }

    /// <summary>
    /// Drinking either kind of potion forfeits the Potion accolade; later drinks find nothing to
    /// remove.
    /// </summary>
    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        RemoveAccolade(typeof(PotionAccolade));
    }

    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        RemoveAccolade(typeof(PotionAccolade));
    }

    /// <summary>
    /// Adds to damage dealt. On a boss, it updates the two specialist flags and the highest percent
    /// of boss health removed.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        scoreData.totalDamageDealt += _event.damage;

        if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            // A melee hit made while MagicDamageEffect is active counts as magical, so it clears
            // specialistPhysical instead of specialistMagical.
            if (_event.player.Effects.CheckEffect(typeof(MagicDamageEffect)))
                ((EnemyBoss)_event.enemy).specialistPhysical = false;
            else
                ((EnemyBoss)_event.enemy).specialistMagical = false;
            // Specialist is forfeited only when the hit boss is the last entry on the boss list
            // and both of its flags are now false.
            if(scoreData.bossList.Count == 1 && scoreData.bossList.Contains(_event.enemy.GetType()) &&
                !((EnemyBoss)_event.enemy).specialistMagical && !((EnemyBoss)_event.enemy).specialistPhysical)
                RemoveAccolade(typeof(SpecialistAccolade));
            // record damage to boss percent change for reporting on scoring screen
            int percentDmg = 100 - (int)((float)_event.attackInfo.enemyHealthEnd / (float)_event.enemy.HealthMax * 100);
            if (percentDmg > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = percentDmg;
            }
        }
    }

    /// <summary>
    /// A spell hit on a boss always clears specialistPhysical. Otherwise it follows the melee
    /// handler's Specialist and percent rules.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        scoreData.totalDamageDealt += _event.damage;

        if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            ((EnemyBoss)_event.enemy).specialistPhysical = false;
            if(scoreData.bossList.Count == 1 && scoreData.bossList.Contains(_event.enemy.GetType()) &&
                !((EnemyBoss)_event.enemy).specialistMagical && !((EnemyBoss)_event.enemy).specialistPhysical)
                RemoveAccolade(typeof(SpecialistAccolade));
            // record damage to boss percent change for reporting on scoring screen
            int percentDmg = 100 - (int)((float)_event.attackInfo.enemyHealthEnd / (float)_event.enemy.HealthMax * 100);
            if (percentDmg > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = percentDmg;
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Knock-back damage is the health lost, clamped at zero, so a knock-back that heals or
        // does no damage adds nothing.
        scoreData.totalDamageDealt += Mathf.Max(_event.attackInfo.enemyHealthStart - _event.attackInfo.enemyHealthEnd, 0);
    }

    /// <summary>
    /// A knock-back glyph cast on a boss clears specialistMagical and updates the boss damage
    /// percent. It adds nothing to totalDamageDealt.
    /// </summary>
    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        if (_event.target.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            ((EnemyBoss)_event.target).specialistMagical = false;
            if(scoreData.bossList.Count == 1 && scoreData.bossList.Contains(_event.target.GetType()) &&
                !((EnemyBoss)_event.target).specialistMagical && !((EnemyBoss)_event.target).specialistPhysical)
                RemoveAccolade(typeof(SpecialistAccolade));
            // record damage to boss percent change for reporting on scoring screen
            int percentDmg = 100 - (int)((float)_event.attackInfo.enemyHealthEnd / (float)_event.target.HealthMax * 100);
            if (percentDmg > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = percentDmg;
            }
        }
    }

    public virtual void ProcessGameEvent(RecordPlayerTakeDamageEvent _event)
    {
        scoreData.totalDamageTaken += _event.damage;

    }

    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        // Only an actual death marks the run as not survived and shows the death encouragements
        // right away, without a scene switch.
        if (_event.playerActuallyDied)
        {
            scoreData.survival = false;
            EventManager.AddEvent(new EncouragementsShowEvent(false));
        }
    }

    public virtual void ProcessGameEvent(PuzzleVictoryEvent _event)
    {
        // A puzzle win overrides survival too, so both flags read as a win on exit.
        scoreData.survival = true;
        scoreData.victory = true;
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        RemoveAccolade(typeof(NoConversionAccolade));
        scoreData.conversionPoints += _event.conversionAmount;
    }

    public virtual void ProcessGameEvent(SpendGoldEvent _event)
    {
        // Non-positive amounts are ignored, so refunds cannot lower goldSpent.
        if(_event.amount > 0)
        {
            scoreData.goldSpent += _event.amount;
        }
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        // A pickup drops NoSpending only if the shop's spent flag is set; the
        // PotionShopPickupEvent handler below follows the same rule.
        if (_event.shop.spent)
        {
            RemoveAccolade(typeof(NoSpendingAccolade));
        }
    }

    public virtual void ProcessGameEvent(PlayerPietyEvent _event)
    {
        // Only gains count; piety losses leave pietyGained unchanged.
        if(_event.pietyChange > 0)
        {
            scoreData.pietyGained += _event.pietyChange;
        }
    }

    public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
    {
        if (_event.shop.spent)
        {
            RemoveAccolade(typeof(NoSpendingAccolade));
        }
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Logs each item type once, on its first successful add. For example, picking up two
        // potions of one type gives one activity entry.
        if (_event.success)
        {
            bool itemAddiitonRequired = true;
            foreach(ActivityListStruct activity in scoreData.activityList)
            {
                if (activity.item != null && activity.item.GetType() == _event.item.GetType())
                    itemAddiitonRequired = false;
            }
            if (itemAddiitonRequired)
            {
                ActivityListStruct activity = new ActivityListStruct();
                activity.item = _event.item;
                scoreData.activityList.Add(activity);
            }
        }
    }

    public virtual void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        // Counts distinct item types used, not uses; a second use of a type already in usedItems
        // changes nothing.
        if (!usedItems.Contains(_event.item.GetType()))
        {
            scoreData.itemsUsed++;
            usedItems.Add(_event.item.GetType());
        }
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // A move only counts as a step if the source and target positions differ.
        if (_event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos)
        {
            scoreData.numSteps++;
        }

        // add in purist right away after being issued (where possible)
        if (!pureChecked)
        {
            pureChecked = true;
            if (!pure)
            {
                RemoveAccolade(typeof(PuristAccolade));
            }
            else
            {
                AddAccolade(typeof(PuristAccolade));
            }
        }

    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        scoreData.numAttacks++;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // Every successful mana spend adds its cost and forfeits Warmonger.
        scoreData.numManaSpend += _event.manaCost;
        RemoveAccolade(typeof(WarmongerAccolade));
    }

    public virtual void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event)
    {
        // self-hurting potentially doesn't have a mana cost so it'll just be removed.
        RemoveAccolade(typeof(WarmongerAccolade));
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
    }

    /// <summary>
    /// For each reveal that regenerates the player, sorts the tile's health and mana regen into
    /// useful or wasted and adds up the regen actually gained.
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (_event.regenPlayer)
        {
            bool wasted = true;
            // tally potion wastage
            if (player.Health == player.HealthMax || player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
            {
                scoreData.healthTilesWasted++;
            }
            else
            {
                scoreData.healthTiles++;
                int potentialHealthRegen = Mathf.Min((int)(Mathf.Round(player.Level * player.HealthRegen)), (player.HealthMax - player.Health));
                scoreData.healthRegen += Mathf.Max(potentialHealthRegen, 0);
                wasted = false;
            }
            // Mana regen is wasted at full mana or under ManaBurnEffect. Otherwise ManaRegen is
            // added, capped at missing mana.
            if (player.Mana == player.ManaMax || player.Effects.CheckEffect(typeof(ManaBurnEffect)))
            {
                scoreData.manaTilesWasted++;
            }
            else
            {
                scoreData.manaTiles++;
                scoreData.manaRegen += Mathf.Min(player.ManaRegen, (player.ManaMax - player.Mana));
                wasted = false;
            }
            // A tile counts as wasted only when both health and mana were wasted; totalTiles
            // counts every regenerating reveal.
            if (wasted)
            {
                scoreData.wastedTiles++;
            }
            scoreData.totalTiles++;
        }
    }

    /// <summary>
    /// Compares a run total with the stored value for the key and returns a formatted line ending
    /// in a newline, or an empty string.
    /// </summary>
    public string GetEncouragementString(string _key, int _value, int _nearThreshold)
    {
        string encouragement = string.Empty;
        // Nothing is returned when the key is missing, when either value is zero or less, or when
        // the two are equal.
        if (infoCarrier.EncouragementValues.ContainsKey(_key) && infoCarrier.EncouragementValues[_key] > 0 && _value > 0 &&
            infoCarrier.EncouragementValues[_key] != _value)
        {
            // Beating the stored value gives the Encourage_ text. Falling short by less than the
            // threshold gives the Encourage_near_ text. Example: stored 100 with threshold 50
            // gives a near line for 60 but none for 40.
            if (_value > infoCarrier.EncouragementValues[_key])
            {
                encouragement += string.Format(TextManager.getTextManager().GetText("Encourage_" + _key), _value, infoCarrier.EncouragementValues[_key]) + "\n";
            }
            else if (_value + _nearThreshold > infoCarrier.EncouragementValues[_key])
            {
                encouragement += string.Format(TextManager.getTextManager().GetText("Encourage_near_" + _key), _value, infoCarrier.EncouragementValues[_key]) + "\n";
            }
        }
        return encouragement;
    }

    #endregion Handlers
}
