/*
 * Runs the blood fountain's one-time offer. A BloodFountainEvent stores the fountain and opens a
 * speech bubble with No and Yes buttons. Only Yes raises BloodFountainConfirmEvent, which fully
 * restores the player, curses them and removes the fountain. The used flag blocks both steps
 * afterwards, so the panel will not reopen.
 */
using System.Collections.Generic;

/// <summary>
/// The blood fountain: drinking from it restores health and mana in full, at the price of a
/// curse. It can be drunk from once.
/// </summary>
public class BloodFountainHandler : GameEventHandler
{
    /// <summary>
    /// The trigger from the last BloodFountainEvent; the confirm step takes it off its level.
    /// </summary>
    protected QuestTrigger fountain;
    protected bool used;

    public BloodFountainHandler() : base(10)
    {
        used = false;
        // Registering both types lets the two ProcessGameEvent overloads receive them.
        typeList.Add(typeof(BloodFountainEvent));
        typeList.Add(typeof(BloodFountainConfirmEvent));
    }

    public virtual void ProcessGameEvent(BloodFountainEvent _event)
    {
        if (used)
            return;
        fountain = _event.item;
        TextManager text = TextManager.getTextManager();
        List<ButtonBase> buttons = new List<ButtonBase>();
        // Carries no event, so declining does nothing in this handler.
        buttons.Add(PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_BloodFountain_No"), 1));
        PaperTextButton drink = PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_BloodFountain_Yes"), 2);
        drink.AddEvent(InputEventType.MouseRelease, typeof(BloodFountainConfirmEvent));
        buttons.Add(drink);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text.GetText("DungeonSign_BloodFountain"), buttons, null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.item.gridX, _event.item.gridY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
    }

    public virtual void ProcessGameEvent(BloodFountainConfirmEvent _event)
    {
        // Repeats the guard so that a second confirm click, for example from a panel opened
        // earlier, cannot cure or curse the player twice.
        if (used)
            return;
        used = true;
        PlayerObject player = GameManager.player;
        EventManager.AddEvent(new PlayerFullRegenEvent(player));
        EventManager.AddEvent(new PlayerCursedEvent(player, null));
        EventManager.AddEvent(new AnimHealEvent(player.GridPos, 0.01f));
        // The fountain may be null if no offer came first, or already dead; it is removed from the
        // level's pickups before it is killed.
        if (fountain != null && fountain.IsAlive)
        {
            fountain.ParentLevel.RemovePickup(fountain.gridX, fountain.gridY, fountain);
            fountain.Kill();
        }
    }
}
