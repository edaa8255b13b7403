/*
 * Defines a building that cannot be upgraded and whose class buttons are rebuilt from completed
 * quests whenever its overlay state is set. Its setup stores a preference key and reports a
 * storage failure through the crash panel.
 */
#region

using System;
using UnityEngine;

#endregion

public class TownCrier : BuildingBase
{
    #region Constructors

    public TownCrier() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "Zeppelin01";
        layerButtonName = "Zeppelin1";
        overlayCenterPoint = new Vector3(15.666667f, -1.3333334f, -3f);

        spriteNum_Header = 53270;

        flagsOn.SetFlag((int)EGameFlags.FF_JournalPromo_01_UNLOCKED, true);
        flagsOff.SetFlag((int)EGameFlags.FF_ShowAdventurePanelButton, true);
    }

    #endregion

    public override void SetupRaceClassOverlayButtons()
    {
        // All three lists are emptied first because this runs on every SetStateOverlay; without
        // that, each call would add the same types again.
        classTypes.Clear();
        raceClassTypes.Clear();
        possibleClassTypes.Clear();

        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(FindChemistQuest)))
        {
            classTypes.Add(typeof(ClassChemist));
            possibleClassTypes.Add(typeof(ClassChemist));
        }

        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(RatMonarchClassQuest)))
        {
            raceClassTypes.Add(typeof(RaceRatMonarch), typeof(ClassRatMonarch));
            possibleClassTypes.Add(typeof(ClassRatMonarch));
        }

		// The base call comes last so it builds its buttons from the lists just filled.
		base.SetupRaceClassOverlayButtons();
	}

    public override void SetupBuilding()
    {
        base.SetupBuilding();
        try
        {
            PlayerPrefs.SetString("DD_DailiesUnlocked", "true");
        }
        catch (PlayerPrefsException pe)
        {
            // A PlayerPrefsException is caught and shown rather than allowed to stop the setup.
            EventManager.ShowCrashPanel("Unable to save data. Web Player has probably used its maximum allocated space.\n\n" + pe);
        }
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        SetupRaceClassOverlayButtons();
        base.SetStateOverlay(kingdomStates);
    }
}
