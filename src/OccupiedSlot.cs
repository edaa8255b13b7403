/// <summary>
/// A slot that is switched on or off for the run (the witch's potions): Trigger flips it.
/// </summary>
public class OccupiedSlot : BuildingSlot
{
    protected bool toggle;

    public OccupiedSlot()
        : base()
    {
        toggle = false;
    }

    public bool Toggle
    {
        get { return toggle; }
        set { toggle = value; }
    }

    public virtual void Trigger()
    {
        toggle = !toggle;
    }
}
