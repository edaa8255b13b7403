/// <summary>
/// Badge: won without worshipping a god.
/// </summary>
public class FaithlessAccolade : AccoladeBase
{
    public FaithlessAccolade()
        : base(AccoladesEnum.Faithless, "Faithless", 5, 100)
    {
    }
}
