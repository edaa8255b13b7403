/// <summary>
/// On each enemy death the player gains one mana, unless the enemy gives no experience or the
/// player has mana burn.
/// </summary>
public class BlueBeadHandler : GameEventHandler {
	public BlueBeadHandler() : base((int)HandlerType.ItemHandler) {
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public void ProcessGameEvent(EnemyDeathEvent _event) {
		if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect))) {
			_event.player.AddMana(1);
		}
	}
}
