/*
 * Runs a ladder of ever stronger marked enemies on the main grid, ending in a GoldFighterBoss. The
 * constructor seeds a level-2 Serpent holding a glyph plus three random level-1 enemies. The spawn
 * handler marks whichever enemy appears at levelTarget as the current target. Killing or
 * petrifying that target raises levelTarget by one and spawns a new glyph-carrying target plus a
 * companion one level lower. At level 9, defeating the target spawns and reveals the boss instead.
 */
using System;
using System.Collections.Generic;
public class GoldFighterHandler : GameEventHandler
{
	
	/// <summary>
	/// The enemy whose death or petrification advances the ladder. Any later spawn at levelTarget
	/// replaces it.
	/// </summary>
	private EnemyBase enemyTarget;
	
	private int levelTarget = 2;
	
	/// <summary>
	/// Eight glyphs, each handed out once. The seed Serpent plus the seven advances from level 2 to
	/// level 9 use exactly eight.
	/// </summary>
	private List<InventoryItem> glyphList;
	
	public GoldFighterHandler(GridLevel _mainGrid) : base(10)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyPetrifyEvent));
		glyphList = new List<InventoryItem>();
		glyphList.Add(new FireballGlyph());
		glyphList.Add(new PetrifyGlyph());
		glyphList.Add(new MightGlyph());
		glyphList.Add(new FirstStrikeGlyph());
		glyphList.Add(new RevealGlyph());
		glyphList.Add(new WallBlastGlyph());
		glyphList.Add(new KnockBackGlyph());
		glyphList.Add(new SummonGlyph());
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), levelTarget, _mainGrid, _mainGrid.GetRandomClearGridPos(2, RandomType.EnemyPlacement), GetGlyph()));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2, RandomType.EnemyPlacement), null));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2, RandomType.EnemyPlacement), null));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2, RandomType.EnemyPlacement), null));
	}
	
		private Type PickEnemy()
	{
		List<Type> list = new List<Type>();
		list.Add(typeof(Goat));
		list.Add(typeof(Warlock));
		list.Add(typeof(Serpent));
		list.Add(typeof(MeatMan));
		list.Add(typeof(GooBlob));
		list.Add(typeof(Wraith));
		list.Add(typeof(Goblin));
		list.Add(typeof(DragonSpawn));
		list.Add(typeof(Gorgon));
		list.Add(typeof(Golem));
		// Ten candidate types drawn with RandomType.EnemyChoice; the same type can be picked
		// repeatedly.
		return list[Recipe.Range(0, list.Count, RandomType.EnemyChoice)];
	}
	
	private InventoryItem GetGlyph()
	{
		InventoryItem inventoryItem = glyphList[Recipe.Range(0, glyphList.Count, RandomType.GlyphChoice)];
		// Removing the chosen glyph means no glyph is given twice.
		glyphList.Remove(inventoryItem);
		return inventoryItem;
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Matches on level only, not on type, so any enemy spawned at that level becomes the
		// target, and the last one handled wins.
		if (_event.level == levelTarget)
		{
			enemyTarget = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyDeathEvent _event)
	{
		// This check runs before the increment below. If the order were reversed, advancing from 8
		// to 9 would spawn the boss on the same kill. Death sets levelTarget to 11, so the
		// level-10 boss does not become a target.
		if (levelTarget == 9 && _event.enemy == enemyTarget)
		{
			levelTarget = 11;
			GridPos randomClearGridPos = _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.BossPlacement);
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, randomClearGridPos, null));
			EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, randomClearGridPos.x, randomClearGridPos.y, false, false));
		}
		if (levelTarget < 9 && _event.enemy == enemyTarget)
		{
			levelTarget++;
			// Example at levelTarget 4: it becomes 5, then a glyph-carrying level-5 target and a
			// level-4 enemy spawn.
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.EnemyPlacement), GetGlyph()));
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.EnemyPlacement), null));
		}
	}
	
	public virtual void  ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		if (levelTarget == 9 && _event.enemy == enemyTarget)
		{
			// Petrify sets levelTarget to 10, so the level-10 boss spawned here then matches the
			// spawn check and becomes enemyTarget.
			levelTarget = 10;
			GridPos randomClearGridPos = _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.BossPlacement);
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, randomClearGridPos, null));
			EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, randomClearGridPos.x, randomClearGridPos.y, false, false));
		}
		if (levelTarget < 9 && _event.enemy == enemyTarget)
		{
			levelTarget++;
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.EnemyPlacement), GetGlyph()));
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2, RandomType.EnemyPlacement), null));
		}
	}
}
