/*
 * Creates signposts on a level and shows a sign's text in a speech bubble centred on its cell. A
 * spawn with gridX -1 gets a random clear cell, a cell that disallows items is swapped for one
 * found by the level's search, and the final cell is written back into the event before the sign
 * is placed.
 */
using UnityEngine;

/// <summary>
/// Places signposts; standing on one shows its panel (SignpostPanel), whose Read button shows the
/// sign's text in a speech bubble over the sign.
/// </summary>
public class SignpostHandler : GameEventHandler
{
    public SignpostHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SignpostSpawnEvent));
        typeList.Add(typeof(UIShowSignSpeechBubbleEvent));
    }

    public virtual void ProcessGameEvent(UIShowSignSpeechBubbleEvent _event)
    {
        SignpostInteraction sign = _event.panel.sign;
        // Cell centre in world space: the level's position plus the sign's cell plus half a cell.
        Vector2 anchor = new Vector2(sign.ParentLevel.transform.position.x + sign.gridX + 0.5f, sign.ParentLevel.transform.position.y + sign.gridY + 0.5f);
        SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(sign.text, null, ImageAlign.left, anchor);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble, 0.3f));
    }

    public virtual void ProcessGameEvent(SignpostSpawnEvent _event)
    {
        SignpostInteraction signpost = new SignpostInteraction(_event.parentLevel, _event.text);

        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.ItemPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            // Both the draw and this search use RandomType.ItemPlacement.
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.ItemPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        signpost.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
