/// <summary>
/// When a dying enemy's drop has the GOLD type bit set, the drop's value rises by half, so a drop
/// worth 8 becomes 12.
/// </summary>
public class BossBetHandler : GameEventHandler {
	public BossBetHandler() : base((int)HandlerType.CommandHandler) {
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		if (_event.enemy.DropItem != null && ((int) _event.enemy.DropItem.ItemType & (int) ItemBase.ItemType.GOLD) > 0) {
			_event.enemy.DropItem.Value += _event.enemy.DropItem.Value / 2;
		}
	}
}
