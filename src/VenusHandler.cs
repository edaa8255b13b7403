/*
 * Runs a donation shrine: the first conversation offers piety donations whose tiers appear only
 * once the player's piety reaches 20, 50 or 100, and each tier trades that piety for gold, potions
 * or gear. Choosing any tier sets a flag, after which talking again shows a random chat line
 * instead of the offer. Choosing the plain button leaves the flag unset, so the offer is shown
 * again on the next conversation.
 */
using System.Collections.Generic;
using UnityEngine;

public class VenusHandler : GameEventHandler
{
	private GridLevel myGrid;

	/// <summary>
	/// Set by any of the three reply handlers, not by opening the offer.
	/// </summary>
	private bool triggered;

	public VenusHandler()
		: base(5)
	{
		typeList.Add(typeof(VenusEvent));
		typeList.Add(typeof(VenusEvent_Reply01));
		typeList.Add(typeof(VenusEvent_Reply02));
		typeList.Add(typeof(VenusEvent_Reply03));
	}

	public virtual void ProcessGameEvent(VenusEvent _event)
	{
		if (triggered)
		{
			List<ButtonBase> list = new List<ButtonBase>();
			// Unity's integer Random.Range excludes its maximum, so this yields 0 to 7 and the
			// keys run from Chat00 to Chat07.
			string chatNumber = Mathf.FloorToInt(UnityEngine.Random.Range(0, 8)).ToString();
			// Pads single digits with a zero, so 3 becomes 03.
			if (chatNumber.Length < 2)
			{
				chatNumber = "0" + chatNumber;
			}
			string chatKey = "DungeonSign_Venus_Chat" + chatNumber;
			string chatLine = TextManager.getTextManager().GetText(chatKey);
			SpriteBase portrait = _event.actor.GetPortrait();
			Vector2 worldPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(chatLine, portrait, ImageAlign.left, worldPosition);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
			return;
		}
		myGrid = _event.actor.ParentLevel;
		List<ButtonBase> buttons = new List<ButtonBase>();
		string speech = string.Empty;
		speech = TextManager.getTextManager().GetText("EnemyBossSpeech_Brandonnn");
		SpriteBase portrait2 = _event.actor.GetPortrait();
		Vector2 worldPosition2 = new Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		// This button has no event attached and is offered at every piety level.
		PaperTextButton item = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate00"), 2, "fonts/DDCalli_18");
		buttons.Add(item);
		// Tiers are cumulative: with 60 piety the player sees the plain button plus the 20 and 50
		// tiers, but not the 100 tier.
		if (GameManager.player.Piety >= 20)
		{
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate01"), 2, "fonts/DDCalli_18");
			// The actor travels with the reply event so the reply handler can read its portrait
			// and grid position.
			paperTextButton.AddEvent(InputEventType.MouseRelease, typeof(VenusEvent_Reply01), _event.actor);
			buttons.Add(paperTextButton);
		}
		if (GameManager.player.Piety >= 50)
		{
			PaperTextButton paperTextButton2 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate02"), 2, "fonts/DDCalli_18");
			paperTextButton2.AddEvent(InputEventType.MouseRelease, typeof(VenusEvent_Reply02), _event.actor);
			buttons.Add(paperTextButton2);
		}
		if (GameManager.player.Piety >= 100)
		{
			PaperTextButton paperTextButton3 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate03"), 2, "fonts/DDCalli_18");
			paperTextButton3.AddEvent(InputEventType.MouseRelease, typeof(VenusEvent_Reply03), _event.actor);
			buttons.Add(paperTextButton3);
		}
		SpeechBubblePanel panel2 = SpeechBubblePanel.CreateNew(speech, buttons, portrait2, ImageAlign.left, worldPosition2);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel2, 0.3f));
	}

	/// <summary>
	/// Each reply removes exactly the piety its button required, so the deduction matches the
	/// threshold checked when the offer was built.
	/// </summary>
	public virtual void ProcessGameEvent(VenusEvent_Reply01 _event)
	{
		triggered = true;
		// 20 piety buys 15 gold plus one health and one mana potion.
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -20));
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		List<ButtonBase> list = new List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply01");
		SpriteBase portrait = _event.actor.GetPortrait();
		// Positions the reply bubble through ConvertGridPos instead of the manual half-cell offset
		// used for the offer.
		Vector2 worldPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
	}

	public virtual void ProcessGameEvent(VenusEvent_Reply02 _event)
	{
		triggered = true;
		// 50 piety buys gauntlets plus two health and two mana potions.
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -50));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new DwarvenGauntletsItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		List<ButtonBase> list = new List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply02");
		SpriteBase portrait = _event.actor.GetPortrait();
		Vector2 worldPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
	}

	public virtual void ProcessGameEvent(VenusEvent_Reply03 _event)
	{
		triggered = true;
		// 100 piety buys three compression seals plus three health and three mana potions.
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -100));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
		List<ButtonBase> list = new List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply03");
		SpriteBase portrait = _event.actor.GetPortrait();
		Vector2 worldPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, worldPosition);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
	}
}
