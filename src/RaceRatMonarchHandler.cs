/*
 * Changes several player rules. Conversions, and level-ups while the level is below 10, add a
 * corrosive effect. Every shop or potion shop spawn partially reveals the 3x3 block around it, and
 * picking up either kind heals the player. Items entering the inventory lose the Cursed flag and
 * are re-added. A death while holding RatLifeEffect above level 1 is cancelled in exchange for one
 * level and its stat gains, followed by a cleanse and full regen.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceRatMonarchHandler : GameEventHandler
{
	public RaceRatMonarchHandler() : base(6)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(ShopSpawnEvent));
		typeList.Add(typeof(PotionShopSpawnEvent));
		typeList.Add(typeof(ShopPickupEvent));
		typeList.Add(typeof(PotionShopPickupEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(PlayerDeathEvent));
	}
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		if (_event.player.Level < 10)
		{
			_event.player.Effects.AddEffect(typeof(CorrosiveEffect));
		}
	}
	
	public virtual void ProcessGameEvent(ShopSpawnEvent _event)
	{
		// Offsets -1 to 1 on both axes are clipped to the level bounds, so a shop in a corner
		// reveals only 4 cells.
		for (int i = -1; i < 2; i++)
		{
			for (int j = -1; j < 2; j++)
			{
				int x = _event.gridX + j;
				int y = _event.gridY + i;
				if (x >= 0 && y >= 0 && x < _event.parentLevel.xBlocks && y < _event.parentLevel.yBlocks)
				{
					EventManager.AddEventAtEndOfQueue(new PartiallyRevealEvent(_event.parentLevel, x, y));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		HealRatPlayer();
	}
	
	public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
	{
		HealRatPlayer();
	}
	
	protected void HealRatPlayer()
	{
		PlayerObject player = GameManager.player;
		// Heals half of maximum health plus the potion-power percentage, floored: HealthMax 40
		// with HealthPotionPower 25 gives floor(40 * 0.75) = 30. Mana gets half its maximum, so
		// ManaMax 7 gives 3.
		int healAmount = (int)Mathf.Floor(player.HealthMax * (0.5f + player.HealthPotionPower / 100f));
		player.AddHealth(healAmount, true);
		player.AddMana((int)Mathf.Floor(player.ManaMax / 2f));
		EventManager.AddEvent(new AnimHealEvent(player.GridPos, 0.1f));
	}
	
	public virtual void ProcessGameEvent(PotionShopSpawnEvent _event)
	{
		for (int i = -1; i < 2; i++)
		{
			for (int j = -1; j < 2; j++)
			{
				int x = _event.gridX + j;
				int y = _event.gridY + i;
				if (x >= 0 && y >= 0 && x < _event.parentLevel.xBlocks && y < _event.parentLevel.yBlocks)
				{
					EventManager.AddEventAtEndOfQueue(new PartiallyRevealEvent(_event.parentLevel, x, y));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffect(typeof(CorrosiveEffect));
	}
	
	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if (_event.playerActuallyDied && _event.player.Effects.CheckEffect(typeof(RatLifeEffect)) && _event.player.Level > 1)
		{
			_event.player.Effects.RemoveEffect(typeof(RatLifeEffect));
			// Clearing playerActuallyDied on the event turns the death into a survival, and
			// removing the effect first means one RatLifeEffect saves the player only once.
			_event.playerActuallyDied = false;
			if (_event.player.Level > 1)
			{
				EventManager.AddEvent(new ChangeLevelNumberEvent(_event.player, _event.player.Level - 1));
				// Undoes one level's gains: base damage loses BaseDamageIncrease and maximum
				// health loses 10 plus HealthBonus.
				_event.player.BaseDamage -= _event.player.BaseDamageIncrease;
				_event.player.HealthMax -= 10 + _event.player.HealthBonus;
				// Level is still the old value because the level change is only queued, so at
				// level 4 the threshold becomes 25 + 2 * 15 = 55.
				_event.player.ConversionThreshold = 25 + (_event.player.Level - 2) * 15;
			}
			if (_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
			{
				EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player, CureTypeEnum.LevelUp));
			}
			EventManager.AddEvent(new PlayerManaBurnCureEvent(_event.player));
			EventManager.AddEvent(new PlayerFullRegenEvent(_event.player));
			// Repeats RemoveEffect until CheckEffect reports none left.
			while (_event.player.Effects.CheckEffect(typeof(CorrodedEffect)))
			{
				_event.player.Effects.RemoveEffect(typeof(CorrodedEffect));
			}
			if (_event.player.Effects.CheckEffect(typeof(CursedEffect)))
			{
				CursedEffect cursedEffect = (CursedEffect)_event.player.Effects.GetEffectInstance(typeof(CursedEffect));
				// One curse cure is posted per count on the cursed effect, and further cures of
				// each kind are queued at the end afterwards.
				for (int i = 0; i < cursedEffect.EffectCount; i++)
				{
					EventManager.AddEvent(new PlayerCurseCureEvent(_event.player));
				}
			}
			while (_event.player.Effects.CheckEffect(typeof(WeakenedEffect)))
			{
				_event.player.Effects.RemoveEffect(typeof(WeakenedEffect));
			}
			EventManager.AddEventAtEndOfQueue(new PlayerCurseCureEvent(_event.player));
			EventManager.AddEventAtEndOfQueue(new PlayerManaBurnCureEvent(_event.player));
			EventManager.AddEventAtEndOfQueue(new PlayerPoisonCureEvent(_event.player, CureTypeEnum.Unknown));
			EventManager.AddEvent(new AnimHealEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.1f));
		}
	}
	
	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		if ((_event.item.ItemType & InventoryItemType.Cursed) > 0)
		{
			// Clears only the Cursed bit and keeps the item's other type flags before passing the
			// item on through a re-add event.
			_event.item.ItemType &= ~InventoryItemType.Cursed;
		}
		EventManager.AddEvent(new InventoryReAddItemEvent(_event.player, _event.item));
	}
}
