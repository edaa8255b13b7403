 /*
  * Runs the kingdom-side economy between dungeon runs: selling loot, pricing monster trophies, the
  * Adventurers Guild lockers, veto slots and the golden multiplier dungeon. Entering the Selling
  * state banks the run's gold, sells monster trophies through MonsterTrophySalesEvent and keeps
  * everything else as loot. Lockers and veto slots are filled by dragging: DragLockerableItemEvent
  * stores the item and button in fields. A release event then finds the target slot and, if it is
  * occupied, asks for confirmation before the matching Realease event places the item, removes it
  * from loot and saves. Several handlers skip saving or UI rebuilds while the InfoCarrier is
  * loading.
  */
 using System.Collections.Generic;
using UnityEngine;

    public class SalesHandler : GameEventHandler
    {
        /// <summary>
        /// Item taken by the latest DragLockerableItemEvent. Both drag-release handlers do nothing
        /// while it is null, and a completed placement sets it back to null.
        /// </summary>
        private InventoryItem draggedItem;
        /// <summary>
        /// Button being dragged. Once its item is placed, the button is disabled and its overlay
        /// icon hidden; the field is not cleared afterwards.
        /// </summary>
        private PrepOverlayButton draggedButton;

        public SalesHandler()
            : base(1)
        {
            typeList.Add(typeof(SetStateEvent));
            typeList.Add(typeof(RealeaseOnLockerEvent));
            typeList.Add(typeof(RealeaseOnVetoSlotEvent));
            typeList.Add(typeof(ReclaimLockerEvent));
            typeList.Add(typeof(LockerAddEvent));
            typeList.Add(typeof(LockerKillEvent));
            typeList.Add(typeof(RemoveFromLootEvent));
            typeList.Add(typeof(MonsterTrophySalesEvent));
            typeList.Add(typeof(DragLockerableItemEvent));
            typeList.Add(typeof(DragSlotReleaseEvent));
            typeList.Add(typeof(DragVetoSlotReleaseEvent));
            typeList.Add(typeof(SetEntireEconomyEvent));
            typeList.Add(typeof(SetupMultiplierDungeon));
            typeList.Add(typeof(VetoItemEvent));
            typeList.Add(typeof(VetoClearEvent));
            typeList.Add(typeof(VetoClearConfirmEvent));
            typeList.Add(typeof(AddVetoSlotEvent));
            typeList.Add(typeof(LoadRunsCompleteEvent));
        }

        public virtual void ProcessGameEvent(SetStateEvent _event)
        {
            // Only a switch into Selling does anything here; every other state passes through.
            if (_event.newState == KingdomState.Selling)
            {
                LootData _modifiedLoot = new LootData();
                // The full run total, trophies included, goes into the reward pot; only the
                // on-screen figure sent below has trophy values subtracted.
                KingdomManager.kingdom.RewardPot.goldEarned += InfoCarrier.GetInfoCarrier().LootData.goldTotal;
                EventManager.AddEvent(new GrantRewardsEvent());

                int _goldTotal = InfoCarrier.GetInfoCarrier().LootData.goldTotal;

                if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
                {
                    _modifiedLoot.loot = new List<InventoryItem>();

                    foreach (InventoryItem _item in InfoCarrier.GetInfoCarrier().LootData.loot)
                    {
                        // Flag test: any item whose ItemType includes the MonsterTrophy bit is
                        // sold rather than kept.
                        if ((_item.ItemType & InventoryItemType.MonsterTrophy) > (InventoryItemType)0)
                        {
                            EventManager.AddEvent(new MonsterTrophySalesEvent(_item.GetType(), _item.Value));
                            // A run total of 500 with one trophy worth 120 displays 380.
                            _goldTotal -= _item.Value;

                            if (KingdomManager.questManager.CompleteQuests.Contains(typeof(TaxidermistQuest))
                                || KingdomManager.questManager.CompleteQuests.Contains(typeof(TaxidermistQuestAlt)))
                            {
                                bool _willBeOverGold = false;
                                // The toast is flagged when the kingdom's gold is already above
                                // GoldMax at this point.
                                if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
                                {
                                    _willBeOverGold = true;
                                }
                                // The cast requires every trophy item to be a MonsterHeadItem.
                                EventManager.AddEvent(new UIToastAddEvent(ToastTrophyPanel.CreateNew((MonsterHeadItem)_item, _willBeOverGold)));
                            }
                        }
                        else
                        {
                            _modifiedLoot.loot.Add(_item);
                        }
                    }
                }

                EventManager.AddEvent(new UIUpdateGoldDisplay(_goldTotal));

                // Replacing LootData drops the sold trophies, leaving only the items copied into
                // _modifiedLoot.
                InfoCarrier.GetInfoCarrier().LootData = _modifiedLoot;
                // Queued at the end so panels refresh after the reward and trophy events above
                // have been processed.
                EventManager.AddEventAtEndOfQueue(new RefreshKingdomPanelsEvent());
            }
        }

        public virtual void ProcessGameEvent(MonsterTrophySalesEvent _event)
        {
            // Once GoatTowerQuest01 is complete, trophy prices no longer change.
            if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(GoatTowerQuest01)))
            {
                int _adjustValue = 0;
                int _defaultValue = 300;
                int _minValue = 75;

                // A type seen for the first time enters at 300. The new count of known types can
                // then reset or cut every price at once.
                if (!KingdomManager.kingdom.MonsterTrophyValues.ContainsKey(_event.MonsterType.Type))
                {
                    KingdomManager.kingdom.MonsterTrophyValues.Add(_event.MonsterType.Type, _defaultValue);

                    // Counts 1 to 4 set all prices to 150, 200, 250 and 300 in turn. Counts 8, 12,
                    // 14, 16 and 17 subtract 10 to 50 from all, floored at 75, and the 18th type
                    // sets all to 75.
                    switch (KingdomManager.kingdom.MonsterTrophyValues.Count)
                    {
                        case 1: SetEntireEconomy(150); break;
                        case 2: SetEntireEconomy(200); break;
                        case 3: SetEntireEconomy(250); break;
                        case 4: SetEntireEconomy(300); break;
                        case 8: ReduceEntireEconomy(10); break;
                        case 12: ReduceEntireEconomy(20); break;
                        case 14: ReduceEntireEconomy(30); break;
                        case 16: ReduceEntireEconomy(40); break;
                        case 17: ReduceEntireEconomy(50); break;
                        case 18: SetEntireEconomy(_minValue); break;
                    }
                }

                // Every sale, whether of a new type or a repeat, then takes a step off its own
                // price set by the count: none below 5 or above 17, 10 for 5 to 7, 20 for 8 to 11,
                // 30 for 12 to 14, then 40, 50 and 60.
                switch (KingdomManager.kingdom.MonsterTrophyValues.Count)
                {
                    case 5:
                    case 6:
                    case 7:  _adjustValue = 10; break;

                    case 8:
                    case 9:
                    case 10:
                    case 11: _adjustValue = 20; break;

                    case 12:
                    case 13:
                    case 14: _adjustValue = 30; break;

                    case 15: _adjustValue = 40; break;
                    case 16: _adjustValue = 50; break;
                    case 17: _adjustValue = 60; break;
                }

                // The 5th new type starts at 300, no global change applies, and it drops by 10 to
                // 290. The 1st type is set to 150 and keeps 150, because counts below 5 take no
                // step.
                KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type] -= _adjustValue;
                // No price goes below _minValue, which is 75.
                KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type] = Mathf.Max(_minValue, KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type]);
            }
        }

        public virtual void ProcessGameEvent(ReclaimLockerEvent _event)
        {
            // Locker changes work on the first Adventurers Guild building of any of the three
            // levels; without one the event is ignored.
            BuildingBase parentBuilding = null;
            foreach (BuildingBase _base in KingdomManager.kingdom.Buildings)
            {
                if (_base.GetType() == typeof(AdventurersGuild_lvl1) ||
                    _base.GetType() == typeof(AdventurersGuild_lvl2) ||
                    _base.GetType() == typeof(AdventurersGuild_lvl3))
                {
                    parentBuilding = _base;
                    break;
                }
            }
            if (parentBuilding == null)
            {
                return;
            }

            int _currentSlotIdx = -1;
            int _currentReclaimSlotIdx = -1;
            // There is no break, so if several reclaim slots hold the same item type, the last one
            // is used. Plain LockerSlots are skipped.
            foreach (BuildingSlot _slot in parentBuilding.Slots)
            {
                _currentSlotIdx++;

                if (_slot.GetType() == typeof(LockerSlot_reclaim) &&
                    _slot.Item.GetType() == _event.NewItemType.Type)
                {
                    _currentReclaimSlotIdx = _currentSlotIdx;
                }
            }

            if (_currentReclaimSlotIdx < 0)
            {
                return;
            }

            // A fresh item of the reclaimed type is built. If construction yields null, the slot
            // stays a reclaim slot.
            InventoryItem _item = (InventoryItem)InstanceBuilder.Build(_event.newItemType.Type);
            if (_item == null)
            {
                return;
            }

            // The slot object is replaced at the same index, turning the reclaim slot back into an
            // ordinary LockerSlot.
            parentBuilding.Slots.RemoveAt(_currentReclaimSlotIdx);
            parentBuilding.Slots.Insert(_currentReclaimSlotIdx, new LockerSlot(_item));
            // Cost is the item's value rounded up to the next 10: a value of 123 gives 12.3,
            // ceiling 13, cost 130, while 120 stays 120.
            parentBuilding.Slots[_currentReclaimSlotIdx].Cost = Mathf.CeilToInt((float)_item.Value / 10) * 10;

            // While loading, the slot is restored without charging the cost or queuing a save.
            if (InfoCarrier.GetInfoCarrier().IsLoading == false)
            {
                EventManager.AddEvent(new AddKingdomGoldEvent(-_event.cost));
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
            }

            KingdomManager.interfaceManager.RefreshBuildingPanels();
            parentBuilding.SetupPrepOverlayButtons();

            // Preparation is re-entered so its state setup runs again with the changed slot.
            if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
            {
                EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
            }
        }

        public virtual void ProcessGameEvent(RealeaseOnLockerEvent _event)
        {
            // Acts only while a drag is in progress and a panel was given.
            if (draggedItem != null && _event.panel != null && draggedButton != null)
            {
                if (_event.replacedItem != null)
                {
                    // Replacing an item already in the locker queues an achievement notification
                    // first.
                    EventManager.AddEvent(new LockerNotifyAchievementEvent());
                }

                EventManager.AddEvent(new LockerAddEvent(draggedItem.GetType(), _event.slotIndex));
                EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));

                draggedButton.ButtonEnabled = false;

                if (draggedButton.OverlayIcon != null)
                {
                    draggedButton.OverlayIcon.Visible = false;
                }

                // The kingdom pays half the item's value using integer division: a value of 125
                // costs 62 gold.
                EventManager.AddEvent(new AddKingdomGoldEvent(-(draggedItem.Value / 2)));

                // RemoveFromLootEvent removes every loot entry of this item's type, not only this
                // instance.
                EventManager.AddEvent(new RemoveFromLootEvent(draggedItem));

                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));

                // Only the item is cleared; draggedButton keeps pointing at the now disabled
                // button.
                draggedItem = null;
            }
        }

        public virtual void ProcessGameEvent(RealeaseOnVetoSlotEvent _event)
        {
            // Follows the same steps as a locker release, without the achievement check or the
            // gold charge.
            EventManager.AddEvent(new VetoItemEvent(draggedItem.GetType(), _event.slotIndex));
            EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));

            draggedButton.ButtonEnabled = false;

            if (draggedButton.OverlayIcon != null)
            {
                draggedButton.OverlayIcon.Visible = false;
            }

            EventManager.AddEvent(new RemoveFromLootEvent(draggedItem));

            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));

            draggedItem = null;
        }

        public virtual void ProcessGameEvent(LockerAddEvent _event)
        {
            BuildingBase parentBuilding = null;
            LockerSlot lockerSlot = null;
            foreach (BuildingBase _base in KingdomManager.kingdom.Buildings)
            {
                if (_base.GetType() == typeof(AdventurersGuild_lvl1) ||
                    _base.GetType() == typeof(AdventurersGuild_lvl2) ||
                    _base.GetType() == typeof(AdventurersGuild_lvl3))
                {
                    parentBuilding = _base;
                    break;
                }
            }
            if (parentBuilding == null)
            {
                return;
            }

            // An index past the end of Slots is ignored, and so is a slot that is not a
            // LockerSlot.
            if (parentBuilding.Slots.Count > _event.LockerIndex)
            {
                lockerSlot = parentBuilding.Slots[_event.LockerIndex] as LockerSlot;
            }

            if (lockerSlot == null)
            {
                return;
            }

            // A reclaim slot is first restored at a cost of 0 through ReclaimLockerEvent. This
            // same event is then queued again, so the add can run once the slot is an ordinary
            // LockerSlot.
            if (lockerSlot.GetType() == typeof(LockerSlot_reclaim))
            {
                EventManager.AddEvent(new ReclaimLockerEvent(lockerSlot.Item.GetType(), 0));
                EventManager.AddEvent(_event);
                return;
            }

            if (_event.newItemType.Type == null)
            {
                return;
            }

            // Only a different item type replaces the slot's item and cost; adding the same type
            // again changes nothing.
            if (lockerSlot.Item == null || lockerSlot.Item.GetType() != _event.newItemType.Type)
            {
                InventoryItem _item = (InventoryItem)InstanceBuilder.Build(_event.newItemType.Type);
                lockerSlot.Item = _item;
                lockerSlot.Cost = Mathf.CeilToInt((float)_item.Value / 10) * 10;

                // Overlay buttons are rebuilt here only outside loading. LoadRunsCompleteEvent
                // rebuilds them for every building.
                if (InfoCarrier.GetInfoCarrier().IsLoading == false)
                {
                    parentBuilding.SetupPrepOverlayButtons();
                }
            }
        }

        public virtual void ProcessGameEvent(LockerKillEvent _event)
        {
            BuildingBase parentBuilding = null;
            LockerSlot lockerSlot = null;
            foreach (BuildingBase _base in KingdomManager.kingdom.Buildings)
            {
                // The building here is the first one whose SalesItemTypes contain the whole
                // Lockerable flag, which need not be an Adventurers Guild.
                if ((_base.SalesItemTypes & InventoryItemType.Lockerable) == InventoryItemType.Lockerable)
                {
                    parentBuilding = _base;
                    break;
                }
            }
            if (parentBuilding == null)
            {
                return;
            }

            int _currentSlotIdx = -1;
            int _currentKillSlotIdx = -1;
            foreach (BuildingSlot _slot in parentBuilding.Slots)
            {
                _currentSlotIdx++;
                // The first slot of any kind holding an item of the killed type is taken. If that
                // slot is not a LockerSlot, the handler stops.
                if (_slot.Item != null && _slot.Item.GetType() == _event.KillItemType.Type)
                {
                    _currentKillSlotIdx = _currentSlotIdx;
                    lockerSlot = _slot as LockerSlot;
                    break;
                }
            }

            if (lockerSlot == null)
            {
                return;
            }

            // A slot that is already a reclaim slot is left as it is.
            if (parentBuilding.Slots[_currentKillSlotIdx].GetType() == typeof(LockerSlot_reclaim))
            {
                return;
            }

            parentBuilding.Slots.RemoveAt(_currentKillSlotIdx);
            // The same item moves into a new LockerSlot_reclaim at the same index, so
            // ReclaimLockerEvent can later restore it for a price.
            parentBuilding.Slots.Insert(_currentKillSlotIdx, new LockerSlot_reclaim(lockerSlot.Item));

            parentBuilding.SetupPrepOverlayButtons();
        }

        public virtual void ProcessGameEvent(RemoveFromLootEvent _event)
        {
            int _lootIdx = 0;
            // Every entry with the same runtime type as the event's item is removed. Stepping the
            // index back after RemoveAt re-checks the element that shifted into that position:
            // with loot [A, A, B] and A removed, index 0 is removed twice and B is kept.
            while (_lootIdx < InfoCarrier.GetInfoCarrier().LootData.loot.Count)
            {
                if (InfoCarrier.GetInfoCarrier().LootData.loot[_lootIdx].GetType() == _event.item.GetType())
                {
                    InfoCarrier.GetInfoCarrier().LootData.loot.RemoveAt(_lootIdx);
                    _lootIdx--;
                }

                _lootIdx++;
            }

            if (InfoCarrier.GetInfoCarrier().IsLoading == false)
            {
                BuildingBase invalidbuilding = null;

                foreach (BuildingBase _base in KingdomManager.kingdom.Buildings)
                {
                    // Only the first Backpack_Building gets its overlay buttons rebuilt.
                    if (_base.GetType() == typeof(Backpack_Building))
                    {
                        invalidbuilding = _base;
                        break;
                    }
                }

                if (invalidbuilding != null)
                {
                    invalidbuilding.SetupPrepOverlayButtons();
                }
            }

            // The current state is issued again. When the kingdom is in Selling, this reruns the
            // Selling branch above.
            EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        }

        public virtual void ProcessGameEvent(DragLockerableItemEvent _event)
        {
            draggedItem = _event.item;
            draggedButton = _event.button;

            // The dragged button follows the mouse, converted to world space by the main camera
            // and placed at a fixed z of -15.
            Vector3 mousePosition = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
            mousePosition.z = -15;
            draggedButton.SetDragPosition(mousePosition);
        }

        public virtual void ProcessGameEvent(DragSlotReleaseEvent _event)
        {
            if (draggedItem == null)
            {
                return;
            }

            int _slotIdx = -1;
            // The slot's index is found by reference; a slot not in the building's list ends the
            // handler.
            for (int idx = 0; idx < _event.building.Slots.Count; idx++)
            {
                if (_event.building.Slots[idx] == _event.slot)
                {
                    _slotIdx = idx;
                    break;
                }
            }

            if (_slotIdx == -1)
            {
                return;
            }

            // Only LockerSlots accept a drop; other slot types are ignored.
            LockerSlot itemSlot = _event.slot as LockerSlot;
            if (itemSlot != null)
            {
                if (itemSlot.Item != null)
                {
                    // An occupied locker needs confirmation. The argument array carries the index,
                    // the panel and the current item, which RealeaseOnLockerEvent receives as its
                    // replacedItem.
                    EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"),
                        typeof(RealeaseOnLockerEvent), new object[] { _slotIdx, _event.panel, itemSlot.Item }));
                }
                else
                {
                    EventManager.AddEvent(new RealeaseOnLockerEvent(_slotIdx, _event.panel, null));
                }
            }
        }

        public virtual void ProcessGameEvent(DragVetoSlotReleaseEvent _event)
        {
            if (draggedItem == null)
            {
                return;
            }

            int _vetoIndex = -1;
            // The veto index is the button's position in the panel's VetoButtons and is used
            // directly as an index into kingdom.VetoItems, so the two lists must line up.
            for (int idx = 0; idx < _event.panel.VetoButtons.Count; idx++)
            {
                if (_event.panel.VetoButtons[idx] == _event.button)
                {
                    _vetoIndex = idx;
                    break;
                }
            }

            if (_vetoIndex == -1)
            {
                return;
            }

            // Overwriting a filled veto slot asks for confirmation first; an empty slot is filled
            // at once.
            if (KingdomManager.kingdom.VetoItems[_vetoIndex] != null)
            {
                EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"),
                    typeof(RealeaseOnVetoSlotEvent), new object[] { _vetoIndex, _event.panel }));
            }
            else
            {
                EventManager.AddEvent(new RealeaseOnVetoSlotEvent(_vetoIndex, _event.panel));
            }
        }

        public virtual void ProcessGameEvent(VetoItemEvent _event)
        {
            // Writing the type the slot already holds does nothing, so no save is recorded.
            if (KingdomManager.kingdom.VetoItems[_event.vetoIndex] != _event.newItemType.Type)
            {
                KingdomManager.kingdom.VetoItems[_event.vetoIndex] = _event.newItemType.Type;

                // The event is recorded with AddSaveEvent even while loading; only the
                // SaveKingdomEvent is skipped during a load.
                KingdomManager.AddSaveEvent(_event);

                if (InfoCarrier.GetInfoCarrier().IsLoading == false)
                {
                    EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
                }
            }
        }

        public virtual void ProcessGameEvent(VetoClearConfirmEvent _event)
        {
            EventManager.AddEvent(new VetoClearEvent(_event.vetoIndex));
            EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));
        }

        public virtual void ProcessGameEvent(VetoClearEvent _event)
        {
            if (KingdomManager.kingdom.VetoItems[_event.vetoIndex] != null)
            {
                // Clearing writes null, the same value a newly added veto slot starts with.
                KingdomManager.kingdom.VetoItems[_event.vetoIndex] = null;

                KingdomManager.AddSaveEvent(_event);

                if (InfoCarrier.GetInfoCarrier().IsLoading == false)
                {
                    EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
                }
            }
        }

        public virtual void ProcessGameEvent(AddVetoSlotEvent _event)
        {
            // Veto slots are capped at 7; any further AddVetoSlotEvent is ignored.
            if (KingdomManager.kingdom.VetoItems.Count < 7)
            {
                KingdomManager.kingdom.VetoItems.Add(null);

                KingdomManager.AddSaveEvent(_event);

                if (InfoCarrier.GetInfoCarrier().IsLoading == false)
                {
                    EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
                }
            }
        }

        public virtual void ProcessGameEvent(SetEntireEconomyEvent _event)
        {
            // Ignored while loading, so prices are reset only by events raised outside a load.
            if (InfoCarrier.GetInfoCarrier().IsLoading == false)
            {
                SetEntireEconomy(_event.value);
            }
        }

        public virtual void ProcessGameEvent(SetupMultiplierDungeon _event)
        {
            // A victory in the previous run's golden dungeon uses up the bonus: the golden type is
            // cleared and a random-quest reset is queued at the end.
            if (InfoCarrier.GetInfoCarrier().PrevDungeon != null && InfoCarrier.GetInfoCarrier().PrevDungeon == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type)
            {
                if (InfoCarrier.GetInfoCarrier().ScoreData.victory)
                {
                    InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType = new TypeWrapper();
                    EventManager.AddEventAtEndOfQueue(new ResetRandomQuestEvent(true));
                }
            }

            if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == null)
            {
                // Random dungeons are drawn until one is neither Vicious, nor NotApplicable, nor
                // TowerDungeon01, so at least one eligible dungeon must exist.
                int idx = Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
                while (KingdomManager.kingdom.Dungeons[idx].Dungeon.DifficultyRating == Difficulty.Vicious
                    || KingdomManager.kingdom.Dungeons[idx].Dungeon.DifficultyRating == Difficulty.NotApplicable
                    || KingdomManager.kingdom.Dungeons[idx].Dungeon.GetType() == typeof(TowerDungeon01))
                {
                    idx = Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
                }

                InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType = new TypeWrapper(KingdomManager.kingdom.Dungeons[idx].Dungeon.GetType());

                if (InfoCarrier.GetInfoCarrier().IsLoading == false)
                {
                    // Saved through AddEvent rather than at the end of the queue, and only when
                    // not loading.
                    EventManager.AddEvent(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
                }
            }

            foreach (DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
            {
                // The first dungeon building of the golden type gets the localized bonus line
                // appended to its description.
                if (building.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type)
                {
                    building.Description += "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_map_golden_bonus");
                    break;
                }
            }
        }

        /// <summary>
        /// Sets every known trophy price to one value. Types not yet sold are unaffected and still
        /// enter at 300 when first sold.
        /// </summary>
        public void SetEntireEconomy(int _value)
        {
            // The keys are copied to a list first, so values can be written without looping over
            // the key collection of the dictionary being changed.
            List<System.Type> _typeCache = new List<System.Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
            foreach (System.Type _type in _typeCache)
            {
                KingdomManager.kingdom.MonsterTrophyValues[_type] = _value;
            }
        }

        public void ReduceEntireEconomy(int _reduction)
        {
            List<System.Type> _typeCache = new List<System.Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
            foreach (System.Type _type in _typeCache)
            {
                // Every price drops by the same amount, floored at 75: a price of 80 reduced by 10
                // becomes 75.
                KingdomManager.kingdom.MonsterTrophyValues[_type] = Mathf.Max(KingdomManager.kingdom.MonsterTrophyValues[_type] - _reduction, 75);
            }
        }

        public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
        {
            // Every building rebuilds its overlay buttons, including those whose rebuild was
            // skipped while IsLoading was true.
            foreach (BuildingBase _base in KingdomManager.kingdom.Buildings)
            {
                _base.SetupPrepOverlayButtons();
            }

            // GamblePrice is set to 500 only for a run that was both a victory and a survival;
            // otherwise it is left unchanged.
            if (InfoCarrier.GetInfoCarrier().ScoreData.victory)
            {
                if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
                {
                    InfoCarrier.GetInfoCarrier().GamblePrice = 500;
                }
            }
        }
    }
