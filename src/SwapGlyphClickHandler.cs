/*
 * Runs a temporary click mode while a swap glyph is being aimed. The constructor queues a
 * teleport-load animation and changes the inherited typeList: grid double clicks are no longer
 * handled, while cast, right-click, inventory use, drag and off-grid events are. A left click on a
 * revealed, attackable enemy that is neither magic immune nor pacifist queues a SpendManaEvent
 * whose success event is SwapGlyphCastEvent, and handling that event ends the mode. Every way out
 * goes through RemoveHandler, which puts oldClickHandler back in place.
 */
using System.Collections.Generic;
using UnityEngine;

public class SwapGlyphClickHandler : GlyphClickHandler
{
	/// <summary>
	/// The glyph being aimed. Its ManaCost, its prediction and the cast event all come from it.
	/// </summary>
	protected GlyphItem glyph;

	public SwapGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
	{
		oldClickHandler = _oldClickHandler;
		glyph = _glyph;
		EventManager.AddEvent(new AnimTeleportLoadEvent());
		typeList.Remove(typeof(GridDoubleClickEvent));
		typeList.Add(typeof(SwapGlyphCastEvent));
		typeList.Add(typeof(GridRightClickEvent));
		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
		typeList.Add(typeof(OffGridClickEvent));
	}

	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int x = _event.mousePos.x;
		int y = _event.mousePos.y;
		// A click outside the grid ends the mode. A click on a tile that holds no valid target
		// leaves the mode armed, unless a drag is happening.
		if (GameManager.gridManager.CurrentGrid.InBounds(x, y))
		{
			if (GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
			{
				EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
				if (GameManager.CanAttackEnemy(enemy))
				{
					bool isPacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));
					if (!enemy.IsMagicImmune() && !isPacifist)
					{
						// In touch mode, a dragged glyph also selects the target and switches the
						// enemy panel to the item action before the mana is spent.
						if (GameManager.interfaceManager.ItemDragIsHappening && Controls.TouchMode)
						{
							EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
							EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, glyph));
						}
						// SpendManaEvent carries both outcomes, so the swap only fires if the
						// player can pay CalcManaCost(glyph.ManaCost). The mode is removed when
						// the cast event arrives, not here.
						EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new SwapGlyphCastEvent(GameManager.player, glyph, enemy), new NotEnoughManaEvent(GameManager.player, glyph)));
					}
					else if (isPacifist)
					{
						// Pacifist enemies are never swapped. If the path manager holds a valid
						// path, the player moves to its destination and the effect's own events
						// fire. In either case the mode ends.
						if (GameManager.interfaceManager.pathManager.IsValid)
						{
							EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
							PacifistEffect effectInstance = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
							effectInstance.FireEvents();
							if (GameManager.interfaceManager.ItemDragIsHappening && Controls.TouchMode)
							{
								// This is queued at the end of the queue so the selection follows
								// the move and the pacifist events.
								EventManager.AddEventAtEndOfQueue(new SelectEnemyAtPosEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
							}
						}
						RemoveHandler();
					}
				}
			}
		}
		else
		{
			RemoveHandler();
		}
		// When the glyph was dropped by dragging, the mode ends after this one click, whatever it
		// hit and even after a cast was queued.
		if (GameManager.interfaceManager.ItemDragIsHappening)
		{
			RemoveHandler();
		}
	}

	/// <summary>
	/// For an ordinary enemy, the open info panel's prediction bar and text are cleared before the
	/// glyph writes its own prediction. A pacifist enemy gets a path and a simulated interaction
	/// instead.
	/// </summary>
	public override void ProcessGameEvent(EnemyPredictionEvent _event)
	{
		if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			EnemyInfoPanel enemyInfoPanel = GameManager.interfaceManager.PanelStack.CurrentPanel as EnemyInfoPanel;
			if (enemyInfoPanel != null)
			{
				enemyInfoPanel.ResetPredictionBar();
				enemyInfoPanel.ResetPredictionText();
			}
			glyph.DoEnemyPrediction(_event.player, _event.enemy);
		}
		else
		{
			GameManager.interfaceManager.pathManager.GeneratePath(_event.enemy.GridPosX, _event.enemy.GridPosY);
			EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
		}
	}

	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		InterfaceManager interfaceManager = GameManager.interfaceManager;
		int x = _event.gridPos.x;
		int y = _event.gridPos.y;
		// The path is generated to the player's own tile, not to the hovered tile.
		interfaceManager.pathManager.GeneratePath(GameManager.player.GridPosX, GameManager.player.GridPosY);
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}

	public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
	{
		RemoveHandler();
	}

	public virtual void ProcessGameEvent(GridRightClickEvent _event)
	{
		RemoveHandler();
	}

	public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
	{
		RemoveHandler();
	}

	/// <summary>
	/// The removal is deferred to the end of the queue rather than done at once, so events already
	/// queued are still processed by this handler.
	/// </summary>
	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	/// <summary>
	/// This handler is unregistered before the previous handler is re-added. Resetting
	/// ItemDragIsHappening keeps later clicks from being treated as drops.
	/// </summary>
	public override void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioTeleportCancelEvent());
		GameManager.interfaceManager.ItemDragIsHappening = false;
	}
}
