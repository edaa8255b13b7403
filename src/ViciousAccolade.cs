/// <summary>
/// Badge: won on a vicious dungeon.
/// </summary>
public class ViciousAccolade : AccoladeBase
{
    public ViciousAccolade()
        : base(AccoladesEnum.Vicious, "Vicious", 6, 250)
    {
    }
}
