/*
 * Runs the spider temple side dungeon: a reveal counter that applies escalating ailments and
 * finally kills the player, and an altar offer that trades the player's current health and mana
 * for a potion. A quest spawn event pins the handler to its grid, and only reveals from that grid
 * advance the counter. Accepting the altar only hides later altar prompts; the reveal counter
 * keeps running either way.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpiderTempleSubDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Set by the quest spawn event; until then, reveals from any non-null grid fail the grid match
	/// and are ignored.
	/// </summary>
	private GridLevel ourGrid;

	private bool triggered;

	private bool died;

	/// <summary>
	/// Starts at -3, so the first three reveals only bring it to 0 and the 13th reaches 10, the
	/// first threshold.
	/// </summary>
	private int revealTotal;

	private int revealRepeat;

	public SpiderTempleSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(QuestTriggerSpawnEvent));
		typeList.Add(typeof(SpiderTempleEvent));
		typeList.Add(typeof(SpiderTempleDeathEvent));
		typeList.Add(typeof(SpiderTempleAcceptEvent));
		typeList.Add(typeof(RevealEvent));
		revealTotal = -3;
	}

	public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
	{
		if (_event.questEventType == typeof(SpiderTempleEvent))
		{
			ourGrid = _event.parentLevel;
		}
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if (_event.grid != ourGrid)
		{
			return;
		}
		revealTotal++;
		// Below 70 the effects stack: from 10 each reveal tries poison, from 20 each also tries
		// mana burn, and from 35 and 50 corrosion and weaken are tried only on multiples of 5,
		// with a warning shown at each threshold and at 65.
		if (revealTotal < 70)
		{
			if (revealTotal == 10)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness01"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 10)
			{
				EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player));
			}
			if (revealTotal == 20)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness02"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 20)
			{
				EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player));
			}
			if (revealTotal == 35)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness03"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			// The float divide-and-floor test passes only on multiples of 5: 40/5 = 8 passes,
			// while 37/5 = 7.4 floors to 7 and fails.
			if (revealTotal >= 35 && (float)revealTotal / 5f == Mathf.Floor((float)revealTotal / 5f))
			{
				EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player));
			}
			if (revealTotal == 50)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness04"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 50 && (float)revealTotal / 5f == Mathf.Floor((float)revealTotal / 5f))
			{
				EventManager.AddEvent(new PlayerTryWeakenEvent(GameManager.player));
			}
			if (revealTotal == 65)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness05"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
		}
		// From 70 on, every fifth reveal (70, 75, ...) is lethal: a player with death protection
		// takes 9999 damage directly, and anyone else gets a death event queued at the end.
		if (revealTotal >= 70 && (float)revealTotal / 5f == Mathf.Floor((float)revealTotal / 5f))
		{
			if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				GameManager.player.TakeDamage(9999);
			}
			else
			{
				EventManager.AddEventAtEndOfQueue(new SpiderTempleDeathEvent());
			}
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleEvent _event)
	{
		// The altar is offered only before acceptance and never while a death event is still
		// waiting in the queue.
		if (!triggered && !EventManager.IsThereAnUnprocessedEvent<SpiderTempleDeathEvent>())
		{
			List<ButtonBase> list = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Altar");
			SpriteBase portrait = null;
			// Centers the bubble on the altar's tile by adding half a cell to its grid coordinates
			// and offsetting by the grid's world position.
			Vector2 worldPosition = new Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			PaperTextButton item = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 1);
			list.Add(item);
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2);
			paperTextButton.AddEvent(InputEventType.MouseRelease, typeof(SpiderTempleAcceptEvent));
			list.Add(paperTextButton);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, portrait, ImageAlign.left, worldPosition);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleDeathEvent _event)
	{
		// The flag and the removal of RevealEvent from the handled types mean that later death
		// events queue no further player death.
		if (!died)
		{
			died = true;
			typeList.Remove(typeof(RevealEvent));
			EventManager.AddEventAtEndOfQueue(new PlayerDeathEvent(GameManager.player));
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleAcceptEvent _event)
	{
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Accept"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		triggered = true;
		// Values are read before the 9999 non-lethal hit below, so they capture current stats: at
		// 40 health and 12 mana the potion stores 39 and 12.
		SpiderPotionItem spiderPotionItem = new SpiderPotionItem();
		spiderPotionItem.healthValue = GameManager.player.Health - 1;
		spiderPotionItem.manaValue = GameManager.player.Mana;
		spiderPotionItem.UpdateDescription();
		EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player));
		EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
		EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player));
		EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player));
		GameManager.player.TakeNonLethalDamage(9999);
		// The potion spawns at cell (6, 5) on the recorded temple grid, not on the current grid.
		EventManager.AddEvent(new ItemSpawnEvent(ourGrid, new GridPos(6, 5), spiderPotionItem));
	}
}
