/*
 * Drives the exploding-goblin encounter: the first meeting shows two introduction lines and gives
 * the player a goblin item, later meetings show a small-talk line, and an after-event shows the
 * goblin's own line. If an enemy of exactly the goblin's type dies while the player still holds
 * that item, the item is queued for removal.
 */
using UnityEngine;

public class SplosionHandler : GameEventHandler
{
	private bool triggered;

	public SplosionHandler()
		: base(5)
	{
		typeList.Add(typeof(SplosionEvent));
		typeList.Add(typeof(SplosionAfterEvent));
		typeList.Add(typeof(SplosionSubEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// GetType equality matches the goblin class exactly, so subclasses of it do not trigger
		// the removal.
		if (_event.enemy.GetType() == typeof(SplosionGoblin) && GameManager.player.Inventory.HasItemType(typeof(SplosionItem)))
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(SplosionItem))));
		}
	}

	public virtual void ProcessGameEvent(SplosionEvent _event)
	{
		// The flag makes the introduction and item gift happen once per handler; every later
		// SplosionEvent takes the small-talk branch.
		if (!triggered)
		{
			triggered = true;
			SpriteBase portrait = _event.actor.GetPortrait();
			// Centers the bubble on the actor's tile by adding half a cell and offsetting by the
			// grid's world position.
			Vector2 worldPosition = new Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			string text = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet02");
			// Meet02 is registered before Meet01, so the two bubbles enter the popup queue in that
			// order.
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
			portrait = _event.actor.GetPortrait();
			text = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet01");
			panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new SplosionItem()));
		}
		else
		{
			SpriteBase portrait2 = _event.actor.GetPortrait();
			Vector2 worldPosition2 = new Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			string text = TextManager.getTextManager().GetText("DungeonSign_SplosionTalk");
			SpeechBubblePanel panel2 = SpeechBubblePanel.CreateNew(text, portrait2, ImageAlign.left, worldPosition2);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel2, 0.3f));
		}
	}

	public virtual void ProcessGameEvent(SplosionAfterEvent _event)
	{
		SpriteBase portrait = _event.actor.GetPortrait();
		Vector2 worldPosition = new Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		string text = TextManager.getTextManager().GetText("DungeonSign_SplosionGoblin");
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
	}

	public virtual void ProcessGameEvent(SplosionSubEvent _event)
	{
	}
}
