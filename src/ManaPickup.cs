/// <summary>
/// A mana pickup: stepping on it raises ManaPickupEvent (ManaPickupHandler).
/// </summary>
public class ManaPickup : PickupBase
{
    public ManaPickup()
    {
        pickupEventType = typeof(ManaPickupEvent);
        SetGraphic(3074);
    }
}
