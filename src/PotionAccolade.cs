/// <summary>
/// Badge: won without drinking a potion.
/// </summary>
public class PotionAccolade : AccoladeBase
{
    public PotionAccolade()
        : base(AccoladesEnum.Potion, "Potion", 1, 100)
    {
    }
}
