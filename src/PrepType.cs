/// <summary>
/// What a preparation button offers: a preparation slot, a race, a class, or an unlock.
/// </summary>
public enum PrepType
{
    Prep,
    Race,
    Class,
    Unlock
}
