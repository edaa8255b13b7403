/// <summary>
/// The vampire crypt at its most vicious: the same crypt (VampireCryptDungeon), with monsters half
/// as tough again.
/// </summary>
public class ViciousVampireCryptDungeon : VampireCryptDungeon
{
    public ViciousVampireCryptDungeon()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.5f;
        enemyDamageToughness = 1.5f;
        difficultyRating = Difficulty.Vicious;
    }
}
