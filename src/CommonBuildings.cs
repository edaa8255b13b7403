/*
 * Defines the levels of the bazaar and blacksmith building series as BuildingBase subclasses. Each
 * constructor sets display data, the cost and upgradability, the sibling levels of its series, and
 * bits in the flagsOn and flagsOff masks. SetupSlots fills the building's slots after the base
 * setup. Upgrade calls the base method and then queues a BuildingSpawnEvent for the next level in
 * the series. SetStateOverlay reads completed quests to set canUpgrade or to hide the interest
 * indicator, and AddShopPool appends item types to the kingdom's shop list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts not upgradable and becomes upgradable once BazaarQuest5 is complete; its upgrade spawns
/// Bazaar_lvl3.
/// </summary>
public class Bazaar_lvl2 : BuildingBase
{
	public Bazaar_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 1250;
		name = "Bazaar02";
		layerButtonName = "Bazaar2";
		overlayCenterPoint = new Vector3(7.1f,-14.933333f,-3f);
		spriteNum_Header = 53266;
		
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		
		// seriesBuildings holds the other levels of the same series but not this class itself.
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
		
		flagsOff.SetFlag((int)Cardinality.Flag.BAZAAR_02_NOT_UNLOCKED, true);
		
		flagsOn.SetFlag((int)Cardinality.Flag.BAZAAR_02_UNLOCKED, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());
		
		// This event is queued on every SetupSlots call, and this method does not check whether it
		// was queued before.
		EventManager.AddEvent(new AccoladeAvailableEvent( new PuristAccolade() ));
	}
	
	public override void AddShopPool()
	{
		// Six shop entries at this level, against eight at level 3.
		InfoCarrier.GetInfoCarrier().ShopCount = 6;
		
		bool hasStone = false;
		// "Must have a shop stone"
		foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
		{
			// The match is on the exact type, so a subclass of AlchemistQuest would not count. Any
			// number of matches still adds the stone only once.
			if (quest.GetType() == typeof(AlchemistQuest))
				hasStone = true;
		}
		
		if( hasStone )
			KingdomManager.kingdom.ShopItems.Add(typeof(AlchemistQuestStoneItem));
		
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		// Logs only the size of the quest item pool, not the size of the whole shop list.
		Debug.Log("NUMBER OF QUEST ITEMS:" + InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		
		// The base method runs last, after the pool for this level is complete.
		base.AddShopPool();
	}
	
	public override void Upgrade()
	{
		base.Upgrade();

		// The base upgrade runs first; the next level is then spawned through the event queue.
		EventManager.AddEvent(new BuildingSpawnEvent( typeof(Bazaar_lvl3) ));
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// canUpgrade is set before the base overlay runs, so the base sees the new value. Nothing
		// here sets it back to false.
		if (KingdomManager.questManager.CompleteQuests.Contains(typeof(BazaarQuest5)))
		{
			this.canUpgrade = true;
		}
		
		base.SetStateOverlay(kingdomStates);
	}
}

/// <summary>
/// Final bazaar level: no Upgrade override, so nothing follows it. Like level 2 it clears
/// BAZAAR_02_NOT_UNLOCKED and sets BAZAAR_02_UNLOCKED.
/// </summary>
public class Bazaar_lvl3 : BuildingBase
{
	public Bazaar_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 200;
		name = "Bazaar03";
		layerButtonName = "Bazaar3";
		overlayCenterPoint = new Vector3(7.1f,-14.933333f,-3f);
		spriteNum_Header = 53266;
		
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";

		// Stuff for the "Bazaar Upgrade" tutorial
		salesInteractionTypes = InventoryItemType.Lockerable;
		
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl2));

		flagsOff.SetFlag((int)Cardinality.Flag.BAZAAR_02_NOT_UNLOCKED, true);
		flagsOn.SetFlag((int)Cardinality.Flag.BAZAAR_02_UNLOCKED, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());
		// Level 3 adds quest item and tier 3 slots to the two slots of level 2.
		slots.Add(new Bazaar_QuestItems());
		slots.Add(new Bazaar_Tier3Items());

		// Check for locker appraisal tutorial
		bool lockerTutorial = false;
		// "Must have locker tutorial quest"
		if ( KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutLockerQuest)) )
		{
			lockerTutorial = true;
		}
		else
		{
			// Current quests are scanned only when the locker quest is not already complete, so
			// the quest counts whether it is finished or still running.
			foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
			{
				if (quest.GetType() == typeof(AdvisorTutLockerQuest))
					lockerTutorial = true;
			}
		}

		bool HasSellable = false;
		// The foreach is the body of this if, so no loot is scanned when the list is null.
		if( InfoCarrier.GetInfoCarrier().LootData.loot != null )
		foreach (InventoryItem i in InfoCarrier.GetInfoCarrier().LootData.loot) {
			// Any shared bit counts. For example, an item type with bit 4 against a mask with bits
			// 4 and 8 gives 4, which is greater than 0 and so sellable.
			if ((i.ItemType & SalesItemTypes) > 0)
			{
				HasSellable = true;
			}
		}
		
		// The tutorial quest is queued only if the player has neither finished nor started it and
		// the loot holds something sellable. It is queued again on each SetupSlots call for as
		// long as both conditions hold.
		if (!lockerTutorial && HasSellable)
		{
			EventManager.AddEvent(new QuestAddEvent( typeof(AdvisorTutLockerQuest) ) );
		}
	}
	
	public override void AddShopPool()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 8;
		
		// "Must have a shop stone"
		bool hasStone = false;
		
		foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
		{
			if (quest.GetType() == typeof(AlchemistQuest))
				hasStone = true;
		}

		if( hasStone )
			KingdomManager.kingdom.ShopItems.Add(typeof(AlchemistQuestStoneItem));
		
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		// Append order is the stone, then tier 1, then quest items, then tier 3.
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier3);
		
		base.AddShopPool();
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// The base runs first here, the opposite order to level 2, because the code below adjusts
		// the indicator the base has just set.
		base.SetStateOverlay(kingdomStates);
		
		// Acts only in the DEFAULT state and only when the indicator is already visible, so this
		// block can hide the indicator but never show it.
		if (kingdomStates == KingdomState.DEFAULT && this.interestIndicator.Visible)
		{
			bool interestCondition = false;
			
			// check for locker slots
			if( KingdomManager.kingdom.VetoItems.Count > 4 )
			{
				interestCondition = true;
			}
			
			// Or a completed quest that gives a locker slot (All the quests that give locker slots will need to be added here as well)
			foreach (System.Type quest in KingdomManager.questManager.CompleteQuests)
			{
				// Any one of the four quest types is enough, and the loop stops at the first
				// match.
				if (quest == typeof(VetoSlotMultiQuest_Guild) || quest == typeof(VetoSlotMultiQuest_Thief) || quest == typeof(VetoSlotMultiQuest_Church) || quest == typeof(VetoSlotMultiQuest_Wizard))
				{
					interestCondition = true;
					break;
				}
			}
			
			this.interestIndicator.Visible = interestCondition;
		}
	}
}

/// <summary>
/// First blacksmith level, upgradable from the start for 200; its upgrade spawns BlackSmith_lvl1.
/// </summary>
public class BlackSmith : BuildingBase
{
	public BlackSmith() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 200;
		name = "BlackSmith00";
		layerButtonName = "Blacksmith0";
		overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		spriteNum_Header = 53262;
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		
		// Each level's upgradeSlots are the slots that first appear at the next level: these three
		// are the slots BlackSmith_lvl1 sets up.
		upgradeSlots.Add( new BlackSmith_Sword() );
		upgradeSlots.Add( new BlackSmith_Shield() );
		upgradeSlots.Add( new BlackSmith_Whistle() );
		
		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
		
		flagsOn.SetFlag((int)Cardinality.Flag.BLACKSMITH_01_UNLOCKED, true);
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		
		EventManager.AddEvent(new BuildingSpawnEvent( typeof(BlackSmith_lvl1) ));
	}
}

public class BlackSmith_Demo : BuildingBase
{
	/// <summary>
	/// Builds its own TextButton instead of setting a layer button name and an overlay center.
	/// </summary>
	public BlackSmith_Demo() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 0;
		name = "BlackSmith03";
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name03"));		
		parentPanel.AddChild(buildingButton);
		// The position is set after AddChild, so it is local to parentPanel.
		buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip03");
		// A mouse click raises UIShowBuildingPanelEvent with this building attached.
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(UIShowBuildingPanelEvent), this);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add( new BlackSmith_Sword() );
		slots.Add( new BlackSmith_Shield() );
		slots.Add( new BlackSmith_Whistle() );
	}
}

public class BlackSmith_lvl1 : BuildingBase
{
	/// <summary>
	/// Upgradable only after BlacksmithQuest2 is complete; its upgrade spawns BlackSmith_lvl2.
	/// </summary>
	public BlackSmith_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 600;
		name = "BlackSmith01";
		layerButtonName = "Blacksmith1";
		overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		overlayOffset_preps = new Vector3(-0.5f, 0f, 0f);
		spriteNum_Header = 53262;
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		

		// BearMace and Badge appear as slots at BlackSmith_lvl2.
		upgradeSlots.Add( new BlackSmith_BearMace() );
		upgradeSlots.Add( new BlackSmith_Badge() );
		
		seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
		
		flagsOn.SetFlag((int)Cardinality.Flag.BLACKSMITH_02_UNLOCKED, true);	
		flagsOff.SetFlag((int)Cardinality.Flag.BLACKSMITH_02_LOCKED, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add( new BlackSmith_Sword() );
		slots.Add( new BlackSmith_Shield() );
		slots.Add( new BlackSmith_Whistle() );

		//Adventurer Story Accolades
		EventManager.AddEvent(new AccoladeAvailableEvent( new PuristAccolade() ));
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		
		EventManager.AddEvent(new BuildingSpawnEvent( typeof(BlackSmith_lvl2) ));
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// The loop has no break; a match only sets canUpgrade to true, so later entries cannot
		// undo it.
		foreach (System.Type quest in KingdomManager.questManager.CompleteQuests)
		{
			if (quest == typeof(BlacksmithQuest2))
				this.canUpgrade = true;

		}
		
		base.SetStateOverlay(kingdomStates);
	}
}

public class BlackSmith_lvl2 : BuildingBase
{
	/// <summary>
	/// Upgradable after BlacksmithQuest3 is complete; it costs 1250 and its upgrade spawns
	/// BlackSmith_lvl3.
	/// </summary>
	public BlackSmith_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 1250;
		name = "BlackSmith02";
		layerButtonName = "Blacksmith2";
		overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		overlayOffset_preps = new Vector3(-0.5f, 0f, 0f);
		spriteNum_Header = 53262;
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		

		upgradeSlots.Add( new BlackSmith_ReallyBigSword() );
		
		seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
		
		// These two flags go into the opposite masks from the ones BlackSmith_lvl1 uses.
		flagsOff.SetFlag((int)Cardinality.Flag.BLACKSMITH_02_UNLOCKED, true);		
		flagsOn.SetFlag((int)Cardinality.Flag.BLACKSMITH_02_LOCKED, true);
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		// Keeps every slot from level 1 and adds the two that level 1 listed as upgrade slots.
		slots.Add( new BlackSmith_BearMace() );
		slots.Add( new BlackSmith_Sword() );
		slots.Add( new BlackSmith_Shield() );
		slots.Add( new BlackSmith_Badge() );
		slots.Add( new BlackSmith_Whistle() );
	}
	
	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent( typeof(BlackSmith_lvl3) ));
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		foreach (System.Type quest in KingdomManager.questManager.CompleteQuests)
		{
			if (quest == typeof(BlacksmithQuest3))
				this.canUpgrade = true;
		}

		base.SetStateOverlay(kingdomStates);
	}
}

public class BlackSmith_lvl3 : BuildingBase
{
	/// <summary>
	/// Last blacksmith level: it has no Upgrade or SetStateOverlay override, and canUpgrade stays
	/// false.
	/// </summary>
	public BlackSmith_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 0;
		name = "BlackSmith03";
		layerButtonName = "Blacksmith3";
		overlayCenterPoint = new Vector3(7.9666667f, -5.6666665f, -3f);
		overlayOffset_preps = new Vector3(-0.5f, 0f, 0f);
		spriteNum_Header = 53262;
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		
		seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));

		flagsOn.SetFlag((int)Cardinality.Flag.BLACKSMITH_02_UNLOCKED, true);	
	}
	
	protected override void SetupSlots()
	{
		base.SetupSlots();
		
		slots.Add( new BlackSmith_BearMace() );
		slots.Add( new BlackSmith_Sword() );
		slots.Add( new BlackSmith_Shield() );
		slots.Add( new BlackSmith_Badge() );
		slots.Add( new BlackSmith_Whistle() );
		// The full set is the slots of every earlier level plus ReallyBigSword, the upgrade slot
		// of level 2.
		slots.Add( new BlackSmith_ReallyBigSword() );
	}
}
