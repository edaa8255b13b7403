/// <summary>
/// Badge: killed a great many monsters.
/// </summary>
public class WarmongerAccolade : AccoladeBase
{
    public WarmongerAccolade()
        : base(AccoladesEnum.Warmonger, "Warmonger", 0, 100)
    {
    }
}
