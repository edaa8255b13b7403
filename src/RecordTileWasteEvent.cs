/// <summary>
/// Carries a tile-waste count and keeps storeEvent at the default true.
/// </summary>
public class RecordTileWasteEvent : GameEvent {

	public int wasteNum;
	
	public RecordTileWasteEvent(int _wasteNum) {
		wasteNum = _wasteNum;
	}
}
