/// <summary>
/// Badge: won using few glyphs.
/// </summary>
public class SpecialistAccolade : AccoladeBase
{
    public SpecialistAccolade()
        : base(AccoladesEnum.Specialist, "Specialist", 3, 100)
    {
    }
}
