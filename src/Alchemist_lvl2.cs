/*
 * Builds the final alchemist level, which cannot be upgraded. It swaps the level 1 building flag
 * for its own. Like level 1, it rebuilds the race and class overlay from the three completed class
 * quests whenever the overlay state is set, and it sets up all three seals as slots. It has no
 * Upgrade override, so the base upgrade behaviour applies.
 */
using UnityEngine;
using System;

public class Alchemist_lvl2 : BuildingBase
{
    public Alchemist_lvl2()
    : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 100;
        name = "Alchemist02";
        layerButtonName = "Alchemist2";
        overlayCenterPoint = new Vector3(2.4333334f, -6.266667f, -3f);
        spriteNum_Header = 53261;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";


        // evolution
        seriesBuildings.Add(typeof(Alchemist));
        seriesBuildings.Add(typeof(Alchemist_lvl1));

        // The level 1 flag is switched off when this level takes over, leaving only the level 2
        // flag on.
        flagsOff.SetFlag(KingdomFlag.Building_Alchemist1, true);
        flagsOn.SetFlag(KingdomFlag.Building_Alchemist2, true);
    }

    public override void SetupRaceClassOverlayButtons() {
        // Both lists are cleared and rebuilt on every call, so the unlocked pairs always match the
        // completed quests at that moment.
        raceClassTypes.Clear();
        possibleClassTypes.Clear();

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


        // The base builds the overlay buttons from the lists filled above.
        base.SetupRaceClassOverlayButtons();
    }

    public override void SetStateOverlay(KingdomState kingdomStates) {
        SetupRaceClassOverlayButtons();
        base.SetStateOverlay(kingdomStates);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        slots.Add(new Alchemist_CompressionSeal());
        slots.Add(new Alchemist_TransmutationSeal());
        // The translocation seal is the slot that the level 1 upgrade listed.
        slots.Add(new Alchemist_TranslocationSeal());
    }
}
