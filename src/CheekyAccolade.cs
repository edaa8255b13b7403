/// <summary>
/// Badge: killed the boss at a lower level.
/// </summary>
public class CheekyAccolade : AccoladeBase
{
    public CheekyAccolade()
        : base(AccoladesEnum.Cheeky, "Cheeky", 8, 150)
    {
    }
}
