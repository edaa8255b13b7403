/// <summary>
/// A hidden shrine of Tikki Tooki (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsTikkiTookiSetPiece02 : DungeonBuilderBase
{
    public GodsTikkiTookiSetPiece02()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new SwampTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GodsTikkiTookiSetPiece02") }, new GridPos(1, 5));
        // Stepping on the trigger tells the quest handlers the set piece was found.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(SetPieceFoundEvent), "textures/Blank" }, new GridPos(3, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTikkiTooki() }, new GridPos(3, 4));
        base.FinalisePickups();
    }
}
