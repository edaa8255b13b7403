/// <summary>
/// Preparation: GodBinlor's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Binlor : ChooseGodSlot
{
    public Church_ChooseGod_Binlor()
        : base("Church_ChooseGod_Binlor", 0, typeof(GodBinlor))
    {
    }
}
