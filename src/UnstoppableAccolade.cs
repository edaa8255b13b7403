/// <summary>
/// Badge: won without taking a step back.
/// </summary>
public class UnstoppableAccolade : AccoladeBase
{
    public UnstoppableAccolade()
        : base(AccoladesEnum.Unstoppable, "Unstoppable", 9, 150)
    {
    }
}
