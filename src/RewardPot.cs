/// <summary>
/// Gold the kingdom has earned but not yet paid out; GrantRewardsEvent moves it into the treasury.
/// </summary>
public class RewardPot
{
    public int goldEarned;

    public RewardPot()
    {
        goldEarned = 0;
    }
}
