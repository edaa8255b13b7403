/*
 * Defines one god entirely in its constructor: display numbers, an opaque grey glow, the
 * punishment codex text, five boons appended to the base boons list, and the worship boon's
 * effects and texts. Each boon carries a cost and the event type the base class uses to find it.
 * Each also has a BoonEffectManager listing its display effects; some are built as instances with
 * a number, others are added by type alone. The punishment override sets the spoken message, runs
 * the shared punishment, then asks the player's effects to drop two resistance effects.
 */
using UnityEngine;

public class GodBinlor : GodBase
{
    public GodBinlor()
        : base(TextManager.getTextManager().GetText("GodName_Binlor"), TextManager.getTextManager().GetText("GodDesc_Binlor"), typeof(BinlorHandler))
    {
        spriteNumber = 16386;
        portraitNum = 18433;
        altarPanelBackgroundSpriteNumber = 69633;
        
        glowColor = new Color(0.5f,0.5f,0.5f,1f);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Binlor");
        // Neither repeatable nor costIncrease is set for this boon, so it keeps BoonInfo's
        // defaults for both.
        BoonInfo stoneSoupBoon = new BoonInfo();
        stoneSoupBoon.spriteNumber = 75781;
        stoneSoupBoon.cost = 35;
        stoneSoupBoon.boonEventType = typeof(BoonStoneSoupEvent);
        stoneSoupBoon.displayEffects = new BoonEffectManager();
        stoneSoupBoon.displayEffects.AddEffect(typeof(WallBlastGlyphBoonEffect));
        stoneSoupBoon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Name");
        stoneSoupBoon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Description");
        stoneSoupBoon.used = false;
        boons.Add(stoneSoupBoon);
        
        // Repeatable, so SetBoonUsed never marks it used. No costIncrease is set, so any price
        // growth comes from BoonInfo's default.
        BoonInfo stoneSkinBoon = new BoonInfo();
        stoneSkinBoon.spriteNumber = 75782;
        stoneSkinBoon.cost = 15;
        stoneSkinBoon.boonEventType = typeof(BoonStoneSkinEvent);
        stoneSkinBoon.displayEffects = new BoonEffectManager();
        // AddEffectInstance takes a constructed effect with a number (3 here), while AddEffect on
        // the next line registers an effect by type only.
        stoneSkinBoon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(stoneSkinBoon.displayEffects, 3));
        stoneSkinBoon.displayEffects.AddEffect(typeof(StoneSkinBoonEffect));
        stoneSkinBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(stoneSkinBoon.displayEffects, 3));
        stoneSkinBoon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Name");
        stoneSkinBoon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Description");
        stoneSkinBoon.used = false;
        stoneSkinBoon.repeatable = true;
        boons.Add(stoneSkinBoon);

        // Stone form and stone fist are explicitly one-shot: SetBoonUsed marks them used, and only
        // SetBoonAvailable or SetAllBoonsUsed change that flag afterwards.
        BoonInfo stoneFormBoon = new BoonInfo();
        stoneFormBoon.spriteNumber = 75783;
        stoneFormBoon.cost = 25;
        stoneFormBoon.boonEventType = typeof(BoonStoneFormEvent);
        stoneFormBoon.displayEffects = new BoonEffectManager();
        stoneFormBoon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(stoneFormBoon.displayEffects, 10));
        stoneFormBoon.displayEffects.AddEffect(typeof(StoneformDamageBoonEffect));
        stoneFormBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(stoneFormBoon.displayEffects, 5));
        stoneFormBoon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Name");
        stoneFormBoon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Description");
        stoneFormBoon.used = false;
        stoneFormBoon.repeatable = false;
        boons.Add(stoneFormBoon);
        
        BoonInfo stoneFistBoon = new BoonInfo();
        stoneFistBoon.spriteNumber = 75784;
        stoneFistBoon.cost = 40;
        stoneFistBoon.boonEventType = typeof(BoonStoneFistEvent);
        stoneFistBoon.displayEffects = new BoonEffectManager();
        stoneFistBoon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(stoneFistBoon.displayEffects, 20));
        stoneFistBoon.displayEffects.AddEffect(typeof(StoneFistBoonEffect));
        stoneFistBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(stoneFistBoon.displayEffects, 5));
        stoneFistBoon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Name");
        stoneFistBoon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Description");
        stoneFistBoon.used = false;
        stoneFistBoon.repeatable = false;
        boons.Add(stoneFistBoon);

        // The cheapest boon in this list at cost 10, and repeatable like stone skin.
        BoonInfo stoneHeartBoon = new BoonInfo();
        stoneHeartBoon.spriteNumber = 75785;
        stoneHeartBoon.cost = 10;
        stoneHeartBoon.boonEventType = typeof(BoonStoneHeartEvent);
        stoneHeartBoon.displayEffects = new BoonEffectManager();
		stoneHeartBoon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(stoneHeartBoon.displayEffects, 15));
        stoneHeartBoon.displayEffects.AddEffect(typeof(StoneHeartBoonEffect));
        stoneHeartBoon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(stoneHeartBoon.displayEffects, 3));
        stoneHeartBoon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Name");
        stoneHeartBoon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Description");
		stoneHeartBoon.used = false;
        stoneHeartBoon.repeatable = true;
        boons.Add(stoneHeartBoon);

        // boonEventType is set to null, replacing the WorshipGodEvent type the base constructor
        // assigned. This boon lives only in worshipBoon, not in the boons list.
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffect(typeof(KnockBackGlyphBoonEffect));
        worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52230));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Binlor");
        worshipBoon.used = false;
        worshipBoon.repeatable = false;
    }
    
	/// <summary>
	/// punishMessage must be assigned before base.InvokePunishment, which speaks it and picks the
	/// message number matching GodBinlor. Each removal then passes RemoveEffectInstance a newly
	/// built effect with 50 and the player's MaxResistance.
	/// </summary>
	public override void InvokePunishment()
	{
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Binlor");
		base.InvokePunishment();
		
		PhysicalResistEffect physResist = new PhysicalResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
		GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), physResist);
		MagicResistEffect magResist = new MagicResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
		GameManager.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magResist);
	}
}
