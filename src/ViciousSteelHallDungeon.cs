/// <summary>
/// The steel hall at its most vicious: the same hall (SteelHallDungeon), with monsters half as
/// tough again.
/// </summary>
public class ViciousSteelHallDungeon : SteelHallDungeon
{
    public ViciousSteelHallDungeon()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.5f;
        enemyDamageToughness = 1.5f;
        difficultyRating = Difficulty.Vicious;
    }
}
