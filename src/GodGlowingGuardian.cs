/*
 * Sets up the GlowingGuardian god: its constructor passes the localized name, the description and
 * the GlowingGuardianHandler type to GodBase. It then sets the altar visuals, appends five boons
 * to boons and fills in the inherited worship boon. Each boon binds an event type to a
 * BoonEffectManager of display effects, added either by type or as a prebuilt instance holding a
 * number. InvokePunishment sets this god's message, runs the base punishment, then queues removal
 * of every inventory item without the Quest flag, followed by a UI refresh.
 */
using System.Collections.Generic;

public class GodGlowingGuardian : GodBase {
    /// <summary>
    /// Created empty by the constructor, so it is never null on a constructed object.
    /// </summary>
    public List<EnemyBase> enemyPoisoned;

	public GodGlowingGuardian() : base(TextManager.getTextManager().GetText( "GodName_GlowingGuardian" ),
							   TextManager.getTextManager().GetText( "GodDesc_GlowingGuardian" ),
							   typeof(GlowingGuardianHandler) ) {
        this.enemyPoisoned = new List<EnemyBase>();
		this.spriteNumber = 16384;
		this.portraitNum = 18432;
		this.altarPanelBackgroundSpriteNumber = 69632;
		this.glowColor = new UnityEngine.Color( 1f, 1f, 1f, 1f );
        this.punishCodex = TextManager.getTextManager().GetText( "GodPunishCodex_GlowingGuardian" );
		BoonInfo humilityBoon = new BoonInfo();
	  	humilityBoon.spriteNumber = 75776;
	  	// Humility costs 15 and is marked not repeatable; the other boons here are repeatable,
	  	// except enlighten, which never sets repeatable at all.
	  	humilityBoon.cost = 15;
		humilityBoon.boonEventType = typeof(BoonHumilityEvent);
        humilityBoon.displayEffects = new BoonEffectManager();
	  	humilityBoon.displayEffects.AddEffect( typeof( HumilityBoonEffect ) );
	  	humilityBoon.name = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Humility_Name" );
	  	humilityBoon.description = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Humility_Description" );
	  	humilityBoon.used = false;
	  	humilityBoon.repeatable = false;
		this.boons.Add( humilityBoon );

		BoonInfo absolutionBoon = new BoonInfo();
	  	absolutionBoon.spriteNumber = 75777;
	  	absolutionBoon.cost = 2;
	  	absolutionBoon.boonEventType = typeof(BoonAbsolutionEvent);
	  	absolutionBoon.displayEffects = new BoonEffectManager();
	  	absolutionBoon.displayEffects.AddEffect( typeof( AbsolutionBoonEffect ) );
		// Absolution is the cheapest boon at 2, has a costIncrease of 2, and builds its max HP
		// effect with the number 4.
		absolutionBoon.displayEffects.AddEffectInstance( typeof( MaxHPGainBoonEffect ), new MaxHPGainBoonEffect( absolutionBoon.displayEffects, 4 ) );
      	absolutionBoon.displayEffects.AddEffect( typeof( PrayerBeadBoonEffect ) );
	  	absolutionBoon.name = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Absolution_Name" );
	  	absolutionBoon.description = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Absolution_Description" );
	  	absolutionBoon.used = false;
	  	absolutionBoon.repeatable = true;
	  	absolutionBoon.costIncrease = 2;
		this.boons.Add( absolutionBoon );

		BoonInfo cleansingBoon = new BoonInfo();
	  	cleansingBoon.spriteNumber = 75778;
	  	cleansingBoon.cost = 10;
	  	cleansingBoon.boonEventType = typeof(BoonCleansingEvent);
	  	cleansingBoon.displayEffects = new BoonEffectManager();
	  	cleansingBoon.displayEffects.AddEffect( typeof( CleansingBoonEffect ) );
      	cleansingBoon.displayEffects.AddEffect( typeof( BlessStrikeEffect ) );
      	cleansingBoon.displayEffects.AddEffect( typeof( PrayerBeadBoonEffect ) );
	  	cleansingBoon.name = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Cleansing_Name" );
	  	cleansingBoon.description = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Cleansing_Description" );
	  	cleansingBoon.used = false;
	  	cleansingBoon.repeatable = true;
	  	// costIncrease is set to 0 here, while protection uses 5 and absolution 2.
	  	cleansingBoon.costIncrease = 0;
		this.boons.Add( cleansingBoon );

		BoonInfo protectionBoon = new BoonInfo();
	  	protectionBoon.spriteNumber = 75779;
	  	protectionBoon.cost = 10;
	  	protectionBoon.boonEventType = typeof(BoonProtectionEvent);
	  	protectionBoon.displayEffects = new BoonEffectManager();
        // The health and mana restore effects are each built with 35. PrayerBeadBoonEffect is
        // shared by absolution, cleansing and protection.
        protectionBoon.displayEffects.AddEffectInstance( typeof( HealthRestoreBoonEffect ), new HealthRestoreBoonEffect( protectionBoon.displayEffects, 35 ) );
        protectionBoon.displayEffects.AddEffectInstance( typeof( ManaRestoreBoonEffect ), new ManaRestoreBoonEffect( protectionBoon.displayEffects, 35 ) );
      	protectionBoon.displayEffects.AddEffect( typeof( PrayerBeadBoonEffect ) );
	  	protectionBoon.name = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Protection_Name" );
	  	protectionBoon.description = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Protection_Description" );
	  	protectionBoon.used = false;
	  	protectionBoon.repeatable = true;
	  	protectionBoon.costIncrease = 5;
		this.boons.Add( protectionBoon );

		BoonInfo enlightenBoon = new BoonInfo();
	  	enlightenBoon.spriteNumber = 75780;
	  	enlightenBoon.cost = 100;
	  	enlightenBoon.boonEventType = typeof(BoonEnlightenEvent);
	  	enlightenBoon.displayEffects = new BoonEffectManager();
	  	enlightenBoon.displayEffects.AddEffect( typeof( EnlightenBoonEffect ) );
      	enlightenBoon.displayEffects.AddEffectInstance( typeof( MaxMPBoonEffect ), new MaxMPBoonEffect( enlightenBoon.displayEffects, 5 ) );
      	// CurseRemoveBoonEffect is added as an instance built with 99, whereas Earthmother's
      	// greenblood boon adds the same type without a number.
      	enlightenBoon.displayEffects.AddEffectInstance( typeof( CurseRemoveBoonEffect ), new CurseRemoveBoonEffect( enlightenBoon.displayEffects, 99 ) );
	  	enlightenBoon.name = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Enlighten_Name" );
	  	enlightenBoon.description = TextManager.getTextManager().GetText( "GodBoon_GlowingGuardian_Enlighten_Description" );
	  	enlightenBoon.used = false;
		// Enlighten costs 100 and sets neither repeatable nor costIncrease, so both keep the
		// values BoonInfo starts with.
		this.boons.Add( enlightenBoon );

        // The worship boon has no event type and costs 0; its only display effect is the god buff
        // built from this god's GodBuff tile.
        this.worshipBoon.cost = 0;
        this.worshipBoon.boonEventType = null;
        this.worshipBoon.displayEffects = new BoonEffectManager();
        this.worshipBoon.displayEffects.AddEffectInstance( typeof( GodWorshipBoonEffect ), new GodWorshipBoonEffect( this.worshipBoon.displayEffects, (int)EffectImageTables.GlowingGuardianAdditionalTiles.GodBuff ) );
        this.worshipBoon.name = TextManager.getTextManager().GetText( "God_Worship" );
        this.worshipBoon.description = TextManager.getTextManager().GetText( "GodWorship_GlowingGuardian" );
        this.worshipBoon.used = false;
	}

    public override void InvokePunishment() {
        this.punishMessage = TextManager.getTextManager().GetText( "GodPunish_GlowingGuardian" );
        // The message is set and the base punishment runs before any item is touched.
        base.InvokePunishment();
        
        // All non-quest items are gone.
        List<InventoryItem> lItemsToRemove = new List<InventoryItem>();
        // Items are first gathered into a separate list, so the pass over GetAllItems finishes
        // before any removal event is queued.
        foreach( InventoryItem item in GameManager.player.Inventory.GetAllItems() ) {
            // Bitwise test: an item is kept only when its type carries the Quest flag, alone or
            // with other flags. A type that masks to None is marked for removal.
            if( (item.ItemType & InventoryItemType.Quest) == InventoryItemType.None ) {
                lItemsToRemove.Add( item );
            }
        }

        foreach ( InventoryItem item in lItemsToRemove ) {
            // Each item gets its own InventoryRemoveItemEvent for the player. An empty inventory,
            // or one holding only quest items, queues none.
            EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, item ) );
        }

        // The refresh is queued even when no item was removed.
        EventManager.AddEvent( new UIRefreshTabPanelsEvent() );
    }
}
