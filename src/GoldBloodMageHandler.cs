/// <summary>
/// Lets the GoldBloodMageBoss heal from blood on the floor when it is hurt in the main dungeon.
/// Knockback, melee and spell damage against exactly that type all go to BossReact. Below a health
/// threshold, BossReact consumes one BloodPickup from the current grid, turns it into acid blood,
/// restores a quarter of max health and trims damage by 5%.
/// </summary>
public class GoldBloodMageHandler : GameEventHandler
{
	
	public GoldBloodMageHandler() : base(5)
	{
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
	}
	
	public virtual void BossReact(EnemyBase _boss)
	{
		// The threshold is HealthMax / 1.3, about 77%. With a max of 100 the boss reacts at health
		// 76 or less, but not at 77.
		if ((float)_boss.Health < (float)_boss.HealthMax / 1.3f)
		{
			BloodPickup bloodPickup = null;
			// Scans every cell. When several blood pickups exist, the last one found is used,
			// meaning highest x, then highest y within it.
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					foreach (PickupBase pickupBase in GameManager.gridManager.CurrentGrid.GetPickupList(i, j))
					{
						if (pickupBase.GetType() == typeof(BloodPickup))
						{
							bloodPickup = (BloodPickup)pickupBase;
						}
					}
				}
			}
			if (bloodPickup != null)
			{
				EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(bloodPickup.gridX, bloodPickup.gridY), 0.01f));
				EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_boss.GridPosX, _boss.GridPosY), 0.01f));
				EventManager.AddEvent(new AudioMightCastEvent(0f));
				EventManager.AddEvent(new AcidBloodSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(bloodPickup.gridX, bloodPickup.gridY)));
				bloodPickup.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(bloodPickup.gridX, bloodPickup.gridY, bloodPickup);
				_boss.AddHealth(_boss.HealthMax / 4);
				// Damage is truncated to an int: 20 becomes 19, and 10 becomes 9.
				_boss.Damage = (int)((float)_boss.Damage * 0.95f);
			}
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldBloodMageBoss))
		{
			BossReact(_event.enemy);
		}
	}
	
	public virtual void  ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldBloodMageBoss))
		{
			BossReact(_event.enemy);
		}
	}
	
	public virtual void  ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldBloodMageBoss))
		{
			BossReact(_event.enemy);
		}
	}
}
