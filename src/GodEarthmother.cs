/// <summary>
/// Sets up the Earthmother god by filling shared GodBase fields in its constructor. The base
/// constructor first receives the localized name, the description and the EarthmotherHandler type.
/// The constructor then sets the sprite, portrait, altar background and glow color, and appends
/// five repeatable boons to boons in a fixed order. Each boon pairs an event type with a
/// BoonEffectManager of display effects; some effects are added by type alone, others as prebuilt
/// instances carrying a number. InvokePunishment sets this god's message, runs the base punishment,
/// then queues five corrosion events on the player and a UI refresh.
/// </summary>
public class GodEarthmother : GodBase {


	public GodEarthmother() : base(TextManager.getTextManager().GetText( "GodName_Earthmother" ),
							   TextManager.getTextManager().GetText( "GodDesc_Earthmother" ),
							   typeof(EarthmotherHandler) ) {
		this.spriteNumber = 16388;
		this.portraitNum = 18434;
		this.altarPanelBackgroundSpriteNumber = 69634;
		this.glowColor = new UnityEngine.Color( 0f, 0.8f, 0.0274f, 1f );
        // Like every string here, the punish codex is looked up once, when the object is built, by
        // the exact key given.
        this.punishCodex = TextManager.getTextManager().GetText( "GodPunishCodex_Earthmother" );
		BoonInfo plantationBoon = new BoonInfo();
	  	plantationBoon.spriteNumber = 75786;
	  	plantationBoon.cost = 5;
		plantationBoon.boonEventType = typeof(BoonPlantationEvent);
        plantationBoon.displayEffects = new BoonEffectManager();
	  	plantationBoon.displayEffects.AddEffect( typeof( PlantationGrowBoonEffect ) );
	  	plantationBoon.displayEffects.AddEffect( typeof( PlantationGainBoonEffect ) );
	  	plantationBoon.name = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Plantation_Name" );
	  	plantationBoon.description = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Plantation_Description" );
	  	plantationBoon.used = false;
	  	plantationBoon.repeatable = true;
      	// Boons are appended in the order they are built here, so plantation comes first in boons
      	// and vine form last.
      	this.boons.Add( plantationBoon );

		BoonInfo clearanceBoon = new BoonInfo();
	  	clearanceBoon.spriteNumber = 75787;
	  	clearanceBoon.cost = 5;
	  	clearanceBoon.boonEventType = typeof(BoonClearanceEvent);
	  	clearanceBoon.displayEffects = new BoonEffectManager();
	  	clearanceBoon.displayEffects.AddEffect( typeof( ClearanceBoonEffect ) );
	  	clearanceBoon.displayEffects.AddEffect( typeof( ClearanceManaBoonEffect ) );
	  	clearanceBoon.name = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Clearance_Name" );
	  	clearanceBoon.description = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Clearance_Description" );
	  	clearanceBoon.used = false;
	  	clearanceBoon.repeatable = true;
	  	// costIncrease is set for clearance, greenblood and vine form but not for plantation or
	  	// entangle, whose BoonInfo keeps whatever value it starts with.
	  	clearanceBoon.costIncrease = 5;
		this.boons.Add( clearanceBoon );

		BoonInfo greenBloodBoon = new BoonInfo();
	  	greenBloodBoon.spriteNumber = 75788;
	  	greenBloodBoon.cost = 5;
	  	greenBloodBoon.boonEventType = typeof(BoonGreenbloodEvent);
	  	greenBloodBoon.displayEffects = new BoonEffectManager();
        // AddEffectInstance is used where the effect needs a number. Here 3 is passed to
        // PlantBoonEffect along with the manager it belongs to; the same effect type gets 5 for
        // entangle and 2 for vine form.
        greenBloodBoon.displayEffects.AddEffectInstance( typeof( PlantBoonEffect ), new PlantBoonEffect( greenBloodBoon.displayEffects, 3 ) );
      	greenBloodBoon.displayEffects.AddEffect( typeof( CorrosionBoonEffect ) );
	  	greenBloodBoon.displayEffects.AddEffect( typeof( CurseRemoveBoonEffect ) );
	  	greenBloodBoon.name = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Greenblood_Name" );
	  	greenBloodBoon.description = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Greenblood_Description" );
	  	greenBloodBoon.used = false;
	  	greenBloodBoon.repeatable = true;
	  	greenBloodBoon.costIncrease = 3;
		this.boons.Add( greenBloodBoon );

		BoonInfo entangleBoon = new BoonInfo();
	  	entangleBoon.spriteNumber = 75789;
	  	entangleBoon.cost = 5;
	  	entangleBoon.boonEventType = typeof(BoonEntangleEvent);
	  	entangleBoon.displayEffects = new BoonEffectManager();
        entangleBoon.displayEffects.AddEffectInstance( typeof( PlantBoonEffect ), new PlantBoonEffect( entangleBoon.displayEffects, 5 ) );
      	entangleBoon.displayEffects.AddEffect( typeof( EntangleBoonEffect ) );
	  	entangleBoon.name = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Entangle_Name" );
	  	entangleBoon.description = TextManager.getTextManager().GetText( "GodBoon_Earthmother_Entangle_Description" );
	  	entangleBoon.used = false;
	  	entangleBoon.repeatable = true;
		this.boons.Add( entangleBoon );

      	BoonInfo vineFormBoon = new BoonInfo();
	  	vineFormBoon.spriteNumber = 75790;
	  	vineFormBoon.cost = 5;
	  	vineFormBoon.boonEventType = typeof(BoonVineFormEvent);
	  	vineFormBoon.displayEffects = new BoonEffectManager();
        vineFormBoon.displayEffects.AddEffectInstance( typeof( PlantBoonEffect ), new PlantBoonEffect( vineFormBoon.displayEffects, 2 ) );
	  	vineFormBoon.displayEffects.AddEffect( typeof( DamageReductionEffect ) );
	  	vineFormBoon.displayEffects.AddEffectInstance( typeof( MaxHPGainBoonEffect ), new MaxHPGainBoonEffect( vineFormBoon.displayEffects, 4 ) );
	  	vineFormBoon.name = TextManager.getTextManager().GetText( "GodBoon_Earthmother_VineForm_Name" );
	  	vineFormBoon.description = TextManager.getTextManager().GetText( "GodBoon_Earthmother_VineForm_Description" );
	  	vineFormBoon.used = false;
	  	vineFormBoon.repeatable = true;
	  	vineFormBoon.costIncrease = 3;
		this.boons.Add( vineFormBoon );

        // worshipBoon is not created here; its fields are set on the instance the object already
        // holds, so it must exist before this constructor body runs. A null boonEventType and a
        // cost of 0 set it apart from the boons list.
        this.worshipBoon.cost = 0;
        this.worshipBoon.boonEventType = null;
        this.worshipBoon.displayEffects = new BoonEffectManager();
        // The GodBuff member of this god's additional tile table is cast to int for the worship
        // effect's constructor.
        this.worshipBoon.displayEffects.AddEffectInstance( typeof( GodWorshipBoonEffect ), new GodWorshipBoonEffect( this.worshipBoon.displayEffects, (int)EffectImageTables.EarthmotherAdditionalTiles.GodBuff ) );
      	this.worshipBoon.displayEffects.AddEffect( typeof( PetrifyGlyphBoonEffect ) );
        this.worshipBoon.name = TextManager.getTextManager().GetText( "God_Worship" );
        this.worshipBoon.description = TextManager.getTextManager().GetText( "GodWorship_Earthmother" );
        this.worshipBoon.used = false;
	}

    public override void InvokePunishment() {
        // The message is assigned before the base call, so the base punishment runs with this
        // god's text already in place.
        this.punishMessage = TextManager.getTextManager().GetText( "GodPunish_Earthmother" );
        base.InvokePunishment();

        // Five separate corrosion events are queued rather than one, each for the player with a
        // null second argument.
        for( int i = 0; i < 5; i++ ) {
            EventManager.AddEvent( new PlayerCorrosionEvent( GameManager.player, null ) );
        }

        // Queued after all five corrosion events.
        EventManager.AddEvent( new UIRefreshTabPanelsEvent() );
    }
}
