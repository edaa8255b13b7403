/*
 * Each conversion grants one point of life steal, and each level-up sets health regeneration to 1
 * / level, so level 4 gives 0.25. Taking damage while below maximum health adds ExhaustEffect.
 */
using UnityEngine;
using System.Xml.Serialization;

public class RaceVampireHandler : GameEventHandler
{
	public RaceVampireHandler() : base(5)
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(RecordPlayerTakeDamageEvent));
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Health < player.HealthMax && _event.regenPlayer)
		{
			EventManager.AddEvent(new PlayerHealthEvent(player, 1 + player.HealthRegenBonus));
			EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), (int)Mathf.Max(1f, player.HealthRegen + player.HealthRegenBonus), 0.1f));
		}
	}
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_event.player.Effects, 1));
	}
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		_event.player.HealthRegen = 1f / (float)_event.player.Level;
	}
	
	public virtual void ProcessGameEvent(RecordPlayerTakeDamageEvent _event)
	{
		PlayerObject player = _event.player;
		// The CheckEffect test keeps repeated hits from stacking more than one ExhaustEffect.
		if (player.Health < player.HealthMax && !player.Effects.CheckEffect(typeof(ExhaustEffect)))
		{
			player.Effects.AddEffect(typeof(ExhaustEffect));
		}
	}
}
