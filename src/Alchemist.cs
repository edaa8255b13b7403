/*
 * Builds the first alchemist level, which can be upgraded for 1200. It lists compression and
 * transmutation seals as upgrade slots and switches on its building flag. Upgrading runs the base
 * upgrade and then queues a spawn of level 1.
 */
using UnityEngine;

public class Alchemist : BuildingBase
{
    public Alchemist()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1200;
        name = "Alchemist00";
        layerButtonName = "Alchemist0";
        overlayCenterPoint = new Vector3(2.4333334f, -6.266667f, -3f);
        spriteNum_Header = 53261;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // Both seals shown here become the actual slots that alchemist level 1 sets up.
        upgradeSlots.Add(new Alchemist_CompressionSeal());
        upgradeSlots.Add(new Alchemist_TransmutationSeal());

        // evolution
        seriesBuildings.Add(typeof(Alchemist_lvl1));
        seriesBuildings.Add(typeof(Alchemist_lvl2));

        flagsOn.SetFlag(KingdomFlag.Building_Alchemist0, true);
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl1)));
    }
}
