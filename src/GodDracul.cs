/*
 * Defines one god whose constructor fills the base fields, adds five boons and completes the
 * worship boon, and whose punishment also costs the player maximum health. Three boons are
 * repeatable with a costIncrease, so their price grows each time SetBoonUsed records them. The
 * other two are one-shot and become used after a single purchase. The public enemyLifeStolen list
 * starts empty and is not read or written anywhere in this class.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodDracul : GodBase
{
    public List<EnemyBase> enemyLifeStolen;
    public GodDracul()
        : base(TextManager.getTextManager().GetText("GodName_Dracul"), TextManager.getTextManager().GetText("GodDesc_Dracul"), typeof(DraculHandler))
    {
        enemyLifeStolen = new List<EnemyBase>();
        spriteNumber = 16398;
        portraitNum = 18439;
        altarPanelBackgroundSpriteNumber = 69639;
        glowColor = new Color(0.9569f,0,0,1);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Dracul");
        // Free at cost 0 and one-shot.
        BoonInfo bloodCurseBoon = new BoonInfo();
        bloodCurseBoon.spriteNumber = 75812;
        bloodCurseBoon.cost = 0;
        bloodCurseBoon.boonEventType = typeof(BoonBloodCurseEvent);
        bloodCurseBoon.displayEffects = new BoonEffectManager();
        bloodCurseBoon.displayEffects.AddEffect(typeof(BloodCurseBoonEffect));
        bloodCurseBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Name");
        bloodCurseBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Description");
        bloodCurseBoon.used = false;
        bloodCurseBoon.repeatable = false;
        boons.Add(bloodCurseBoon);
        
        // Repeatable with costIncrease 15, so successive SetBoonUsed calls take the cost from 10
        // to 25 to 40.
        BoonInfo bloodTitheBoon = new BoonInfo();
        bloodTitheBoon.spriteNumber = 75813;
        bloodTitheBoon.cost = 10;
        bloodTitheBoon.boonEventType = typeof(BoonBloodTitheEvent);
        bloodTitheBoon.displayEffects = new BoonEffectManager();
        bloodTitheBoon.displayEffects.AddEffectInstance(typeof(MaxHPLoseBoonEffect), new MaxHPLoseBoonEffect(bloodTitheBoon.displayEffects, 5));
        bloodTitheBoon.displayEffects.AddEffectInstance(typeof(GainSanguineBoonEffect), new GainSanguineBoonEffect(bloodTitheBoon.displayEffects, 5));
        bloodTitheBoon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(bloodTitheBoon.displayEffects, 1));
        bloodTitheBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Name");
        bloodTitheBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Description");
        bloodTitheBoon.used = false;
        bloodTitheBoon.repeatable = true;
		bloodTitheBoon.costIncrease=15;
        boons.Add(bloodTitheBoon);
        
        // Cost 20 rising by 25 per use (20, 45, 70). Its PlayerLifeStealEffect is built with 1,
        // the same value the punishment passes when removing that effect from the player.
        BoonInfo bloodHungerBoon = new BoonInfo();
        bloodHungerBoon.spriteNumber = 75814;
        bloodHungerBoon.cost = 20;
        bloodHungerBoon.boonEventType = typeof(BoonBloodHungerEvent);
        bloodHungerBoon.displayEffects = new BoonEffectManager();
        bloodHungerBoon.displayEffects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(bloodHungerBoon.displayEffects, 1));
        bloodHungerBoon.displayEffects.AddEffect(typeof(LowerMaxResistBoonEffect));
        bloodHungerBoon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(bloodHungerBoon.displayEffects, 1));
        bloodHungerBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Name");
        bloodHungerBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Description");
        bloodHungerBoon.used = false;
        bloodHungerBoon.repeatable = true;
		bloodHungerBoon.costIncrease=25;
        boons.Add(bloodHungerBoon);
        
        // Cost 40, the highest of these boons, and one-shot.
        BoonInfo bloodShieldBoon = new BoonInfo();
        bloodShieldBoon.spriteNumber = 75815;
        bloodShieldBoon.cost = 40;
        bloodShieldBoon.boonEventType = typeof(BoonBloodShieldEvent);
        bloodShieldBoon.displayEffects = new BoonEffectManager();
        bloodShieldBoon.displayEffects.AddEffectInstance(typeof(PhysicalResistBoonEffect), new PhysicalResistBoonEffect(bloodShieldBoon.displayEffects, 15));
        bloodShieldBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(bloodShieldBoon.displayEffects, 15));
        bloodShieldBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Name");
        bloodShieldBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Description");
        bloodShieldBoon.used = false;
        bloodShieldBoon.repeatable = false;
        boons.Add(bloodShieldBoon);
        
        // Cost 20 rising by 10 per use. Its display list pairs a HealthRestoreBoonEffect built
        // with 100 with a CursedEffect.
        BoonInfo bloodSwellBloodAshBoon = new BoonInfo();
        bloodSwellBloodAshBoon.spriteNumber = 75816;
        bloodSwellBloodAshBoon.cost = 20;
        bloodSwellBloodAshBoon.boonEventType = typeof(BoonBloodSwellEvent);
        bloodSwellBloodAshBoon.displayEffects = new BoonEffectManager();
        bloodSwellBloodAshBoon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(bloodSwellBloodAshBoon.displayEffects, 100));
        bloodSwellBloodAshBoon.displayEffects.AddEffect(typeof(CursedEffect));
        bloodSwellBloodAshBoon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Name");
        bloodSwellBloodAshBoon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Description");
        bloodSwellBloodAshBoon.used = false;
        bloodSwellBloodAshBoon.repeatable = true;
		bloodSwellBloodAshBoon.costIncrease=10;
        boons.Add(bloodSwellBloodAshBoon);
        
        // As with Binlor, the base WorshipGodEvent type is replaced by null. Unlike Binlor,
        // repeatable is not set, so this worship boon keeps BoonInfo's default.
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52231));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Dracul");
        worshipBoon.used = false;
    }
    
	/// <summary>
	/// The message is assigned before base.InvokePunishment so the shared code speaks it and logs
	/// the GodDracul message number. The player-side penalties follow.
	/// </summary>
	public override void InvokePunishment()
    {
        punishMessage = TextManager.getTextManager().GetText("GodPunish_Dracul");
		base.InvokePunishment();
		
        //Remove life drain
        GameManager.player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect),
                                                  new PlayerLifeStealEffect(GameManager.player.Effects, 1));
        
        //Lose health
        GameManager.player.HealthMax -= 20;
		// Clamps current health to the new maximum. For example, 50 of 60 becomes a maximum of 40,
		// so health drops to 40; health of 30 stays 30.
		if (GameManager.player.Health > GameManager.player.HealthMax) {
				GameManager.player.Health = GameManager.player.HealthMax;
		}

		// Queued after the health change so the refreshed tab panels show the new values. The base
		// already queued a refresh through AddPietyMessage before the change.
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());

    }
}
