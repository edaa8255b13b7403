/*
 * Sets up the MysteraAnnur god: its constructor passes the localized name, the description and the
 * MysteraAnnurHandler type to GodBase. It sets the altar visuals, appends five boons to boons and
 * fills in the inherited worship boon. Each boon binds an event type to a BoonEffectManager of
 * display effects, some built with signed numbers such as -50 or -10. InvokePunishment sets its
 * message, runs the base punishment, then walks every level in the grid stack cell by cell and
 * adds physical and magic resistance effects to each enemy it finds.
 */
using UnityEngine;

public class GodMysteraAnnur : GodBase {


	public GodMysteraAnnur() : base(TextManager.getTextManager().GetText( "GodName_MysteraAnnur" ),
							   TextManager.getTextManager().GetText( "GodDesc_MysteraAnnur" ),
							   typeof(MysteraAnnurHandler) ) {
		this.spriteNumber = 16392;
		this.portraitNum = 18436;
		this.altarPanelBackgroundSpriteNumber = 69636;
		this.glowColor = new UnityEngine.Color( 0.5922f, 0.00784f, 0.9255f, 1f );
        this.punishCodex = TextManager.getTextManager().GetText( "GodPunishCodex_MysteraAnnur" );
		BoonInfo magicBoon = new BoonInfo();
	  	magicBoon.spriteNumber = 75796;
	  	magicBoon.cost = 5;
		magicBoon.boonEventType = typeof(BoonMagicEvent);
      	magicBoon.displayEffects = new BoonEffectManager();
      	// The magic boon starts cheapest at 5 with a costIncrease of 20, and builds its max MP
      	// effect with 1, against 5 for GlowingGuardian's enlighten boon.
      	magicBoon.displayEffects.AddEffectInstance( typeof( MaxMPBoonEffect ), new MaxMPBoonEffect( magicBoon.displayEffects, 1 ) );
	  	magicBoon.name = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Magic_Name" );
	  	magicBoon.description = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Magic_Description" );
	  	magicBoon.used = false;
	  	magicBoon.repeatable = true;
	  	magicBoon.costIncrease = 20;
		this.boons.Add( magicBoon );

		BoonInfo refreshmentBoon = new BoonInfo();
	  	refreshmentBoon.spriteNumber = 75797;
	  	// Refreshment costs 50 and sets repeatable to false.
	  	refreshmentBoon.cost = 50;
	  	refreshmentBoon.boonEventType = typeof(BoonRefreshmentEvent);
	  	refreshmentBoon.displayEffects = new BoonEffectManager();
	  	refreshmentBoon.displayEffects.AddEffect( typeof( RefreshmentEffect ) );
	  	refreshmentBoon.name = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Refreshment_Name" );
	  	refreshmentBoon.description = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Refreshment_Description" );
	  	refreshmentBoon.used = false;
	  	refreshmentBoon.repeatable = false;
		this.boons.Add( refreshmentBoon );

		BoonInfo flamesBoon = new BoonInfo();
      	flamesBoon.spriteNumber = 75798;
      	flamesBoon.cost = 20;
      	flamesBoon.boonEventType = typeof(BoonFlamesEvent);
      	flamesBoon.displayEffects = new BoonEffectManager();
      	flamesBoon.displayEffects.AddEffect( typeof( FlamesBoonEffect ) );
      	// The attack bonus effect is built with a negative value, -50, alongside the flames effect
      	// in the same boon.
      	flamesBoon.displayEffects.AddEffectInstance( typeof( AttackBonusBoonEffect ), new AttackBonusBoonEffect( flamesBoon.displayEffects, -50 ) );
      	flamesBoon.name = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Flames_Name" );
      	flamesBoon.description = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Flames_Description" );
      	flamesBoon.used = false;
      	flamesBoon.repeatable = false;
      	this.boons.Add( flamesBoon );

      	BoonInfo weakeningBoon = new BoonInfo();
      	weakeningBoon.spriteNumber = 75799;
      	weakeningBoon.cost = 30;
      	weakeningBoon.boonEventType = typeof(BoonWeakeningEvent);
      	weakeningBoon.displayEffects = new BoonEffectManager();
      	// Both weakening effects are built with -10; the boon is repeatable with a costIncrease of
      	// 0.
      	weakeningBoon.displayEffects.AddEffectInstance( typeof( MagicResistBoonEffect ), new MagicResistBoonEffect( weakeningBoon.displayEffects, -10 ) );
        weakeningBoon.displayEffects.AddEffectInstance( typeof( MonsterMRBoonEffect ), new MonsterMRBoonEffect( weakeningBoon.displayEffects, -10 ) );
      	weakeningBoon.name = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Weakening_Name" );
      	weakeningBoon.description = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_Weakening_Description" );
      	weakeningBoon.used = false;
      	weakeningBoon.repeatable = true;
      	weakeningBoon.costIncrease = 0;
      	this.boons.Add( weakeningBoon );

      	BoonInfo mysticBalanceBoon = new BoonInfo();
      	mysticBalanceBoon.spriteNumber = 75800;
      	mysticBalanceBoon.cost = 60;
      	// The event type and the text keys use ManaLeak, while the local variable and its display
      	// effect are named for mystic balance.
      	mysticBalanceBoon.boonEventType = typeof(BoonManaLeakEvent);
      	mysticBalanceBoon.displayEffects = new BoonEffectManager();
      	mysticBalanceBoon.displayEffects.AddEffect( typeof( MysticBalanceEffect ) );
       	mysticBalanceBoon.name = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_ManaLeak_Name" );
      	mysticBalanceBoon.description = TextManager.getTextManager().GetText( "GodBoon_MysteraAnnur_ManaLeak_Description" );
      	mysticBalanceBoon.used = false;
      	mysticBalanceBoon.repeatable = false;
        this.boons.Add( mysticBalanceBoon );

        this.worshipBoon.cost = 0;
        this.worshipBoon.boonEventType = null;
        this.worshipBoon.displayEffects = new BoonEffectManager();
        this.worshipBoon.displayEffects.AddEffectInstance( typeof( GodWorshipBoonEffect ), new GodWorshipBoonEffect( this.worshipBoon.displayEffects, (int)EffectImageTables.MysteraAnnurAdditionalTiles.GodBuff ) );
        this.worshipBoon.name = TextManager.getTextManager().GetText( "God_Worship" );
        this.worshipBoon.description = TextManager.getTextManager().GetText( "GodWorship_MysteraAnnur" );
        this.worshipBoon.used = false;
        // Unlike Earthmother and GlowingGuardian, this worship boon sets repeatable explicitly to
        // false.
        this.worshipBoon.repeatable = false;
	}

    /// <summary>
    /// No UIRefreshTabPanelsEvent is queued here, unlike the Earthmother, GlowingGuardian and
    /// JehoraJeheyu punishments.
    /// </summary>
    public override void InvokePunishment() {
        this.punishMessage = TextManager.getTextManager().GetText( "GodPunish_MysteraAnnur" );
        // The message is set and the base punishment runs before any enemy is changed.
        base.InvokePunishment();

        // Find all enemies and give them physical and magic resistance.
        foreach( GridLevel level in GameManager.gridManager.GridStack ) {
            for( int xpos = 0; xpos < level.xBlocks; xpos++ ) {
                for( int ypos = 0; ypos < level.yBlocks; ypos++ ) {
                    // Cells where GetEnemy gives null are skipped.
                    EnemyBase enemy = level.GetEnemy( xpos, ypos );
                    if( enemy != null ) {
                        // Both effects are built with 15f and 100 and attached to the enemy's own
                        // effect manager. How a second punishment treats an existing effect of the
                        // same type rests on AddEffectInstance.
                        enemy.Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( enemy.Effects, 15f, 100 ) );
                        enemy.Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( enemy.Effects, 15f, 100 ) );
                    }
                }
            }
        }
    }
}
