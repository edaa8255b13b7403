/// <summary>
/// A tutorial glow drawn under the fog, so it only shows once the block is revealed. Stepping on it
/// raises GlowPickupEvent.
/// </summary>
public class GlowUnderFogPickup : PickupBase
{
    public GlowUnderFogPickup()
    {
        pickupEventType = typeof(GlowPickupEvent);
        SetGraphic(3081);
    }
}
