/// <summary>
/// Simple GameEvent carriers for scene switching, volume, floor, wall, terrain and triple-dungeon
/// actions. Each class only stores its constructor arguments for whatever handles the event. The
/// scene and volume events set storeEvent to false, while the others leave the GameEvent default.
/// The floor, wall and terrain events override ToString to append a readable description, including
/// grid coordinates where a position is held.
/// </summary>
public class SwitchSceneEvent : GameEvent
{
    public string sceneName;
    public bool destroyInfoCarrier;

    public SwitchSceneEvent(string _sceneName)
    {
        destroyInfoCarrier = false;
        sceneName = _sceneName;

        storeEvent = false;
    }

    /// <summary>
    /// Same as the one-argument constructor, except destroyInfoCarrier comes from the caller
    /// instead of defaulting to false.
    /// </summary>
    public SwitchSceneEvent(string _sceneName,bool _destroyInfoCarrier)
    {
        destroyInfoCarrier = _destroyInfoCarrier;
        sceneName = _sceneName;

        storeEvent = false;
    }
}

public class VolumeCycleEvent : GameEvent
{
    public TextButton button;

    public VolumeCycleEvent(TextButton _button)
    {
        button = _button;

        storeEvent = false;
    }
}

public class VolumeSetEvent : GameEvent
{
    public float volume;

    public VolumeSetEvent(float _volume)
    {
        volume = _volume;

        storeEvent = false;
    }
}

public class FloorAddEvent : GameEvent
{
	public GridPos pos;

	public FloorAddEvent(GridPos _pos)
	{
		pos=_pos;
	}

    public override string ToString()
    {
        return base.ToString() + " floor added at (" + pos.x + ", " + pos.y + ")";
    }
}

public class FloorRemoveEvent : GameEvent
{
	public GridPos pos;

	public FloorRemoveEvent(GridPos _pos)
	{
		pos=_pos;
	}

    public override string ToString()
    {
        return base.ToString() + " floor destroyed at (" + pos.x + ", " + pos.y + ")";
    }
}

public class TerrainReApplyEvent : GameEvent
{
    public GridLevel grid;

    public TerrainReApplyEvent(GridLevel _grid)
    {
        grid=_grid;
    }

    public override string ToString()
    {
        return base.ToString() + " Tileset re-applied to dungeon.";
    }
}

public class WallAddEvent : GameEvent
{
	public GridPos pos;
	public GridLevel grid;
	public WallAddEvent(GridLevel _grid, GridPos _pos)
	{
		grid = _grid;
		pos=_pos;
	}

    public override string ToString()
    {
        return base.ToString() + " Wall added at (" + pos.x + ", " + pos.y + ")";
    }
}

public class WallRemoveEvent : GameEvent
{
	public GridPos pos;
	public GridLevel grid;
	public bool glyphKnock;
	/// <summary>
	/// glyphKnock is false unless the three-argument constructor sets it.
	/// </summary>
	public WallRemoveEvent(GridLevel _grid, GridPos _pos)
	{
		grid = _grid;
		pos=_pos;
		this.glyphKnock = false;
	}
	public WallRemoveEvent(GridLevel _grid, GridPos _pos, bool _glyphKnock)
	{
		grid = _grid;
		pos=_pos;
		this.glyphKnock = _glyphKnock;
	}

    public override string ToString()
    {
        return base.ToString() + " Wall destroyed at (" + pos.x + ", " + pos.y + ")";
    }
}
/// <summary>
/// Same fields as WallRemoveEvent but without glyphKnock. Its ToString text is identical, so log
/// lines do not tell the two apart.
/// </summary>
public class WallRemoveNoPietyEvent : GameEvent
{
	public GridPos pos;
	public GridLevel grid;
	public WallRemoveNoPietyEvent(GridLevel _grid, GridPos _pos)
	{
		grid = _grid;
		pos=_pos;
	}

    public override string ToString()
    {
        return base.ToString() + " Wall destroyed at (" + pos.x + ", " + pos.y + ")";
    }

}

/// <summary>
/// Carries no data; the event type alone is the message.
/// </summary>
public class TripleDungeonInitEvent_Q101: GameEvent
{
    public TripleDungeonInitEvent_Q101()
    {
    }
}

/// <summary>
/// Holds only the target enemy.
/// </summary>
public class TripleDungeonSmiteEvent : GameEvent
{
	public EnemyBase enemy;

	public TripleDungeonSmiteEvent(EnemyBase _enemy)
	{
		enemy = _enemy;
	}
}

/// <summary>
/// Carries no data, like the init event above.
/// </summary>
public class TripleDungeonTalkEvent_Q101: GameEvent
{
    public TripleDungeonTalkEvent_Q101()
    {
    }
}

public class TripleDungeonTransformEvent_Q101 : GameEvent
{
    public EnemyBase enemy;
    public TripleDungeonTransformEvent_Q101(EnemyBase _enemy)
    {
        enemy = _enemy;
    }
}
