/*
 * Runs a click mode for the translocation seal, which takes a shop's item without buying it. The
 * constructor subscribes to inventory use and drag, translocate, right-click and removal events,
 * then queues a particle spell animation and the seal load sound. Hovering a tile that is in
 * bounds, revealed and reachable by a valid path shows a read-only panel for each shop on it.
 * Clicking such a tile queues a TranslocateItemEvent per shop. The handler for that event moves
 * the player onto the shop tile, swaps the seal for the shop's item and ends the mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class TranslocationSealClickHandler : ClickHandler
{
	/// <summary>
	/// The seal item itself. It is removed from the inventory on a successful translocation and is
	/// compared against in InventoryTryUseItemEvent.
	/// </summary>
	private InventoryItem translocationSeal;

	public TranslocationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _translocationSeal)
	{
		oldClickHandler = _oldClickHandler;
		translocationSeal = _translocationSeal;
		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(TranslocateItemEvent));
		typeList.Add(typeof(GridRightClickEvent));
		typeList.Add(typeof(RemoveClickHandlerEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
		AnimBase animBase = AnimBase.CreateNew(true);
		// Both emitters become children of one AnimBase handed to AnimSpellLoadEvent. The layout
		// matches the transmutation seal's animation except for the sparkle colours.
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
		particleAnim = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[]
		{
			new Color(1f, 0f, 0.141f),
			new Color(1f, 0f, 0.164f),
			new Color(0.788f, 0f, 0f),
			new Color(0.56f, 0f, 0f, 0.7f),
			new Color(0.4f, 0f, 0f, 0f)
		}, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f);
		particleAnim.SimulateInWorldSpace = true;
		animBase.AddChildAnim(particleAnim);
		EventManager.AddEvent(new AnimSpellLoadEvent(animBase));
		EventManager.AddEvent(new AudioSealLoadEvent());
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		RemoveHandler();
	}

	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		InterfaceManager interfaceManager = GameManager.interfaceManager;
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
		interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y);
		int x = _event.gridPos.x;
		int y = _event.gridPos.y;
		// The hover preview uses the same three conditions as a click, so a shop only shows when
		// clicking it would translocate.
		if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid)
		{
			List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(x, y);
			foreach (PickupBase pickup in pickupList)
			{
				ShopInteraction shopInteraction = pickup as ShopInteraction;
				if (shopInteraction != null)
				{
					ShopInfoPanel shopInfoPanel = (ShopInfoPanel)shopInteraction.CreateInfoPanel();
					shopInfoPanel.RemoveOn = (RemoveOnEnum)7;
					// Buying is turned off, so the panel only previews the item the seal would
					// take.
					shopInfoPanel.BuyingAllowed = false;
					interfaceManager.PanelStack.AddPanel(shopInfoPanel, true);
				}
			}
		}
	}

	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int x = _event.mousePos.x;
		int y = _event.mousePos.y;
		bool shopHit = false;
		if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid)
		{
			List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(x, y);
			foreach (PickupBase pickup in pickupList)
			{
				ShopInteraction shopInteraction = pickup as ShopInteraction;
				if (shopInteraction != null)
				{
					shopHit = true;
					// One TranslocateItemEvent is queued for each shop on the tile. shopHit keeps
					// the mode from ending on a drag drop.
					EventManager.AddEvent(new TranslocateItemEvent(translocationSeal, shopInteraction));
				}
			}
			// Clicking the player's own tile closes the first ShopInfoPanel in the stack and stops
			// after that one.
			if (x == GameManager.player.GridPosX && y == GameManager.player.GridPosY)
			{
				int count = GameManager.interfaceManager.PanelStack.Count;
				for (int i = 0; i < count; i++)
				{
					InfoPanelBase panel = GameManager.interfaceManager.PanelStack.GetPanel(i);
					if (panel.GetType() == typeof(ShopInfoPanel))
					{
						GameManager.interfaceManager.PanelStack.RemovePanel(panel);
						break;
					}
				}
			}
		}
		// A dragged seal dropped on a tile without a shop ends the mode. An ordinary click that
		// misses leaves it armed.
		if (!shopHit && GameManager.interfaceManager.ItemDragIsHappening)
		{
			RemoveHandler();
		}
	}

	public virtual void ProcessGameEvent(TranslocateItemEvent _event)
	{
		// The item reference is captured first. Its description gets the translated extra text,
		// and ConversionValue is halved by integer division, so 7 becomes 3.
		InventoryItem item = _event.shop.item;
		_event.shop.item.Description += " " + TextManager.getTextManager().GetText("InvItemDescription_TranslocationSealExtra");
		_event.shop.item.ConversionValue = _event.shop.item.ConversionValue / 2;
		// The shop is marked spent, killed and removed from the grid before the move and the
		// inventory changes are queued.
		_event.shop.spent = true;
		_event.shop.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
		EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));
		EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.translocationSeal));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, item));
		EventManager.AddEvent(new AudioSealCastEvent());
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

	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		// While the seal is armed, no inventory item can be used normally. Clicking this seal or
		// any CompressionSealItem cancels the mode.
		_event.canUse = false;
		if (_event.item == translocationSeal || _event.item.GetType() == typeof(CompressionSealItem))
		{
			RemoveHandler();
		}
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
