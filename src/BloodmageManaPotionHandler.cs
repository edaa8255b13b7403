/// <summary>
/// Takes over mana potion handling: a drink runs the base potion effect, and while the player has
/// the power-hungry effect it also adds a sanguine effect instance.
/// </summary>
public class BloodmageManaPotionHandler : ManaPotionHandler {
	public BloodmageManaPotionHandler() : base() {
	}

	public override void PreAdditionHook() {
		// If the lookup finds a ManaPotionHandler it is removed, and a null result is skipped.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ManaPotionHandler));
		if (handler != null) EventManager.RemoveHandler(handler);
	}

    public override void ProcessGameEvent(QuaffManaPotionEvent _event){
		base.ProcessGameEvent(_event);
		if (GameManager.player.Effects.CheckEffect(typeof(BloodMagePowerHungryEffect))) {
			_event.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_event.player.Effects, 0.02f));
		}
	}

	public override void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event) {
		base.ProcessSimulatedGameEvent(_event);
	}
}
