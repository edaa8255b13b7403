/// <summary>
/// The goat tower at its most vicious: the same tower and goats (TowerDungeon01), with monsters
/// half as tough again.
/// </summary>
public class ViciousTowerDungeon01 : TowerDungeon01
{
    public ViciousTowerDungeon01()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.5f;
        enemyDamageToughness = 1.5f;
        difficultyRating = Difficulty.Vicious;
    }
}
