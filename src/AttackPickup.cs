/// <summary>
/// An attack pickup: stepping on it raises AttackPickupEvent (AttackPickupHandler adds 10% bonus
/// damage).
/// </summary>
public class AttackPickup : PickupBase
{
    public AttackPickup()
    {
        pickupEventType = typeof(AttackPickupEvent);
        SetGraphic(3072);
    }
}
