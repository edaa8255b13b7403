/*
 * Runs a click mode for the transmutation seal, which turns either an inventory item or a revealed
 * wall into gold. The constructor subscribes to the needed events and queues a particle spell
 * animation and the seal load sound. Using an inventory item with a non-negative ConversionValue
 * queues TransmuteItemEvent. Clicking a reachable revealed wall queues a move, then
 * TransmuteWallEvent, then a second move. Each transmute consumes the seal, queues the cast sound
 * and calls RemoveHandler. Right-click, drag, using a transmutation seal and
 * RemoveClickHandlerEvent also end the mode.
 */
using UnityEngine;

public class TransmutationSealClickHandler : ClickHandler
{
	private InventoryItem transmutationSeal;

	/// <summary>
	/// Passed, together with mouseOverSlot, to the InventoryMouseExitItemEvent queued during an
	/// item transmutation.
	/// </summary>
	private InventoryItem mouseOverItem;

	private InventorySlot mouseOverSlot;

	public TransmutationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _transmutationSeal)
	{
		oldClickHandler = _oldClickHandler;
		transmutationSeal = _transmutationSeal;
		mouseOverItem = null;
		mouseOverSlot = null;
		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(TransmuteItemEvent));
		typeList.Add(typeof(TransmuteWallEvent));
		typeList.Add(typeof(GridRightClickEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
		AnimBase animBase = AnimBase.CreateNew(true);
		AnimParticles particleAnim = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[]
		{
			new Color(1f, 1f, 1f, 0f),
			new Color(0.73f, 0.47f, 0.12f, 0.8f),
			new Color(0.6f, 0.35f, 0.09f, 0.6f),
			new Color(0.5f, 0.3f, 0.4f, 0.4f),
			new Color(0f, 0f, 0f, 0f)
		}, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f);
		particleAnim.SimulateInWorldSpace = true;
		animBase.AddChildAnim(particleAnim);
		// This sparkle layer uses blue colours. Every other particle parameter matches the
		// translocation seal's animation.
		particleAnim = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[]
		{
			new Color(0f, 0.68f, 1f),
			new Color(0f, 0.847f, 1f),
			new Color(0f, 0.6f, 0.71f),
			new Color(0f, 0.24f, 0.505f, 0.7f),
			new Color(0f, 0.137f, 0.29f, 0f)
		}, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f);
		particleAnim.SimulateInWorldSpace = true;
		animBase.AddChildAnim(particleAnim);
		EventManager.AddEvent(new AnimSpellLoadEvent(animBase));
		EventManager.AddEvent(new AudioSealLoadEvent());
	}

	public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
	{
	}

	public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
	{
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		RemoveHandler();
	}

	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		// The path to the hovered tile is built with the extra flag set to true. GridClickEvent
		// then reads pathManager.IsValid and CurrentDestination from this path.
		GameManager.interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y, true);
		int x = _event.gridPos.x;
		int y = _event.gridPos.y;
		GameManager.interfaceManager.pathManager.GeneratePath(x, y, true);
		InterfaceManager interfaceManager = GameManager.interfaceManager;
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}

	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int x = _event.mousePos.x;
		int y = _event.mousePos.y;
		bool wallHit = false;
		// A click only counts on a wall that is in bounds, revealed and reached by the current
		// path. The player moves to the path's destination before and after the wall transmute is
		// queued.
		if (GameManager.gridManager.CurrentGrid.IsWall(x, y) && GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid)
		{
			wallHit = true;
			EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
			EventManager.AddEvent(new TransmuteWallEvent(transmutationSeal, GameManager.gridManager.CurrentGrid, x, y));
			EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
		}
		// A dragged seal dropped anywhere other than such a wall ends the mode.
		if (!wallHit && GameManager.interfaceManager.ItemDragIsHappening)
		{
			RemoveHandler();
		}
	}

	public virtual void ProcessGameEvent(TransmuteItemEvent _event)
	{
		EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));
		EventManager.AddEvent(new InventoryMouseExitItemEvent(mouseOverSlot, mouseOverItem));
		// An item with more than one charge loses one charge and pays exactly ValuePerCharge. For
		// example, Charges 3, Value 30 and ValuePerCharge 10 become Charges 2, Value 20 and 10
		// gold. Otherwise the full Value is paid and the item is removed. Both branches add a
		// ConversionBonusEffect built from ConversionValue.
		if (_event.transmuteItem.Charges > 1)
		{
			_event.transmuteItem.Charges--;
			_event.transmuteItem.Value -= _event.transmuteItem.ValuePerCharge;
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.ValuePerCharge));
			GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
		}
		else
		{
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.Value));
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmuteItem));
			GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
		}
		EventManager.AddEvent(new AudioSealCastEvent());
		RemoveHandler();
	}

	public virtual void ProcessGameEvent(TransmuteWallEvent _event)
	{
		EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));
		EventManager.AddEvent(new WallRemoveEvent(_event.grid, new GridPos(_event.gridX, _event.gridY)));
		// The wall tile yields 10 gold. The MouseOverGridEvent goes to the end of the queue, after
		// the wall removal and after RemoveHandler has restored the old handler, so that handler
		// sees the changed tile.
		EventManager.AddEvent(new GoldSpawnEvent(_event.grid, new GridPos(_event.gridX, _event.gridY), 10));
		EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(_event.gridX, _event.gridY)));
		EventManager.AddEvent(new AudioSealCastEvent());
		RemoveHandler();
	}

	public virtual void ProcessGameEvent(GridRightClickEvent _event)
	{
		RemoveHandler();
	}

	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		// canUse is always cleared, so no item is used normally. A transmutation seal cancels the
		// mode, and an item with negative ConversionValue is ignored while the seal stays armed.
		_event.canUse = false;
		if (_event.item == transmutationSeal || _event.item.GetType() == typeof(TransmutationSealItem))
		{
			RemoveHandler();
			return;
		}
		if (_event.item.ConversionValue >= 0)
		{
			EventManager.AddEvent(new TransmuteItemEvent(transmutationSeal, _event.item));
		}
	}

	public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
	{
		RemoveHandler();
	}

	/// <summary>
	/// This restores oldClickHandler, clears the cursor animation, queues the seal cancel sound and
	/// resets ItemDragIsHappening.
	/// </summary>
	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioSealCancelEvent());
		GameManager.interfaceManager.ItemDragIsHappening = false;
	}
}
