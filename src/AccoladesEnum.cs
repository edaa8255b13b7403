/// <summary>
/// One bit per accolade (badge); a run's badges and a dungeon's earned badges are kept as a mask.
/// </summary>
[System.Flags]
public enum AccoladesEnum
{
    None = 0,
    Warmonger = 1,
    Potion = 2,
    NoConversion = 4,
    Specialist = 8,
    NoSpending = 16,
    Faithless = 32,
    Vicious = 64,
    Purist = 128,
    Cheeky = 256,
    Unstoppable = 512,
    MaxLevel = 1024
}
