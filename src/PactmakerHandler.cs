/// <summary>
/// The Pactmaker asks no piety and likes nothing: a pact is a free, lasting trade, and only one
/// can be made. Consensus gives piety now at the cost of some of the most piety can reach.
/// </summary>
public class PactmakerHandler : BaseGodHandler
{
    public PactmakerHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(BoonScholarPactEvent));
        typeList.Add(typeof(BoonWarriorPactEvent));
        typeList.Add(typeof(BoonAlchemistPactEvent));
        typeList.Add(typeof(BoonBodyPactEvent));
        typeList.Add(typeof(BoonSpiritPactEvent));
        typeList.Add(typeof(BoonConsensusEvent));
    }

    /// <summary>
    /// Seals a pact: refused when one is already made.
    /// </summary>
    protected bool MakePact(GodBoonEvent _event, System.Type _pactEffect)
    {
        PlayerObject player = GameManager.player;
        if (player.HasTakenPact)
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return false;
        }
        if (!TakeBoon(_event))
            return false;
        player.Effects.AddEffect(_pactEffect);
        EventManager.AddEvent(new PactAcceptEvent(god));
        return true;
    }

    /// <summary>
    /// Learning for strength: three more mana, two less base damage.
    /// </summary>
    public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
    {
        if (!MakePact(_event, typeof(ScholarPactEffect)))
            return;
        PlayerObject player = GameManager.player;
        player.ManaMax += 3;
        player.BaseDamage -= 2;
    }

    /// <summary>
    /// Strength for magic: thirty percent more damage, two less mana.
    /// </summary>
    public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
    {
        if (!MakePact(_event, typeof(WarriorPactEffect)))
            return;
        PlayerObject player = GameManager.player;
        player.BonusDamagePercentage += 30;
        player.ManaMax -= 2;
    }

    /// <summary>
    /// Potions twenty-five percent stronger, five less maximum health.
    /// </summary>
    public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
    {
        if (!MakePact(_event, typeof(AlchemistPactEffect)))
            return;
        PlayerObject player = GameManager.player;
        player.HealthPotionPower += 25;
        player.ManaPotionPower += 25;
        player.HealthMax -= 5;
    }

    /// <summary>
    /// Fifteen more maximum health, three less mana.
    /// </summary>
    public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
    {
        if (!MakePact(_event, typeof(BodyPactEffect)))
            return;
        PlayerObject player = GameManager.player;
        player.HealthMax += 15;
        player.ManaMax -= 3;
    }

    /// <summary>
    /// A point more mana regen, ten less maximum health.
    /// </summary>
    public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
    {
        if (!MakePact(_event, typeof(SpiritPactEffect)))
            return;
        PlayerObject player = GameManager.player;
        player.ManaRegen += 1;
        player.HealthMax -= 10;
    }

    public virtual void ProcessGameEvent(BoonConsensusEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.PietyMax -= 25;
        EventManager.AddEvent(new PlayerPietyEvent(player, 50));
    }
}
