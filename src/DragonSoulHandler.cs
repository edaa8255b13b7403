/// <summary>
/// Gives each mana spend a chance, set by item.randomPercentage, to post a PlayerManaEvent for the
/// same amount that was spent.
/// </summary>
public class DragonSoulHandler : GameEventHandler {
    private DragonSoulItem item;
    public DragonSoulHandler(DragonSoulItem _item) : base(5)
    {
        typeList.Add(typeof(SpendManaSuccessEvent));
        item = _item;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event) {
        // The draw comes from the ItemEffects random stream; with a percentage of 25, any draw
        // from 0 to 24 passes.
        int randomNumber = Recipe.Range(0, 100, RandomType.ItemEffects);
        if (randomNumber < item.randomPercentage) {
            EventManager.AddEvent(new PlayerManaEvent(GameManager.player, _event.manaCost));
            EventManager.AddEvent(new AudioPotionQuaffEvent(0.5f));

        }
    }

}
