/// <summary>
/// Preparation: GodEarthmother's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Earthmother : ChooseGodSlot
{
    public Church_ChooseGod_Earthmother()
        : base("Church_ChooseGod_Earthmother", 2, typeof(GodEarthmother))
    {
    }
}
