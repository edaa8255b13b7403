/// <summary>
/// Preparation: GodTikkiTooki's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_TikkiTooki : ChooseGodSlot
{
    public Church_ChooseGod_TikkiTooki()
        : base("Church_ChooseGod_TikkiTooki", 7, typeof(GodTikkiTooki))
    {
    }
}
