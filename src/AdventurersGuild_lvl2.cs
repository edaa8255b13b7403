/*
 * Builds guild level 2, which adds the berserker class, the Wraith enemy and Lockerable sales, and
 * swaps pistol crit for rifle crit. Slot setup adds three locker slots, the first pre-filled with
 * a spoon, and announces the purist accolade. It then queues the locker tutorial quest only when
 * that quest is neither finished nor active and the player's loot holds at least one item this
 * building deals in. Upgrading spawns both level 3 and the backpack building.
 */
using UnityEngine;
using System;

public class AdventurersGuild_lvl2 : BuildingBase
{
    public AdventurersGuild_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;
        name = "AdventurersGuild02";

        layerButtonName = "AdvGuild2";
        overlayCenterPoint = new Vector3(9.866667f, -8.966666f, -3f);
        overlayOffset_preps = new Vector3(2f, -1.5f, 0f);
        spriteNum_Header = 53251;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassWarlord)));
        upgradeSlots.Add(new LockerSlot_meta());

        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));

        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));

        // evolution
        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOff.SetFlag(KingdomFlag.Class_PistolCrit, true);
        flagsOn.SetFlag(KingdomFlag.Class_RifleCrit, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();

        // The first locker starts holding a SpoonItem; the other two start empty.
        slots.Add(new LockerSlot(new SpoonItem()));
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());


        // add the purist accolade
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));


        // This becomes true when the locker tutorial quest is already complete or in progress, so
        // the quest is not queued a second time.
        bool acqHasSpoon = false;
        // check complete quests for spoon quest
        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutLockerQuest)))
        {
            acqHasSpoon = true;
        }
        else
        {
            // check current quests
            foreach(QuestBase q in KingdomManager.questManager.CurrentQuests)
            {
                // This is an exact type match, so a subclass of the quest would not count.
                if(q.GetType() == typeof(AdvisorTutLockerQuest))
                {
                    acqHasSpoon = true;
                }
            }
        }

        bool hasLockerItems = false;
        // When loot is null, the scan is skipped and hasLockerItems stays false, so no quest is
        // added.
        if (InfoCarrier.GetInfoCarrier().LootData.loot != null) {
            foreach (var item in InfoCarrier.GetInfoCarrier().LootData.loot) {
                // A nonzero AND means the item shares at least one kind bit with the building's
                // sales mask. With a Lockerable mask, any item flagged Lockerable counts, even if
                // it carries other flags as well.
                if ((item.ItemType & SalesItemTypes) > 0) {
                    // has one
                    hasLockerItems = true;
                }
            }
        }

        // The quest is offered only when both conditions hold: the quest is not already known, and
        // there is loot that could go into a locker.
        if (!acqHasSpoon && hasLockerItems) {
            // add quest
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutLockerQuest)));
        }
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl3)));
        // The backpack building is spawned alongside level 3, and it lists lockerable loot during
        // preparation.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Backpack_Building)));
    }

}
