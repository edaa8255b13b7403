    /// <summary>
    /// Heals the player whenever an attack, health or mana pickup is collected, by twice the
    /// player's level: a level 5 player gains 10 health per pickup. All three pickup types queue
    /// the same PlayerHealthEvent amount.
    /// </summary>
    public class ChargeHealthPickupHandler : GameEventHandler
    {
        public ChargeHealthPickupHandler()
            : base(4)
        {
            typeList.Add(typeof(AttackPickupEvent));
            typeList.Add(typeof(HealthPickupEvent));
            typeList.Add(typeof(ManaPickupEvent));
        }

        public virtual void ProcessGameEvent(AttackPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));
        }

        public virtual void ProcessGameEvent(HealthPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));
        }

        public virtual void ProcessGameEvent(ManaPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, GameManager.player.Level * 2));
        }
    }
