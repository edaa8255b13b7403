/// <summary>
/// A pool of blood left by a kill: stepping on it raises BloodPickupEvent, and a sanguine player
/// drinks it (BloodPickupHandler).
/// </summary>
public class BloodPickup : PickupBase
{
    public BloodPickup()
    {
        pickupEventType = typeof(BloodPickupEvent);
        SetGraphic(3079);
    }
}
