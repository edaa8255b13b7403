/// <summary>
/// Badge: won without converting an item.
/// </summary>
public class NoConversionAccolade : AccoladeBase
{
    public NoConversionAccolade()
        : base(AccoladesEnum.NoConversion, "NoConversion", 2, 100)
    {
    }
}
