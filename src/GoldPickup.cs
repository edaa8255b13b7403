/// <summary>
/// A pile of gold: stepping on it raises GoldPickupEvent (GoldPickupHandler knows the amount).
/// </summary>
public class GoldPickup : PickupBase
{
    public GoldPickup()
    {
        pickupEventType = typeof(GoldPickupEvent);
        SetGraphic(3075);
    }
}
