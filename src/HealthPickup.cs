/// <summary>
/// A health pickup: stepping on it raises HealthPickupEvent (HealthPickupHandler).
/// </summary>
public class HealthPickup : PickupBase
{
    public HealthPickup()
    {
        pickupEventType = typeof(HealthPickupEvent);
        SetGraphic(3073);
    }
}
