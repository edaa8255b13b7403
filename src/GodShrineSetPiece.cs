/// <summary>
/// A hidden shrine of a god (ShrineSetPieceGenerator): a signpost at (1, 5), the god's altar at
/// (3, 4) and the quest trigger in front of it. Each shrine names its sign, look and god.
/// </summary>
public class GodShrineSetPiece : DungeonBuilderBase
{
    protected string signKey;
    protected System.Type questEventType;

    public GodShrineSetPiece(string _signKey, System.Type _questEventType)
    {
        signKey = _signKey;
        questEventType = _questEventType;
    }

    protected virtual Tileset CreateTileset()
    {
        return null;
    }

    protected virtual GodBase CreateGod()
    {
        return null;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), CreateTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText(signKey) }, new GridPos(1, 5));
        // Stepping on the trigger raises the god's find event, which the quest's handler takes.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { questEventType, "textures/Blank" }, new GridPos(3, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { CreateGod() }, new GridPos(3, 4));
        base.FinalisePickups();
    }
}
