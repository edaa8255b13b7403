/// <summary>
/// A pool of acid blood: stepping on it raises AcidBloodPickupEvent, which corrodes a player who is
/// not immune (BloodPickupHandler).
/// </summary>
public class AcidBloodPickup : PickupBase
{
    public AcidBloodPickup()
    {
        pickupEventType = typeof(AcidBloodPickupEvent);
        SetGraphic(3080);
    }
}
