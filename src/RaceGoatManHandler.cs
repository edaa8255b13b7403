/*
 * Makes the player switch gods instead of gaining a plain stat bonus. Altars spawned in the main
 * dungeon or in the three listed dungeons add their god to godChoices, skipping Pactmaker and
 * duplicates. A conversion bonus posts a full regen and raises the conversion threshold.
 * WorshipNextGod converts the player to a random listed god other than the current one and reveals
 * that god's altars on the root dungeon grid. It runs on a full regen while altarDive is false, or
 * on a level-up whose leftover experience does not reach the next level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;


public class RaceGoatManHandler : GameEventHandler
{
	/// <summary>
	/// Set by the first WorshipNextGod call that finds any choices; after that, full-regen events
	/// no longer trigger worship, though level-ups still do.
	/// </summary>
	protected bool altarDive;
	
	protected List<GodBase> godChoices;
	
	public RaceGoatManHandler() : base(6)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(AltarSpawnEvent));
		typeList.Add(typeof(PlayerFullRegenEvent));
		godChoices = new List<GodBase>();
	}
	
	public virtual void ProcessGameEvent(PlayerFullRegenEvent _event)
	{
		if (!altarDive)
		{
			WorshipNextGod();
		}
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
		GameManager.player.ConversionThreshold += 10;
	}
	
	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
		if (_event.parentLevel.IsMainDungeon || 
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(NagaCityDungeon) ||
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(TowerDungeon01) ||
			InfoCarrier.GetInfoCarrier().Dungeon == typeof(ViciousTowerDungeon01))
		{
			if (!godChoices.Contains(_event.god) && _event.god.GetType() != typeof(GodPactmaker))
			{
				godChoices.Add(_event.god);
			}
		}
	}
	
	public virtual void WorshipNextGod()
	{
		if (godChoices.Count > 0)
		{
			this.altarDive = true;
			bool chosen = false;
			GodBase godBase = null;
			while (!chosen)
			{
				chosen = true;
				// Rerolls while the pick has the current god's type; with a single choice equal to
				// the current god, the method returns without converting.
				godBase = godChoices[Recipe.Range(0, godChoices.Count, RandomType.GoatManGodChoice)];
				GodHandler godHandler = (GodHandler)EventManager.GetHandlerByType(typeof(GodHandler));
				if (godHandler != null && godHandler.currentGod != null && godBase.GetType() == godHandler.currentGod.GetType())
				{
					chosen = false;
					if (godChoices.Count == 1)
					{
						return;
					}
				}
			}
			EventManager.AddEventAtEndOfQueue(new ConvertGodEvent(godBase.HandlerType, godBase, 0));
			GridLevel dungeonLevel = GameManager.gridManager.RootDungeon.MyGrid;
			// Scans every cell of the root dungeon grid for altars of the chosen god's type and
			// reveals them, animating only when that grid is the one currently shown.
			for (int i = 0; i < dungeonLevel.xBlocks; i++)
			{
				for (int j = 0; j < dungeonLevel.yBlocks; j++)
				{
					List<PickupBase> pickupList = dungeonLevel.GetPickupList(i, j);
					foreach (PickupBase pickup in pickupList)
					{
						if (pickup.GetType() == typeof(AltarInteraction) && ((AltarInteraction)pickup).god.GetType() == godBase.GetType())
						{
							EventManager.AddEvent(new RevealEvent(dungeonLevel, i, j, false, false));
							if (dungeonLevel == GameManager.gridManager.CurrentGrid)
							{
								EventManager.AddEvent(new AnimLevelUpEvent(i, j, 0.01f));
							}
						}
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// Level-ups whose surplus experience would already reach another level are skipped.
		if (_event.extraExperience < GameManager.player.ExpNextLevel)
		{
			WorshipNextGod();
		}
	}
}
