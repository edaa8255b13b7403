/// <summary>
/// Ties the GoldCrusaderBoss's survival to the player's crusader momentum. Knockback, melee and
/// spell damage to that boss in the main dungeon run BossReact. While momentum is under 15, a
/// living boss shows a speech bubble and gains DeathProtectionEffect, and a boss at zero health
/// loses that protection. Boss spawns below level 10 start with hasSpoken set.
/// </summary>
public class GoldCrusaderHandler : GameEventHandler
{
	
	public GoldCrusaderHandler() : base(90)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
	}
	
	public virtual void BossReact(EnemyBase _boss)
	{
		// The cast requires the player to carry a CrusaderMomentumEffect instance.
		CrusaderMomentumEffect crusaderMomentumEffect = (CrusaderMomentumEffect)GameManager.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect));
		// At 15 momentum or more nothing changes, so protection added on an earlier hit stays in
		// place.
		if (crusaderMomentumEffect.momentum < 15)
		{
			// Health above zero adds protection if it is absent; at zero or below, any existing
			// protection is stripped.
			if (_boss.Health > 0)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_GoldCrusader_BossStrike"), (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				if (!_boss.Effects.CheckEffect(typeof(DeathProtectionEffect)))
				{
					_boss.Effects.AddEffect(typeof(DeathProtectionEffect));
				}
			}
			else if (_boss.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				_boss.Effects.RemoveEffect(typeof(DeathProtectionEffect));
			}
		}
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldCrusaderBoss) && _event.level < 10)
		{
			EnemyBoss enemyBoss = (EnemyBoss)_event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			enemyBoss.hasSpoken = true;
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}
	
	public virtual void  ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}
	
	public virtual void  ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}
}
