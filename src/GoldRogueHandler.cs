/// <summary>
/// Turns certain deaths into gold drops at the dead enemy's cell. A GoldRogueArmour leaves 5 gold,
/// and each of GoldRogueBoss_01, GoldRogueBoss_02 and GoldRogueBoss_03 leaves 25. The checks use
/// exact type equality, so subclasses of these types drop nothing here.
/// </summary>
public class GoldRogueHandler : GameEventHandler
{
	
	private GridLevel mainGrid;
	
	public GoldRogueHandler(GridLevel _mainGrid) : base(10)
	{
		mainGrid = _mainGrid;
		typeList.Add(typeof(EnemyDeathEvent));
	}
	
	public virtual void  ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(GoldRogueArmour))
		{
			EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 5));
		}
		if (_event.enemy.GetType() == typeof(GoldRogueBoss_01))
		{
			EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
		}
		if (_event.enemy.GetType() == typeof(GoldRogueBoss_02))
		{
			EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
		}
		if (_event.enemy.GetType() == typeof(GoldRogueBoss_03))
		{
			EventManager.AddEvent(new GoldSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 25));
		}
	}
}
