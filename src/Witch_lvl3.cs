/*
 * Defines the top, non-upgradable witch building, which lists its lower tiers as series buildings.
 * CreateBuildingPanel uses the base panel in Adventure state and WitchPanel otherwise. SetupSlots
 * clears the shared upgrade slots, sets potion capacity to 4 and adds nine witch slots.
 * SetupRaceClassOverlayButtons lays out one hidden toggle button per potion slot plus a bordered
 * backdrop. SetStateOverlay hides them for every state, and in Preparation shows them with the
 * icons of the stocked potions.
 */
using System.Collections.Generic;
using UnityEngine;

public class Witch_lvl3 : BuildingBase
{
	/// <summary>
	/// Filled by SetupRaceClassOverlayButtons and indexed by potion order in SetStateOverlay, so it
	/// needs at least as many entries as PotionList holds.
	/// </summary>
	protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

	public Witch_lvl3 () : base (KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 200;

		name = "Witch03";
		layerButtonName = "Witch3";
		overlayCenterPoint = new Vector3(17.9f,-10.3f,-3);
		spriteNum_Header = 53268;

		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";

		seriesBuildings.Add(typeof(Witch_lvl0));
		seriesBuildings.Add(typeof(Witch_lvl1));
		seriesBuildings.Add(typeof(Witch_lvl2));

		flagsOn.SetFlag(BitFlag.BUILDING_WILDERNESS_UPGRADE_WITCH_3, true);
		flagsOn.SetFlag(BitFlag.BUILDING_KINGDOM_LOCKED_WITCH, true);
	}

	protected override void CreateBuildingPanel ()
	{
		if (KingdomManager.kingdom.CurrentState == KingdomState.Adventure)
		{
			base.CreateBuildingPanel();
		}
		else
		{
			buildingPanel = WitchPanel.CreateNew(this);
		}
	}
	protected override void SetupSlots ()
	{
		// Clears the upgrade slot list held on InfoCarrier before this building adds its own
		// slots.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();

		// The overlay button count in SetupRaceClassOverlayButtons is read from this value.
		KingdomManager.kingdom.Potions.MaxSize = 4;

		slots.Add( new Witch_Health() );
		slots.Add( new Witch_Mana() );
		slots.Add( new Witch_Antidote() );
		slots.Add( new Witch_Fortitude() );
		
		slots.Add( new Witch_Strength() );
		slots.Add( new Witch_DamageToMana() );
		slots.Add( new Witch_Dodge() );
		slots.Add( new Witch_Reflex() );
		slots.Add( new Witch_Crush() );
	}
	public override void AddShopPool ()
	{
		base.AddShopPool();
	}
	public override void SetupPrepOverlayButtons ()
	{
		// prepButtons is set to an empty list; the potion buttons are kept in prepOverlayButtons
		// instead.
		prepButtons = new List<PrepOverlayToggleButton>();
	}

