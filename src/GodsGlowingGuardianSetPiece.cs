/// <summary>
/// A hidden shrine of the Glowing Guardian (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsGlowingGuardianSetPiece : DungeonBuilderBase
{
    public GodsGlowingGuardianSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new IceCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GodsGlowingGuardianSetPiece") }, new GridPos(1, 5));
        // Stepping on the trigger tells the quest handlers the set piece was found.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(SetPieceFoundEvent), "textures/Blank" }, new GridPos(3, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodGlowingGuardian() }, new GridPos(3, 4));
        base.FinalisePickups();
    }
}
