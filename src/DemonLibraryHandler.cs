/*
 * Runs the boss sequence of a level with five demon bosses and an avatar boss, driven by the event
 * types registered in the constructor. Spawn events record each demon boss in bossList, and they
 * remember the level where an avatar boss appears outside the main dungeon. Main-dungeon boss
 * deaths are counted: the first four pass death protection to a random boss still in the list, and
 * the fifth starts the music slide and speech, then removes every NoBase wall. Player damage to
 * the avatar boss spawns mimics. The watcher that appears when the avatar dies speaks once and is
 * then removed.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class DemonLibraryHandler: GameEventHandler {

	/// <summary>
	/// Counts boss deaths on the main dungeon level. The death handler acts on values 1 to 4 and on
	/// exactly 5.
	/// </summary>
	protected int killNum;

	/// <summary>
	/// Stays null until an AvatarBoss spawns outside the main dungeon. SpawnMimics does nothing
	/// unless this level is the current grid.
	/// </summary>
	protected GridLevel bossGrid;

	/// <summary>
	/// Filled by the spawn handler with the enemy found at each demon boss's spawn block. Killed
	/// bosses are removed from it before a protected one is chosen.
	/// </summary>
	protected List<EnemyBase> bossList;

	/// <summary>
	/// Each type registered here is dispatched to the ProcessGameEvent overload that takes it.
	/// </summary>
	public DemonLibraryHandler() : base( 5 ) {
		typeList.Add( typeof( EnemyDeathEvent ) );
		typeList.Add( typeof( EnemySpawnEvent ) );
		typeList.Add( typeof( PlayerDealMeleeDamageEvent ) );
		typeList.Add( typeof( PlayerDealSpellDamageEvent ) );
		typeList.Add( typeof( AvatarWatcherEvent ) );
		this.bossList = new List<EnemyBase>();
	}

	/// <summary>
	/// The spawn count is capped by the number of clear blocks. For example, a request for 5 with 3
	/// clear blocks spawns 3 mimics.
	/// </summary>
	private void SpawnMimics( int _mimicNum ) {
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		if ( currentGrid != this.bossGrid ) {
			return;
		}
		if ( currentGrid.CountClearBlocks() < _mimicNum ) {
			_mimicNum = currentGrid.CountClearBlocks();
		}
		for ( int i = 0; i < _mimicNum; i++ ) {
			GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos( RandomType.EnemyPlacement );
			// Sets Occupied at once because the spawn is only queued. All positions in this loop
			// are picked before any queued spawn runs.
			currentGrid.terrain[randomClearGridPos.x, randomClearGridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent( new EnemySpawnEvent( typeof( AvatarMimic ), 10, currentGrid, randomClearGridPos, null ) );
			EventManager.AddEvent( new AnimPoisonEvent( randomClearGridPos, 0f ) );
		}
	}

	/// <summary>
	/// Shows one speech bubble with the actor's portrait and an OK button. It then queues the
	/// actor's quiet removal with an illusion-kill animation after a random delay of 0.01 to 0.5.
	/// </summary>
	public virtual void ProcessGameEvent( AvatarWatcherEvent _event ) {
		GridLevel parentLevel = _event.actor.ParentLevel;
		List<ButtonBase> list = new List<ButtonBase>();
		String text = String.Empty;
		text = TextManager.getTextManager().GetText( "EnemyBossSpeech_AvatarWatcher" );
		SpriteBase portrait = _event.actor.GetPortrait( 2f, 2f );
		// Centres the bubble on the actor's block in world space. For example, GridPosX 3 on a
		// grid at x = -10 gives -6.5.
		Vector2 position = new Vector2( (float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y );
		PaperTextButton paperTextButton = PaperTextButton.CreateNew( 4f, 1f, TextManager.getTextManager().GetText( "System_Button_OK" ), 2, "fonts/DDCalli_18" );
		list.Add( paperTextButton );
		SpeechBubblePanel speechBubblePanel = SpeechBubblePanel.CreateNew( text, list, portrait, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech );
		EventManager.AddEvent( new UIRegisterPopupPanelEvent( speechBubblePanel, 0.3f ) );
		GridPos pos = new GridPos( _event.actor.GridPosX, _event.actor.GridPosY );
		EventManager.AddEvent( new EnemyQuietRemoveEvent( _event.actor ) );
		EventManager.AddEvent( new AnimIllusionKillEvent( pos, UnityEngine.Random.Range( 0.01f, 0.5f ) ) );
	}

	public virtual void ProcessGameEvent( EnemyDeathEvent _event ) {
		// The watcher is spawned at a default GridPos on the dead avatar's level.
		if ( _event.enemy.GetType() == typeof( AvatarBoss ) ) {
			EventManager.AddEvent( new EnemySpawnEvent( typeof( AvatarWatcher ), 10, _event.enemy.ParentLevel, new GridPos(), null ) );
		}
		if ( _event.enemy.ParentLevel.IsMainDungeon && _event.enemy.IsBoss ) {
			this.killNum++;
			// Kills 1 to 4 remove the dead boss and pick one of the remaining bosses with the
			// BossChoice random stream. That boss gets DeathProtectionEffect and its animation.
			if ( this.killNum < 5 ) {
				this.bossList.Remove( _event.enemy );
				EnemyBase enemyBase = this.bossList[Recipe.Range( 0, this.bossList.Count, RandomType.BossChoice )];
				enemyBase.Effects.AddEffect( typeof( DeathProtectionEffect ) );
				EventManager.AddEvent( new AnimDeathProtectLoadEvent( new GridPos( enemyBase.GridPosX, enemyBase.GridPosY ), 0.1f ) );
			}
			// On exactly the fifth kill, two music volume slides are queued over 2. Two game-event
			// bubbles appear, one over block (10,10) and one over the killed boss.
			if ( this.killNum == 5 ) {
				EventManager.AddEvent( new MusicSlideVolumeEvent( 0, 0f, 2f ) );
				EventManager.AddEvent( new MusicSlideVolumeEvent( 1, 1f, 2f ) );
				SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "DungeonSign_DemonLibrary_02" ), null, ImageAlign.left, new Vector2( 10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
				SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText( "DungeonSign_DemonLibrary_01" ), null, ImageAlign.left, new Vector2( (float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
				// Every block flagged NoBase gets Destructible and a queued wall removal. The
				// no-piety variant is used whenever a BinlorHandler is registered.
				for ( int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++ ) {
					for ( int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++ ) {
						if ( ( _event.enemy.ParentLevel.GetGridFlags( new GridPos( i, j ) ) & GridFlags.NoBase ) > GridFlags.None ) {
							_event.enemy.ParentLevel.SetGridFlags( new GridPos( i, j ), GridFlags.Destructible );
							if ( EventManager.GetHandlerByType( typeof( BinlorHandler ) ) != null ) {
								EventManager.AddEvent( new WallRemoveNoPietyEvent( _event.enemy.ParentLevel, new GridPos( i, j ) ) );
							}
							else {
								EventManager.AddEvent( new WallRemoveEvent( _event.enemy.ParentLevel, new GridPos( i, j ) ) );
							}
						}
					}
				}
				// Block (10,10) is revealed only if its RevealLevel is below 2.
				if ( _event.enemy.ParentLevel.terrain[10, 10].RevealLevel < 2 ) {
					EventManager.AddEvent( new RevealEvent( _event.enemy.ParentLevel, 10, 10 ) );
				}
			}
		}
	}

	public virtual void ProcessGameEvent( EnemySpawnEvent _event ) {
		// Looks up the spawned enemy by the event's coordinates, so it records whatever stands on
		// that block when this handler runs.
		if ( _event.enemyType == typeof( DemonBoss1 ) || _event.enemyType == typeof( DemonBoss2 ) || _event.enemyType == typeof( DemonBoss3 ) || _event.enemyType == typeof( DemonBoss4 ) || _event.enemyType == typeof( DemonBoss5 ) ) {
			this.bossList.Add( _event.parentLevel.GetEnemy( _event.gridX, _event.gridY ) );
		}
		// In the main dungeon an AvatarBoss is quietly removed. Anywhere else its level becomes
		// bossGrid.
		if ( _event.enemyType == typeof( AvatarBoss ) ) {
			if ( _event.parentLevel.IsMainDungeon ) {
				EnemyBase enemy = _event.parentLevel.GetEnemy( _event.gridX, _event.gridY );
				EventManager.AddEvent( new EnemyQuietRemoveEvent( enemy ) );
			}
			else {
				this.bossGrid = _event.parentLevel;
			}
		}
	}

	/// <summary>
	/// Melee and spell hits on the AvatarBoss each request five mimics.
	/// </summary>
	public virtual void ProcessGameEvent( PlayerDealMeleeDamageEvent _event ) {
		if ( _event.enemy.GetType() == typeof( AvatarBoss ) ) {
			this.SpawnMimics( 5 );
		}
	}

	public virtual void ProcessGameEvent( PlayerDealSpellDamageEvent _event ) {
		if ( _event.enemy.GetType() == typeof( AvatarBoss ) ) {
			this.SpawnMimics( 5 );
		}
	}
}