	public override void SetupRaceClassOverlayButtons ()
	{
		base.SetupRaceClassOverlayButtons ();

		{
			// Two columns, with rows = ceil(MaxSize / 2); a MaxSize of 4 gives 2 rows.
			int wide = 2;
			int tall = Mathf.CeilToInt((float)KingdomManager.kingdom.Potions.MaxSize / (float)wide);
			
			// Converts the overlay center into the button's local space, then raises it by 20.
			Vector3 finalPoint = overlayCenterPoint - buildingButton.transform.localPosition;
			finalPoint.y += 20;
			
			// Falls back to the button's own center when overlayCenterPoint is (0, 0); this
			// building's value is (17.9, -10.3), so the fallback is skipped.
			if( overlayCenterPoint.x == 0 && overlayCenterPoint.y == 0 )
			{ 
				finalPoint = new Vector3( buildingButton.Width / 2, buildingButton.Height / 2, 0 );
			}
			
			// Cells are 4/3 of the recommended sprite size. For 2 columns the first offset is -u +
			// u/2 = -u/2, so the columns sit at -u/2 and +u/2 around finalPoint; rows work the
			// same way.
			float wideUnit = PrepOverlayToggleButton.RECOMMENDED_SPRITE_SIZE*1.3333334f;
			float wideUpperBound = -wideUnit * wide/2 + wideUnit/2;
			
			float tallUnit = PrepOverlayToggleButton.RECOMMENDED_SPRITE_SIZE*1.3333334f;
			float tallUpperBound = -tallUnit * tall/2 + tallUnit/2;
			
			int x = 0;
			int y = 0;
			
			// Each Vector2 stores (minimum edge, maximum far edge) for one axis. They are seeded
			// at (100, -100) so the first button inside that range replaces both values.
			Vector2 borderMinX = new Vector2( 100, -100 );
			Vector2 borderMinY = new Vector2( 100, -100 );

			for (int i = 0; i <KingdomManager.kingdom.Potions.MaxSize ; i++)
			{
				PrepOverlayToggleButton tempButton = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
				buildingButton.AddChild(tempButton);
				
				
				// Subtracting half the button's size centers each button on its cell rather than
				// placing its corner there.
				tempButton.transform.localPosition = finalPoint + new Vector3( x * wideUnit + wideUpperBound - tempButton.Width/2, y * tallUnit + tallUpperBound - tempButton.Height/2, 0 );
				tempButton.Visible = false;
				
				prepOverlayButtons.Add(tempButton);

				if (tempButton.transform.localPosition.x < borderMinX.x )
				{
					borderMinX.x = tempButton.transform.localPosition.x;
				}
				if (tempButton.transform.localPosition.x + tempButton.Width > borderMinX.y )
				{
					borderMinX.y = tempButton.transform.localPosition.x + tempButton.Width;
				}

				if (tempButton.transform.localPosition.y < borderMinY.x )
				{
					borderMinY.x = tempButton.transform.localPosition.y;
				}
				if (tempButton.transform.localPosition.y + tempButton.Height > borderMinY.y )
				{
					borderMinY.y = tempButton.transform.localPosition.y + tempButton.Height;
				}

				tempButton.AddEvent(InputEventType.MouseRelease, typeof (UIShowBuildingPanelEvent ), new object[] {this});

				// Fills row by row: i = 0..3 land at (0,0), (1,0), (0,1), (1,1).
				x++;
				if (x >= wide)
				{
					x = 0;
					y++;
				}
			}
			
	
			// Any existing backdrop is destroyed before a new one is built.
			if( prepGrouping != null )
				prepGrouping.Destroy();

			// Skipped when no button moved the bounds; with zero buttons the seed width is -100 -
			// 100 < 0.
			if (borderMinX.y - borderMinX.x > 0)
			{
				float borderWidth = 0.2f;
				float borderHeight = 0.2f;

				// The backdrop spans the button bounds plus 0.2 on each axis; the position offset
				// of half that padding leaves an equal margin on both sides, at z -1.
				prepGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel_cutout", new Vector4(0,0,32,32), borderMinX.y - borderMinX.x + borderWidth, borderMinY.y - borderMinY.x + borderHeight, 3, 3, false);
				buildingButton.AddChild(prepGrouping);
				prepGrouping.transform.localPosition = new Vector3( borderMinX.x - borderWidth / 2, borderMinY.x - borderHeight/2, -1);
			}

		}
	}
	public override void SetStateOverlay (KingdomState kingdomStates)
	{
		base.SetStateOverlay (kingdomStates);
		
		// The reset runs for every state: all buttons are hidden, disabled and pushed back to z 2.
		foreach (PrepOverlayToggleButton button in prepOverlayButtons)
		{
			button.Visible = false;
			button.ButtonEnabled = false;
			button.transform.localPosition = new Vector3(button.transform.localPosition.x, button.transform.localPosition.y, 2f);
		}
		if (prepGrouping != null)
		{
			prepGrouping.Visible = false;
		}

		if (kingdomStates == KingdomState.Preparation)	
		{
			foreach (PrepOverlayToggleButton button in prepOverlayButtons)
			{
				// Old icons are destroyed and toggles cleared so slots without a potion show
				// empty.
				if (button.OverlayIcon != null)
				{
					button.OverlayIcon.Destroy();
				}
				button.ToggledOn = false;
			}

			if (prepGrouping != null)
			{
				prepGrouping.Visible = true;
			}

			int count = 0;
						
			
			// count follows potion order, so potion n fills button n; events are cleared and
			// rebuilt so hover info refers only to the current potion.
			foreach (InventoryItem item in KingdomManager.kingdom.Potions.PotionList)
			{
				prepOverlayButtons[count].ClearAllEvents();
				prepOverlayButtons[count].AddEvent(InputEventType.MouseRelease, typeof (UIShowBuildingPanelEvent ), new object[] {this});
				prepOverlayButtons[count].AddEvent( InputEventType.MouseOver, typeof (UIShowItemInfoPanelEvent), new object[] {item} );
				prepOverlayButtons[count].AddEvent( InputEventType.MouseOut, typeof (UIHideItemInfoPanelEvent), new object[] {} );
				
				prepOverlayButtons[count].OverlayIcon = item.CreateSprite(1, 1);
				prepOverlayButtons[count].ToggledOn = true;
				prepOverlayButtons[count].MouseOut();
				count++;
			}


			// With no active quest the buttons are enabled; otherwise ButtonEnabled takes the
			// quest's prepListBan value.
			bool widthLock = true;
			if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
			{
				widthLock = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
			}

			foreach (PrepOverlayToggleButton button in prepOverlayButtons)
			{
				button.Visible = true;
				button.ButtonEnabled = widthLock;
				button.MouseOut();
				// z -0.3 brings the shown buttons forward from the z 2 set during the reset.
				button.transform.localPosition = new Vector3(button.transform.localPosition.x, button.transform.localPosition.y, -0.3f);
			}

		}
	}
}
