/*
 * Builds alchemist level 1, whose race and class overlay is rebuilt from completed quests each
 * time the overlay state is set. Each of three quests unlocks one race and class pair: half
 * dragon, vampire or gorgon. Slot setup adds compression and transmutation seals and announces the
 * purist accolade. Upgrading spawns level 2.
 */
using UnityEngine;
using System;

public class Alchemist_lvl1 : BuildingBase
{
    /// <summary>
    /// The constructor sets the level 1 alchemist's cost, layer, overlay position and header. It
    /// lists the translocation seal as its upgrade slot, which level 2 then adds as a real slot.
    /// </summary>
    public Alchemist_lvl1()
    : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1200;
        name = "Alchemist01";

        layerButtonName = "Alchemist1";
        overlayCenterPoint = new Vector3(2.7f, -6.2f, -3f);
        spriteNum_Header = 53261;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        upgradeSlots.Add(new Alchemist_TranslocationSeal());

        // evolution
        seriesBuildings.Add(typeof(Alchemist));
        seriesBuildings.Add(typeof(Alchemist_lvl2));

        flagsOn.SetFlag(KingdomFlag.Building_Alchemist1, true);
    }

    public override void SetupRaceClassOverlayButtons() {
        // Clearing first makes each call rebuild both lists from the current quest state, so
        // repeated calls do not stack entries.
        raceClassTypes.Clear();
        possibleClassTypes.Clear();

        // Each unlock is independent. For example, with only the vampire and gorgon quests
        // complete, both lists hold exactly the vampire and gorgon entries.
        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(HalfDragonQuest))) {
            raceClassTypes.Add(typeof(RaceHalfDragon), typeof(ClassHalfDragon));
            possibleClassTypes.Add(typeof(ClassHalfDragon));
        }

        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(VampireClassQuest))) {
            raceClassTypes.Add(typeof(RaceVampire), typeof(ClassVampire));
            possibleClassTypes.Add(typeof(ClassVampire));
        }

        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(GorgonClassQuest))) {
            raceClassTypes.Add(typeof(RaceGorgon), typeof(ClassGorgon));
            possibleClassTypes.Add(typeof(ClassGorgon));
        }

        
        // The base is called after the lists are filled so that it builds buttons from the current
        // entries.
        base.SetupRaceClassOverlayButtons();
    }

    public override void SetStateOverlay(KingdomState kingdomStates) {
        // The lists are refreshed before the base overlay logic runs, so quests completed since
        // the last call already show.
        SetupRaceClassOverlayButtons();
        base.SetStateOverlay(kingdomStates);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        slots.Add(new Alchemist_CompressionSeal());
        slots.Add(new Alchemist_TransmutationSeal());


        // add the purist accolade
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl2)));
    }
}
