/// <summary>
/// Adds one to the amount carried by each gold spawn event it receives.
/// </summary>
public class BlackMarketHandler : GameEventHandler {	
	public BlackMarketHandler() : base((int)HandlerType.CommandHandler) {
		typeList.Add(typeof(GoldSpawnEvent));
	}

    public virtual void ProcessGameEvent(GoldSpawnEvent _event) {
		++_event.amount;
    }
}
