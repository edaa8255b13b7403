/*
 * Applies a pair of level-up effects, one perk and one flaw, chosen in advance.
 * TeddyBearTriggerEvent supplies the perk and flaw code lists, and each LevelUpEvent takes the
 * next pair, updates the item description and applies both. TeddyBearRemoveEvent unregisters the
 * handler. A trigger event must arrive before the first level-up, or the lists are unset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TeddyBearHandler : GameEventHandler
{
	/// <summary>
	/// Perk codes are indexed by count. The flaw list is read at the same index, so it needs at
	/// least as many entries as the perk list.
	/// </summary>
	private List<int> perk;

	private List<int> flaw;

	/// <summary>
	/// Index of the next pair to apply.
	/// </summary>
	private int count;

	private TeddyBearItem item;

	public TeddyBearHandler(TeddyBearItem _item) : base(50)
	{
		typeList.Add(typeof(TeddyBearTriggerEvent));
		typeList.Add(typeof(TeddyBearRemoveEvent));
		typeList.Add(typeof(LevelUpEvent));
		item = _item;
	}

	protected float CheckDistance(int x1, int y1, int x2, int y2)
	{
		return Mathf.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
	}

	public void ProcessGameEvent(TeddyBearRemoveEvent _event)
	{
		EventManager.RemoveHandler(this);
	}

	public void ProcessGameEvent(LevelUpEvent _event)
	{
		// Once the lists run out, every later level-up repeats the last pair. For example, with 3
		// entries the fourth level-up finds count 3 > 2 and uses index 2.
		if (count > perk.Count - 1)
		{
			count = perk.Count - 1;
		}
		int perkType = perk[count];
		int flawType = flaw[count];
		count++;
		item.SetDescription(perkType, flawType);
		// Perk codes: 0 gives 3 gold, 1 gives 5 percent bonus damage, 2 gives 4 physical and 4
		// magic resistance built with MaxResistance, 3 gives 1 max mana and 4 gives 3 max health.
		// Any other code grants nothing.
		switch (perkType)
		{
		case 0:
			EventManager.AddEvent(new EarnGoldEvent(_event.player, 3));
			break;
		case 1:
			_event.player.BonusDamagePercentage += 5;
			break;
		case 2:
		{
			PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(_event.player.Effects, 4f, GameManager.player.MaxResistance);
			_event.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);
			MagicResistEffect magicResistEffect = new MagicResistEffect(_event.player.Effects, 4f, GameManager.player.MaxResistance);
			_event.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
			break;
		}
		case 3:
			_event.player.ManaMax++;
			break;
		case 4:
			_event.player.HealthMax += 3;
			break;
		}
		// Flaw codes: 0 tries to poison, 1 tries to burn mana, 2 teleports the player to a random
		// clear tile with no pickups and 3 reveals nearby hidden tiles.
		switch (flawType)
		{
		case 0:
			EventManager.AddEvent(new PlayerTryPoisonEvent(_event.player, null));
			break;
		case 1:
			EventManager.AddEvent(new PlayerTryManaBurnEvent(_event.player, null));
			break;
		case 2:
		{
			List<GridPos> clearTiles = new List<GridPos>();
			GridPos gridPos = default(GridPos);
			GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
			for (int i = 0; i < currentGrid.xBlocks; i++)
			{
				for (int j = 0; j < currentGrid.yBlocks; j++)
				{
					if (currentGrid.IsClear(i, j) && !currentGrid.HasPickups(i, j))
					{
						clearTiles.Add(new GridPos(i, j));
					}
				}
			}
			// With no eligible tile, no teleport happens. The animation and the move go to the end
			// of the queue, after the events this level-up has already queued.
			if (clearTiles.Count > 0)
			{
				gridPos = clearTiles[Recipe.Range(0, clearTiles.Count, RandomType.ItemEffects)];
				EventManager.AddEventAtEndOfQueue(new AnimTeleportEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), gridPos, 0.1f));
				EventManager.AddEventAtEndOfQueue(new MoveEvent(gridPos.x, gridPos.y));
			}
			break;
		}
		case 3:
			// The loops scan a 9x9 box, and the distance test keeps a disc of radius 4. An offset
			// of (4,0) is at distance 4 and is kept, while (3,3) is about 4.24 away and is
			// skipped.
			for (int k = _event.player.GridPosX - 4; k <= _event.player.GridPosX + 4; k++)
			{
				for (int l = _event.player.GridPosY - 4; l <= _event.player.GridPosY + 4; l++)
				{
					if (GameManager.gridManager.CurrentGrid.InBounds(new GridPos(k, l)) && CheckDistance(_event.player.GridPosX, _event.player.GridPosY, k, l) <= 4f && !GameManager.gridManager.CurrentGrid.IsRevealed(k, l))
					{
						EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(k, l), 0.001f));
						EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, k, l));
					}
				}
			}
			break;
		}
	}

	public void ProcessGameEvent(TeddyBearTriggerEvent _event)
	{
		// The lists are replaced without resetting count.
		perk = _event.perk;
		flaw = _event.flaw;
	}
}
