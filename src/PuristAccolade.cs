/// <summary>
/// Badge: won without preparations.
/// </summary>
public class PuristAccolade : AccoladeBase
{
    public PuristAccolade()
        : base(AccoladesEnum.Purist, "Purist", 7, 150)
    {
    }
}
