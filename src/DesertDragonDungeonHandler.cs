/*
 * Keeps a second 20 by 20 level, myLevel, mirrored onto the root level of a dungeon, and moves
 * play between the two. The second level is built once, during item generation for the root
 * builder. Item placement then queues plant spawns under resource pickups. A curse moves the
 * current grid into myLevel, and a cure or curse lock moves it back. Each switch carries weaker
 * enemies, blood pickups and altars across through TransposeStuff. Reveals, walls, petrified
 * sprites and terrain reapplies on either level are copied to the other. The CursedShadeBoss's
 * death is what allows the curse to be locked off.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class DesertDragonDungeonHandler: GameEventHandler {

	/// <summary>
	/// Stays null until the first root ItemGenerationEvent; most handlers below dereference it.
	/// </summary>
	private GridLevel myLevel;

	/// <summary>
	/// Set from the root builder's grid at the same moment as myLevel.
	/// </summary>
	private GridLevel rootLevel;

	/// <summary>
	/// Makes the lifesteal speech appear at most once.
	/// </summary>
	private Boolean lifeStolen;

	/// <summary>
	/// While true, a curse moves the player into myLevel. Only DesertDragonLockCurseEvent clears
	/// it.
	/// </summary>
	private Boolean curseRealm = true;

	/// <summary>
	/// Cleared when the CursedShadeBoss dies. Until then the lock-curse handler does nothing.
	/// </summary>
	private Boolean curseBoss = true;

	public DesertDragonDungeonHandler() : base( 10 ) {
		typeList.Add( typeof( LevelUpEvent ) );
		typeList.Add( typeof( ItemGenerationEvent ) );
		typeList.Add( typeof( ItemPlacementEvent ) );
		typeList.Add( typeof( DesertDragonSpawnPlantsEvent ) );
		typeList.Add( typeof( PlayerCursedEvent ) );
		typeList.Add( typeof( PlayerCurseCureEvent ) );
		typeList.Add( typeof( PlayerLifeStolenEvent ) );
		typeList.Add( typeof( DesertDragonLockCurseEvent ) );
		typeList.Add( typeof( EnemyDeathEvent ) );
		typeList.Add( typeof( RevealEvent ) );
		typeList.Add( typeof( WallAddEvent ) );
		typeList.Add( typeof( WallRemoveEvent ) );
		typeList.Add( typeof( EnemyPetrifyEvent ) );
		typeList.Add( typeof( TerrainReApplyEvent ) );
		typeList.Add( typeof( AltarSpawnEvent ) );
	}

	/// <summary>
	/// The loops index rootLevel with myLevel's size, so the root level must be at least 20 by 20.
	/// SetCurrentGrid(rootLevel) after AddGridLevel keeps the root level current. The boss spawned
	/// in myLevel carries a DragonSoulItem.
	/// </summary>
	public virtual void ProcessGameEvent( ItemGenerationEvent _event ) {
		if ( this.myLevel == null && _event.parentBuilder.IsRoot ) {
			this.rootLevel = _event.parentBuilder.MyGrid;
			this.myLevel = GridLevel.CreateNew( 20, 20, false );
			this.myLevel.ResetGrid();
			GridPos pos = new GridPos();
			for ( int i = 0; i < this.myLevel.xBlocks; i++ ) {
				for ( int j = 0; j < this.myLevel.yBlocks; j++ ) {
					pos.x = i;
					pos.y = j;
					this.myLevel.SetGridFlags( pos, this.rootLevel.GetGridFlags( pos ) );
					if ( GameManager.player.Class.GetType() == typeof( ClassFighter ) ) {
						EnemyBase enemy = this.rootLevel.GetEnemy( i, j );
						if ( enemy != null && enemy.Level == GameManager.player.Level && !this.myLevel.IsRevealed( i, j ) ) {
							GenericEnemyIndicator baseIndicator = new GenericEnemyIndicator( this.myLevel, i, j );
						}
					}
					// Shades found on the root level are moved into myLevel at the same
					// coordinates.
					if ( this.rootLevel.IsEnemy( i, j ) && this.rootLevel.GetEnemy( i, j ).GetType() == typeof( Shade ) ) {
						this.rootLevel.RemoveEnemy( i, j ).PlaceInGrid( this.myLevel, i, j );
					}
				}
			}
			GameManager.gridManager.AddGridLevel( this.myLevel );
			GameManager.gridManager.SetCurrentGrid( this.rootLevel );
			Tileset tileset = new EgyptDeepTileset();
			tileset.ApplyTo( this.myLevel );
			EventManager.AddEvent( new EnemySpawnEvent( typeof( CursedShadeBoss ), 10, this.myLevel, this.myLevel.GetRandomClearGridPos( RandomType.EnemyPlacement ), new DragonSoulItem() ) );
		}
	}

	/// <summary>
	/// Queued at the end of the queue, so the plant scan runs after the events already waiting.
	/// </summary>
	public virtual void ProcessGameEvent( ItemPlacementEvent _event ) {
		if ( _event.parentBuilder.IsRoot ) {
			EventManager.AddEventAtEndOfQueue( new DesertDragonSpawnPlantsEvent() );
		}
	}

	/// <summary>
	/// Spawns one ErodePlant in myLevel at each block where the root level holds an attack, mana,
	/// health or gold pickup or a shop. The break keeps it to one plant per block.
	/// </summary>
	public virtual void ProcessGameEvent( DesertDragonSpawnPlantsEvent _event ) {
		GridPos pos = new GridPos();
		Boolean needsPlant = false;
		for ( int i = 0; i < this.myLevel.xBlocks; i++ ) {
			for ( int j = 0; j < this.myLevel.yBlocks; j++ ) {
				pos.x = i;
				pos.y = j;
				needsPlant = false;
				foreach ( PickupBase pickupBase in this.rootLevel.GetPickupList( i, j ) ) {
					if ( pickupBase.GetType() == typeof( AttackPickup ) || pickupBase.GetType() == typeof( ManaPickup ) || pickupBase.GetType() == typeof( HealthPickup ) || pickupBase.GetType() == typeof( GoldPickup ) || pickupBase.GetType() == typeof( ShopInteraction ) ) {
						needsPlant = true;
						break;
					}
				}
				if ( needsPlant ) {
					EventManager.AddEvent( new EnemySpawnEvent( typeof( ErodePlant ), 11, this.myLevel, pos, null ) );
				}
			}
		}
	}

	/// <summary>
	/// If either level is missing, it records a warning stat and does nothing more.
	/// </summary>
	public virtual void ProcessGameEvent( PlayerCursedEvent _event ) {
		Boolean levelsSet = true;
		if ( this.rootLevel == null ) {
			levelsSet = false;
			EventManager.AddEvent( new SaveStatEvent( "warning", "the variable 'rootLevel' in ProcessGameEvent(PlayerCursedEvent _event) | DesertDragonDungeonHandler was null. This would normally cause a crash" ) );
		}
		if ( this.myLevel == null ) {
			levelsSet = false;
			EventManager.AddEvent( new SaveStatEvent( "warning", "the variable 'myLevel' in ProcessGameEvent(PlayerCursedEvent _event) | DesertDragonDungeonHandler was null. This would normally cause a crash" ) );
		}
		if ( levelsSet ) {
			// The switch happens only from the root level and only while curseRealm holds. The
			// current grid is changed before TransposeStuff, then a MoveEvent is queued at the
			// player's own position. Any enemy standing on the player's block in myLevel is
			// blinked to a random clear block.
			if ( GameManager.gridManager.CurrentGrid == this.rootLevel && this.curseRealm ) {
				GameManager.gridManager.SetCurrentGrid( this.myLevel );
				this.TransposeStuff( this.rootLevel, this.myLevel );
				EventManager.AddEvent( new MoveEvent( GameManager.player.GridPosX, GameManager.player.GridPosY, false ) );
				GameManager.interfaceManager.PanelStack.RemovePanels( RemoveOnEnum.MoveEvent );
				if ( this.myLevel.IsEnemy( GameManager.player.GridPosX, GameManager.player.GridPosY ) ) {
					EventManager.AddEvent( new EnemyBlinkEvent( this.myLevel.GetEnemy( GameManager.player.GridPosX, GameManager.player.GridPosY ), this.myLevel.GetRandomClearGridPos( RandomType.EnemyBlink ), true ) );
				}
			}
			// Copies every root reveal into myLevel, even when no switch happened.
			for ( int i = 0; i < this.rootLevel.xBlocks; i++ ) {
				for ( int j = 0; j < this.rootLevel.yBlocks; j++ ) {
					if ( this.rootLevel.IsRevealed( i, j ) && !this.myLevel.IsRevealed( i, j ) ) {
						EventManager.AddEvent( new RevealEvent( this.myLevel, i, j, false, false ) );
					}
				}
			}
		}
	}

	/// <summary>
	/// The bubble is placed over the stealing enemy's block.
	/// </summary>
	public virtual void ProcessGameEvent( PlayerLifeStolenEvent _event ) {
		if ( !this.lifeStolen && GameManager.gridManager.CurrentGrid == this.rootLevel ) {
			this.lifeStolen = true;
			SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "DungeonSign_DesertDragonDungeon_Lifesteal" ), null, ImageAlign.left, new Vector2( (float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );
		}
	}

	/// <summary>
	/// Works only after the boss has died. It stops future curses from switching levels, brings the
	/// player back if still in myLevel, and strips CurseStrikeEffect from every enemy on the root
	/// level.
	/// </summary>
	public virtual void ProcessGameEvent( DesertDragonLockCurseEvent _event ) {
		if ( !this.curseBoss ) {
			this.curseRealm = false;
			if ( GameManager.gridManager.CurrentGrid == this.myLevel ) {
				GameManager.gridManager.SetCurrentGrid( this.rootLevel );
				this.TransposeStuff( this.myLevel, this.rootLevel );
				EventManager.AddEvent( new MoveEvent( GameManager.player.GridPosX, GameManager.player.GridPosY, false ) );
			}
			for ( int i = 0; i < this.rootLevel.xBlocks; i++ ) {
				for ( int j = 0; j < this.rootLevel.yBlocks; j++ ) {
					if ( this.rootLevel.IsEnemy( i, j ) ) {
						this.rootLevel.GetEnemy( i, j ).Effects.RemoveEffect( typeof( CurseStrikeEffect ) );
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns to the root level only if the player is in myLevel and no longer has CursedEffect.
	/// </summary>
	public virtual void ProcessGameEvent( PlayerCurseCureEvent _event ) {
		if ( GameManager.gridManager.CurrentGrid == this.myLevel && !_event.player.Effects.CheckEffect( typeof( CursedEffect ) ) ) {
			GameManager.gridManager.SetCurrentGrid( this.rootLevel );
			this.TransposeStuff( this.myLevel, this.rootLevel );
			EventManager.AddEvent( new MoveEvent( GameManager.player.GridPosX, GameManager.player.GridPosY, false ) );
		}
	}

	public virtual void ProcessGameEvent( EnemyDeathEvent _event ) {
		if ( _event.enemy.GetType() == typeof( CursedShadeBoss ) ) {
			this.curseBoss = false;
		}
	}

	/// <summary>
	/// Mirrors a reveal to the other level only when that block is still unrevealed there. That
	/// check stops the two levels from requeueing reveals for each other without end.
	/// </summary>
	public virtual void ProcessGameEvent( RevealEvent _event ) {
		if ( _event.grid == this.myLevel && !this.rootLevel.IsRevealed( _event.xGridPos, _event.yGridPos ) ) {
			EventManager.AddEvent( new RevealEvent( this.rootLevel, _event.xGridPos, _event.yGridPos, false, false ) );
		}
		if ( _event.grid == this.rootLevel && !this.myLevel.IsRevealed( _event.xGridPos, _event.yGridPos ) ) {
			EventManager.AddEvent( new RevealEvent( this.myLevel, _event.xGridPos, _event.yGridPos, false, false ) );
		}
	}

	/// <summary>
	/// Every level-up queues a new curse. The loop then works from the level that is current,
	/// currentLevel, towards the other one.
	/// </summary>
	public virtual void ProcessGameEvent( LevelUpEvent _event ) {
		EventManager.AddEvent( new PlayerCursedEvent( GameManager.player, null ) );
		GridLevel currentLevel = this.rootLevel;
		GridLevel otherLevel = this.myLevel;
		if ( GameManager.gridManager.CurrentGrid == this.myLevel ) {
			otherLevel = this.rootLevel;
			currentLevel = this.myLevel;
		}
		for ( int i = 0; i < otherLevel.xBlocks; i++ ) {
			for ( int j = 0; j < otherLevel.yBlocks; j++ ) {
				// For fighters, it marks enemies of the player's level on currentLevel with
				// indicators on the other level, but only where the other level is unrevealed.
				if ( GameManager.player.Class.GetType() == typeof( ClassFighter ) ) {
					EnemyBase enemy = currentLevel.GetEnemy( i, j );
					if ( enemy != null && enemy.Level == GameManager.player.Level && !otherLevel.IsRevealed( i, j ) ) {
						GenericEnemyIndicator baseIndicator = new GenericEnemyIndicator( otherLevel, i, j );
					}
				}
				// For ClassGoatMan, altars whose god has a registered handler are moved from
				// currentLevel to the same block of the other level.
				if ( GameManager.player.Class.GetType() == typeof( ClassGoatMan ) ) {
					List<PickupBase> pickupList = currentLevel.GetPickupList( i, j );
					for ( int k = 0; k < pickupList.Count; k++ ) {
						AltarInteraction altarInteraction = pickupList[k] as AltarInteraction;
						if ( altarInteraction != null && EventManager.GetHandlerByType( altarInteraction.god.HandlerType ) != null ) {
							Debug.Log( string.Concat( new object[]
							{
								altarInteraction.god.GetType(),
								" from curse ",
								GameManager.gridManager.CurrentGrid == this.myLevel
							} ) );
							currentLevel.RemovePickup( i, j, altarInteraction );
							altarInteraction.PlaceInGrid( otherLevel, i, j );
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A new wall on one level is copied to the other unless a wall is already there. Any enemy on
	/// that block of the other level is moved to a nearby clear block.
	/// </summary>
	public virtual void ProcessGameEvent( WallAddEvent _event ) {
		if ( _event.grid == this.rootLevel && !this.myLevel.IsWall( _event.pos.x, _event.pos.y ) ) {
			EventManager.AddEvent( new WallAddEvent( this.myLevel, _event.pos ) );
			// Queues at most one pending reapply per level. For example, three walls added to the
			// root in one step queue a single TerrainReApplyEvent for myLevel.
			List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<TerrainReApplyEvent>();
			Boolean reapplyQueued = false;
			foreach ( TerrainReApplyEvent terrainReApplyEvent in unprocessedEventsByType ) {
				if ( terrainReApplyEvent.grid == this.myLevel ) {
					reapplyQueued = true;
				}
			}
			if ( !reapplyQueued ) {
				EventManager.AddEventAtEndOfQueue( new TerrainReApplyEvent( this.myLevel ) );
			}
			if ( this.myLevel.IsEnemy( _event.pos.x, _event.pos.y ) ) {
				GridPos randomNearbyClearGridPos = this.myLevel.GetRandomNearbyClearGridPos( _event.pos, true, RandomType.EnemyPlacement );
				this.myLevel.GetEnemy( _event.pos.x, _event.pos.y ).MoveTo( randomNearbyClearGridPos.x, randomNearbyClearGridPos.y );
			}
		}
		if ( _event.grid == this.myLevel && !this.rootLevel.IsWall( _event.pos.x, _event.pos.y ) ) {
			EventManager.AddEvent( new WallAddEvent( this.rootLevel, _event.pos ) );
			List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<TerrainReApplyEvent>();
			Boolean reapplyQueued = false;
			foreach ( TerrainReApplyEvent terrainReApplyEvent in unprocessedEventsByType ) {
				if ( terrainReApplyEvent.grid == this.rootLevel ) {
					reapplyQueued = true;
				}
			}
			if ( !reapplyQueued ) {
				EventManager.AddEventAtEndOfQueue( new TerrainReApplyEvent( this.rootLevel ) );
			}
			if ( this.rootLevel.IsEnemy( _event.pos.x, _event.pos.y ) ) {
				GridPos randomNearbyClearGridPos = this.rootLevel.GetRandomNearbyClearGridPos( _event.pos, true, RandomType.EnemyPlacement );
				this.rootLevel.GetEnemy( _event.pos.x, _event.pos.y ).MoveTo( randomNearbyClearGridPos.x, randomNearbyClearGridPos.y );
			}
		}
	}

	/// <summary>
	/// A removed wall is mirrored only while the other level still has a wall there. The no-piety
	/// event is used when a BinlorHandler is registered.
	/// </summary>
	public virtual void ProcessGameEvent( WallRemoveEvent _event ) {
		if ( _event.grid == this.rootLevel && this.myLevel.IsWall( _event.pos.x, _event.pos.y ) ) {
			if ( EventManager.GetHandlerByType( typeof( BinlorHandler ) ) != null ) {
				EventManager.AddEvent( new WallRemoveNoPietyEvent( this.myLevel, _event.pos ) );
			}
			else {
				EventManager.AddEvent( new WallRemoveEvent( this.myLevel, _event.pos ) );
			}
			List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<TerrainReApplyEvent>();
			Boolean reapplyQueued = false;
			foreach ( TerrainReApplyEvent terrainReApplyEvent in unprocessedEventsByType ) {
				if ( terrainReApplyEvent.grid == this.myLevel ) {
					reapplyQueued = true;
				}
			}
			if ( !reapplyQueued ) {
				EventManager.AddEventAtEndOfQueue( new TerrainReApplyEvent( this.myLevel ) );
			}
		}
		if ( _event.grid == this.myLevel && this.rootLevel.IsWall( _event.pos.x, _event.pos.y ) ) {
			if ( EventManager.GetHandlerByType( typeof( BinlorHandler ) ) != null ) {
				EventManager.AddEvent( new WallRemoveNoPietyEvent( this.rootLevel, _event.pos ) );
			}
			else {
				EventManager.AddEvent( new WallRemoveEvent( this.rootLevel, _event.pos ) );
			}
			List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<TerrainReApplyEvent>();
			Boolean reapplyQueued = false;
			foreach ( TerrainReApplyEvent terrainReApplyEvent in unprocessedEventsByType ) {
				if ( terrainReApplyEvent.grid == this.rootLevel ) {
					reapplyQueued = true;
				}
			}
			if ( !reapplyQueued ) {
				EventManager.AddEventAtEndOfQueue( new TerrainReApplyEvent( this.rootLevel ) );
			}
		}
	}

	/// <summary>
	/// Only acts while one of the two levels is current, and it writes to the other one.
	/// </summary>
	public virtual void ProcessGameEvent( EnemyPetrifyEvent _event ) {
		GridLevel otherLevel = null;
		if ( GameManager.gridManager.CurrentGrid == this.rootLevel ) {
			otherLevel = this.myLevel;
		}
		else if ( GameManager.gridManager.CurrentGrid == this.myLevel ) {
			otherLevel = this.rootLevel;
		}
		if ( otherLevel != null ) {
			GridPos pos = new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY );
			// The low 10 bits are the sprite index and the rest is the base. For example,
			// SpriteNum 5130 gives index 10 and base 5 << 10, so the petrified number becomes (33
			// << 10) + 10 = 33802. Other bases leave the number unchanged, but a reapply is still
			// queued.
			Int32 spriteIndex = _event.enemy.SpriteNum & 1023;
			Int32 sheetBase = _event.enemy.SpriteNum & -1024;
			if ( sheetBase == ( 5 << 10 ) ) {
				otherLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = ( 33 << 10 ) + spriteIndex;
			}
			else if ( sheetBase == ( 8 << 10 ) ) {
				otherLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = ( 34 << 10 ) + spriteIndex;
			}
			EventManager.AddEvent( new TerrainReApplyEvent( otherLevel ) );
		}
	}

	/// <summary>
	/// Forwards a reapply to the other level unless that level is the current grid. With rootLevel
	/// current, a root reapply queues one for myLevel, but the myLevel reapply does not queue
	/// another for the root.
	/// </summary>
	public virtual void ProcessGameEvent( TerrainReApplyEvent _event ) {
		if ( _event.grid == this.rootLevel && GameManager.gridManager.CurrentGrid != this.myLevel ) {
			EventManager.AddEvent( new TerrainReApplyEvent( this.myLevel ) );
		}
		if ( _event.grid == this.myLevel && GameManager.gridManager.CurrentGrid != this.rootLevel ) {
			EventManager.AddEvent( new TerrainReApplyEvent( this.rootLevel ) );
		}
	}

	/// <summary>
	/// Places an altar plinth tile from myLevel's tileset at the altar's coordinates, at z = 1.
	/// </summary>
	public virtual void ProcessGameEvent( AltarSpawnEvent _event ) {
		SpriteBase customTile = this.myLevel.Tileset.GetCustomTile( CustomTileGraphic.AltarPlinth );
		this.myLevel.AddChild( customTile );
		customTile.transform.localPosition = new Vector3( (Single)_event.gridX, (Single)_event.gridY, 1f );
	}

	/// <summary>
	/// Walks every block of _from. Enemies below level 10, other than Shade and ErodePlant, move to
	/// the same block of _to. Any enemy already on that block, or on the player's block, in _to is
	/// pushed to a nearby clear block until the block is free. Revealed enemies in _to get a talk
	/// check queued at the end.
	/// </summary>
	public void TransposeStuff( GridLevel _from, GridLevel _to ) {
		for ( Int32 i = 0; i < _from.xBlocks; i++ ) {
			for ( Int32 j = 0; j < _from.yBlocks; j++ ) {
				if ( _to.IsRevealed( i, j ) && _to.IsEnemy( i, j ) ) {
					EventManager.AddEventAtEndOfQueue( new EnemyCheckTalkEvent( _to, i, j ) );
				}
				if ( _from.IsEnemy( i, j ) && _from.GetEnemy( i, j ).Level < 10 && _from.GetEnemy( i, j ).GetType() != typeof( Shade ) && _from.GetEnemy( i, j ).GetType() != typeof( ErodePlant ) ) {
					while ( _to.IsEnemy( i, j ) ) {
						GridPos randomNearbyClearGridPos = _to.GetRandomNearbyClearGridPos( new GridPos( i, j ), true, RandomType.EnemyPlacement );
						_to.GetEnemy( i, j ).MoveTo( randomNearbyClearGridPos.x, randomNearbyClearGridPos.y );
					}
					_from.RemoveEnemy( i, j ).PlaceInGrid( _to, i, j );
				}
				if ( GameManager.player.GridPosX == i && GameManager.player.GridPosY == j ) {
					while ( _to.IsEnemy( i, j ) ) {
						GridPos randomNearbyClearGridPos = _to.GetRandomNearbyClearGridPos( new GridPos( i, j ), true, RandomType.EnemyPlacement );
						_to.GetEnemy( i, j ).MoveTo( randomNearbyClearGridPos.x, randomNearbyClearGridPos.y );
					}
				}
				// Blood pickups and altars are collected first and moved in a second loop, outside
				// the enumeration. Altars move only if active, or for ClassGoatMan.
				List<PickupBase> movingPickups = new List<PickupBase>();
				foreach ( PickupBase pickupBase in _from.GetPickupList( i, j ) ) {
					BloodPickup bloodPickup = pickupBase as BloodPickup;
					if ( bloodPickup != null ) {
						movingPickups.Add( bloodPickup );
					}
					AltarInteraction altarInteraction = pickupBase as AltarInteraction;
					if ( altarInteraction != null && ( altarInteraction.isActive || GameManager.player.Class.GetType() == typeof( ClassGoatMan ) ) ) {
						movingPickups.Add( altarInteraction );
					}
				}
				foreach ( PickupBase pickup in movingPickups ) {
					_from.RemovePickup( i, j, pickup );
					pickup.PlaceInGrid( _to, i, j );
				}
			}
		}
	}
}
