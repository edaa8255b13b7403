/// <summary>
/// Sets up the Pactmaker god: its constructor passes the localized name, the description and the
/// PactmakerHandler type to GodBase. It gives the altar an opaque black glow and appends six boons
/// to boons, each with cost 0 and repeatable false. The five pact boons each hold a single effect
/// type, while consensus pairs a piety-max loss with a piety effect built with 50. The worship boon
/// gets an empty effect manager and no event type. No InvokePunishment override appears here, so
/// the inherited implementation applies.
/// </summary>
public class GodPactmaker : GodBase {


	public GodPactmaker() : base(TextManager.getTextManager().GetText( "GodName_Pactmaker" ),
							   TextManager.getTextManager().GetText( "GodDesc_Pactmaker" ),
							   typeof(PactmakerHandler) ) {
		this.spriteNumber = 16394;
		this.portraitNum = 18437;
		this.altarPanelBackgroundSpriteNumber = 69637;
		this.glowColor = new UnityEngine.Color( 0f, 0f, 0f, 1f );
        // This key is written PactMaker, while every other text key in this class uses Pactmaker;
        // any rename must keep the text table in step.
        this.punishCodex = TextManager.getTextManager().GetText( "GodPunishCodex_PactMaker" );
		BoonInfo scholarPactBoon = new BoonInfo();
	  	scholarPactBoon.spriteNumber = 75801;
	  	// All six boons set cost 0 and repeatable false, and none sets costIncrease.
	  	scholarPactBoon.cost = 0;
		scholarPactBoon.boonEventType = typeof(BoonScholarPactEvent);
        scholarPactBoon.displayEffects = new BoonEffectManager();
	  	// Each pact boon adds one display effect by type only, with no numeric argument.
	  	scholarPactBoon.displayEffects.AddEffect( typeof( ScholarPactEffect ) );
	  	scholarPactBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_ScholarPact_Name" );
	  	scholarPactBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_ScholarPact_Description" );
	  	scholarPactBoon.used = false;
	  	scholarPactBoon.repeatable = false;
      	// Boons are appended in the order scholar, warrior, alchemist, body, spirit, consensus,
      	// which is their order in boons.
      	this.boons.Add( scholarPactBoon );

		BoonInfo warriorPactBoon = new BoonInfo();
	  	warriorPactBoon.spriteNumber = 75802;
	  	warriorPactBoon.cost = 0;
	  	warriorPactBoon.boonEventType = typeof(BoonWarriorPactEvent);
	  	warriorPactBoon.displayEffects = new BoonEffectManager();
	  	warriorPactBoon.displayEffects.AddEffect( typeof( WarriorPactEffect ) );
	  	warriorPactBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_WarriorPact_Name" );
	  	warriorPactBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_WarriorPact_Description" );
	  	warriorPactBoon.used = false;
	  	warriorPactBoon.repeatable = false;
		this.boons.Add( warriorPactBoon );

		BoonInfo alchemistPactBoon = new BoonInfo();
	  	alchemistPactBoon.spriteNumber = 75803;
	  	alchemistPactBoon.cost = 0;
	  	alchemistPactBoon.boonEventType = typeof(BoonAlchemistPactEvent);
	  	alchemistPactBoon.displayEffects = new BoonEffectManager();
	  	alchemistPactBoon.displayEffects.AddEffect( typeof( AlchemistPactEffect ) );
	  	alchemistPactBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_AlchemistPact_Name" );
	  	alchemistPactBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_AlchemistPact_Description" );
	  	alchemistPactBoon.used = false;
	  	alchemistPactBoon.repeatable = false;
		this.boons.Add( alchemistPactBoon );

		BoonInfo bodyPactBoon = new BoonInfo();
	  	bodyPactBoon.spriteNumber = 75804;
	  	bodyPactBoon.cost = 0;
	  	bodyPactBoon.boonEventType = typeof(BoonBodyPactEvent);
	  	bodyPactBoon.displayEffects = new BoonEffectManager();
	  	bodyPactBoon.displayEffects.AddEffect( typeof( BodyPactEffect ) );
	  	bodyPactBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_BodyPact_Name" );
	  	bodyPactBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_BodyPact_Description" );
	  	bodyPactBoon.used = false;
	  	bodyPactBoon.repeatable = false;
		this.boons.Add( bodyPactBoon );

		BoonInfo spiritPactBoon = new BoonInfo();
	  	spiritPactBoon.spriteNumber = 75805;
	  	spiritPactBoon.cost = 0;
	  	spiritPactBoon.boonEventType = typeof(BoonSpiritPactEvent);
	  	spiritPactBoon.displayEffects = new BoonEffectManager();
	  	spiritPactBoon.displayEffects.AddEffect( typeof( SpiritPactEffect ) );
	  	spiritPactBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_SpiritPact_Name" );
	  	spiritPactBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_SpiritPact_Description" );
	  	spiritPactBoon.used = false;
	  	spiritPactBoon.repeatable = false;
		this.boons.Add( spiritPactBoon );

		BoonInfo consensusBoon = new BoonInfo();
	  	consensusBoon.spriteNumber = 75806;
	  	consensusBoon.cost = 0;
	  	consensusBoon.boonEventType = typeof(BoonConsensusEvent);
	  	consensusBoon.displayEffects = new BoonEffectManager();
	  	// Consensus is the only boon here with two display effects; PietyBoonEffect is built with
	  	// 50.
	  	consensusBoon.displayEffects.AddEffect( typeof( LosePietyMaxBoonEffect ) );
      	consensusBoon.displayEffects.AddEffectInstance( typeof( PietyBoonEffect ), new PietyBoonEffect( consensusBoon.displayEffects, 50 ) );
	  	consensusBoon.name = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_Consensus_Name" );
	  	consensusBoon.description = TextManager.getTextManager().GetText( "GodBoon_Pactmaker_Consensus_Description" );
	  	consensusBoon.used = false;
	  	consensusBoon.repeatable = false;
		this.boons.Add( consensusBoon );
        
        this.worshipBoon.cost = 0;
        this.worshipBoon.boonEventType = null;
        // The manager is created but left empty, unlike the other gods, whose worship boon gets a
        // GodWorshipBoonEffect.
        this.worshipBoon.displayEffects = new BoonEffectManager();
        this.worshipBoon.name = TextManager.getTextManager().GetText( "God_Worship" );
        this.worshipBoon.description = TextManager.getTextManager().GetText( "GodWorship_Pactmaker" );
        this.worshipBoon.used = false;
        // repeatable is set false explicitly, as in MysteraAnnur.
        this.worshipBoon.repeatable = false;
	}
}
