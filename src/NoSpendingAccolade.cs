/// <summary>
/// Badge: won without spending gold.
/// </summary>
public class NoSpendingAccolade : AccoladeBase
{
    public NoSpendingAccolade()
        : base(AccoladesEnum.NoSpending, "NoSpending", 4, 100)
    {
    }
}
