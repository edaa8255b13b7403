using System;

/// <summary>
/// Raised by the quest trigger a quest set piece puts at its heart when the player steps on it.
/// setPiece is the type of the set piece (the dungeon builder) whose level the trigger lies on,
/// so a quest handler completes when it equals its quest's SetPiece.
/// </summary>
public class SetPieceFoundEvent : GameEvent
{
    public PickupBase trigger;
    public Type setPiece;

    public SetPieceFoundEvent(PickupBase _trigger)
    {
        trigger = _trigger;
        setPiece = null;
        if (_trigger != null && GameManager.gridManager != null && GameManager.gridManager.RootDungeon != null)
        {
            foreach (DungeonBuilderBase child in GameManager.gridManager.RootDungeon.ChildDungeons)
            {
                if (child.MyGrid == _trigger.ParentLevel)
                {
                    setPiece = child.GetType();
                }
            }
        }
    }
}
