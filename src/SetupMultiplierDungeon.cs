/// <summary>
/// Kingdom history event: pick the dungeon that pays the golden multiplier (SalesHandler), queued
/// when the goat tower quest completes. It carries nothing, so it replays as it stands.
/// </summary>
public class SetupMultiplierDungeon : GameEvent {

    public SetupMultiplierDungeon() {
    }
}
