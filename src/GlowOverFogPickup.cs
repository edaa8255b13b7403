/// <summary>
/// A tutorial glow marking a place to go, drawn over the fog so it shows before the block is
/// revealed. Stepping on it raises GlowPickupEvent.
/// </summary>
public class GlowOverFogPickup : PickupBase
{
    public GlowOverFogPickup()
    {
        pickupEventType = typeof(GlowPickupEvent);
        aboveFog = true;
        SetGraphic(3081);
    }
}
