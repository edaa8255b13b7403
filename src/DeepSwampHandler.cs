/*
 * Offers a ferry at the swamp and carries the player across on request. A DeepSwampEvent opens a
 * speech bubble with stay and travel buttons. The travel button's mouse release raises
 * DeepSwampTravelEvent, which this same handler also takes. That step scans the current grid for
 * open tiles the path manager cannot reach from the player, picks one at random, and queues a
 * teleport animation and then a teleporting move there.
 */
using System.Collections.Generic;

/// <summary>
/// The deep swamp: the bridge is held, but the ferry huts beside it take the player across to a
/// clear spot on the far side (one out of the player's reach on foot).
/// </summary>
public class DeepSwampHandler : GameEventHandler
{
    public DeepSwampHandler() : base(10)
    {
        typeList.Add(typeof(DeepSwampEvent));
        typeList.Add(typeof(DeepSwampTravelEvent));
    }

    public virtual void ProcessGameEvent(DeepSwampEvent _event)
    {
        TextManager text = TextManager.getTextManager();
        List<ButtonBase> buttons = new List<ButtonBase>();
        buttons.Add(PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_DeepSwamp_Stay"), 1));
        PaperTextButton travel = PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_DeepSwamp_Travel"), 2);
        travel.AddEvent(InputEventType.MouseRelease, typeof(DeepSwampTravelEvent));
        buttons.Add(travel);
        GridPos position = new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY);
        // The bubble points at the trigger item when there is one, otherwise at the player's tile.
        if (_event.item != null)
            position = new GridPos(_event.item.gridX, _event.item.gridY);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text.GetText("DungeonSign_DeepSwamp_Ferry"), buttons, null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, position.x, position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
    }

    public virtual void ProcessGameEvent(DeepSwampTravelEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        PathManager pathManager = GameManager.interfaceManager.pathManager;
        List<GridPos> farSide = new List<GridPos>();
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                // A tile qualifies only if it is clear, passable and free of enemies and pickups,
                // and TestReachability returns false for it.
                if (grid.IsClear(x, y) && grid.IsPassable(x, y) && !grid.IsEnemy(x, y) && !grid.HasPickups(x, y) && !pathManager.TestReachability(x, y, false))
                    farSide.Add(new GridPos(x, y));
            }
        }
        // With no such tile nothing is queued and the player stays where they are.
        if (farSide.Count == 0)
            return;
        GridPos target = farSide[Recipe.Range(0, farSide.Count, RandomType.Random)];
        // The animation is queued before the move, so it starts from the player's old position.
        EventManager.AddEvent(new AnimTeleportEvent(GameManager.player.GridPos, target, 0.1f));
        EventManager.AddEvent(new MoveEvent(target.x, target.y, true));
    }
}
