/// <summary>
/// Sets up the JehoraJeheyu god: the constructor hands the localized name, the description and the
/// JehoraJeheyuHandler type to GodBase. It sets the altar visuals, appends five boons to boons in
/// order, and fills in the inherited worship and desecrate boons. Each boon ties an event type to
/// display effects held in a BoonEffectManager. InvokePunishment first rolls a random number: one
/// outcome cuts the player's maximum health and mana by a third, drains both and lowers bonus
/// damage, while the other only picks a mercy message. Either way, the base punishment then runs
/// and a UI refresh is queued.
/// </summary>
public class GodJehoraJeheyu : GodBase {


	public GodJehoraJeheyu() : base(TextManager.getTextManager().GetText( "GodName_JehoraJeheyu" ),
							   TextManager.getTextManager().GetText( "GodDesc_JehoraJeheyu" ),
							   typeof(JehoraJeheyuHandler) ) {
		this.spriteNumber = 16400;
		this.portraitNum = 18440;
		this.altarPanelBackgroundSpriteNumber = 69640;
		this.glowColor = new UnityEngine.Color( 0f, 0.533f, 0.8f, 1f );
        this.punishCodex = TextManager.getTextManager().GetText( "GodPunishCodex_JehoraJeheyu" );
		BoonInfo petitionBoon = new BoonInfo();
	  	petitionBoon.spriteNumber = 75817;
	  	// Petition, last chance and chaos set repeatable to false; health boost and mana boost are
	  	// repeatable, each with a costIncrease of 25.
	  	petitionBoon.cost = 45;
		petitionBoon.boonEventType = typeof(BoonPetitionEvent);
        petitionBoon.displayEffects = new BoonEffectManager();
	  	petitionBoon.displayEffects.AddEffect( typeof( PetitionBoonEffect ) );
	  	petitionBoon.name = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_Petition_Name" );
	  	petitionBoon.description = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_Petition_Description" );
	  	petitionBoon.used = false;
	  	petitionBoon.repeatable = false;
      	this.boons.Add( petitionBoon );

		BoonInfo lastChanceBoon = new BoonInfo();
	  	lastChanceBoon.spriteNumber = 75818;
	  	lastChanceBoon.cost = 1;
	  	lastChanceBoon.boonEventType = typeof(BoonLastChanceEvent);
	  	lastChanceBoon.displayEffects = new BoonEffectManager();
        // Last chance costs 1 and builds both restore effects with 100, against 35 for the
        // GlowingGuardian protection boon.
        lastChanceBoon.displayEffects.AddEffectInstance( typeof( HealthRestoreBoonEffect ), new HealthRestoreBoonEffect( lastChanceBoon.displayEffects, 100 ) );
        lastChanceBoon.displayEffects.AddEffectInstance( typeof( ManaRestoreBoonEffect ), new ManaRestoreBoonEffect( lastChanceBoon.displayEffects, 100 ) );
	  	lastChanceBoon.name = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_LastChance_Name" );
	  	lastChanceBoon.description = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_LastChance_Description" );
	  	lastChanceBoon.used = false;
	  	lastChanceBoon.repeatable = false;
		this.boons.Add( lastChanceBoon );

		BoonInfo healthBoostBoon = new BoonInfo();
      	healthBoostBoon.spriteNumber = 75819;
      	healthBoostBoon.cost = 20;
      	healthBoostBoon.boonEventType = typeof(BoonHealthBoostEvent);
      	healthBoostBoon.displayEffects = new BoonEffectManager();
      	healthBoostBoon.displayEffects.AddEffect( typeof( LoseHealthPotionBoonEffect ) );
      	// The health boost pairs a potion-loss effect with a max HP gain built with 20; the mana
      	// boost below mirrors it with a max MP effect built with 3.
      	healthBoostBoon.displayEffects.AddEffectInstance( typeof( MaxHPGainBoonEffect ), new MaxHPGainBoonEffect( healthBoostBoon.displayEffects, 20 ) );
      	healthBoostBoon.name = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_BoostHealth_Name" );
      	healthBoostBoon.description = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_BoostHealth_Description" );
      	healthBoostBoon.used = false;
      	healthBoostBoon.repeatable = true;
      	healthBoostBoon.costIncrease = 25;
      	this.boons.Add( healthBoostBoon );

		BoonInfo manaBoostBoon = new BoonInfo();
      	manaBoostBoon.spriteNumber = 75796;
      	manaBoostBoon.cost = 20;
      	manaBoostBoon.boonEventType = typeof(BoonManaBoostEvent);
      	manaBoostBoon.displayEffects = new BoonEffectManager();
      	manaBoostBoon.displayEffects.AddEffect( typeof( LoseManaPotionBoonEffect ) );
      	manaBoostBoon.displayEffects.AddEffectInstance( typeof( MaxMPBoonEffect ), new MaxMPBoonEffect( manaBoostBoon.displayEffects, 3 ) );
      	manaBoostBoon.name = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_BoostMana_Name" );
      	manaBoostBoon.description = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_BoostMana_Description" );
      	manaBoostBoon.used = false;
      	manaBoostBoon.repeatable = true;
      	manaBoostBoon.costIncrease = 25;
      	this.boons.Add( manaBoostBoon );

      	BoonInfo chaosBoon = new BoonInfo();
	  	chaosBoon.spriteNumber = 75820;
	  	chaosBoon.cost = 80;
	  	chaosBoon.boonEventType = typeof(BoonChaosEvent);
	  	chaosBoon.displayEffects = new BoonEffectManager();
	  	chaosBoon.displayEffects.AddEffect( typeof( ChaosBoonEffect ) );
      	// Chaos stacks four display effects, two of them as instances built with 100 and 20.
      	chaosBoon.displayEffects.AddEffectInstance( typeof( AddConvertPointsBoonEffect ), new AddConvertPointsBoonEffect( chaosBoon.displayEffects, 100 ) );
      	chaosBoon.displayEffects.AddEffectInstance( typeof( StoneHeartBoonEffect ), new StoneHeartBoonEffect( chaosBoon.displayEffects, 20 ) );
      	chaosBoon.displayEffects.AddEffect( typeof( CleansingBoonEffect ) );
	  	chaosBoon.name = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_Chaos_Name" );
	  	chaosBoon.description = TextManager.getTextManager().GetText( "GodBoon_JehoraJeheyu_Chaos_Description" );
	  	chaosBoon.used = false;
	  	chaosBoon.repeatable = false;
		this.boons.Add( chaosBoon );

        this.worshipBoon.cost = 0;
        this.worshipBoon.boonEventType = null;
        this.worshipBoon.displayEffects = new BoonEffectManager();
        // SwapGlyphBoonEffect is added before the god buff, the reverse of the order Earthmother
        // uses for its worship effects.
        this.worshipBoon.displayEffects.AddEffect( typeof( SwapGlyphBoonEffect ) );
        this.worshipBoon.displayEffects.AddEffectInstance( typeof( GodWorshipBoonEffect ), new GodWorshipBoonEffect( this.worshipBoon.displayEffects, (int)EffectImageTables.JehoraJeheyuAdditionalTiles.GodBuff ) );
        this.worshipBoon.name = TextManager.getTextManager().GetText( "God_Worship" );
        this.worshipBoon.description = TextManager.getTextManager().GetText( "GodWorship_JehoraJeheyu" );
        this.worshipBoon.used = false;
        // Only the description of the inherited desecrate boon is replaced; its other fields are
        // not touched here.
        this.desecrateBoon.description = TextManager.getTextManager().GetText( "God_Desecrate_Jehora_Warning" );
	}

    public override void InvokePunishment() {

        // roll for what happens...
        if( Recipe.Range( 0, 2, RandomType.JehoraPunishment ) == 0 ) {
            // HP/MP loss
            GameManager.player.HealthMax -= UnityEngine.Mathf.FloorToInt( GameManager.player.HealthMax / 3f );
            // Current health is set to 1 after the maximum is lowered, whatever the new maximum
            // is.
            GameManager.player.Health = 1;
            GameManager.player.ManaMax -= UnityEngine.Mathf.FloorToInt( GameManager.player.ManaMax / 3f );
            GameManager.player.Mana = 0;
            // BonusDamagePercentage drops by a flat 33 each time, with no lower bound in this
            // method, so it can go below zero.
            GameManager.player.BonusDamagePercentage -= 33;
            this.punishMessage = TextManager.getTextManager().GetText( "GodPunish_JehoraJeheyu" );
        }
        else {
            // safe
            this.punishMessage = TextManager.getTextManager().GetText( "GodMercy_JehoraJeheyu" );
        }

        // The base punishment runs after the branch, so it sees whichever message the roll chose.
        base.InvokePunishment();

        // Queued in both branches, including the mercy one.
        EventManager.AddEvent( new UIRefreshTabPanelsEvent() );
    }
}
