    /// <summary>
    /// Grants a flat 2 mana through a queued PlayerManaEvent whenever an attack, health or mana
    /// pickup is collected, whatever the player's level and whichever of the three pickup types
    /// triggered it.
    /// </summary>
    public class ChargeManaPickupHandler : GameEventHandler
    {
        public ChargeManaPickupHandler()
            : base(4)
        {
            typeList.Add(typeof(AttackPickupEvent));
            typeList.Add(typeof(HealthPickupEvent));
            typeList.Add(typeof(ManaPickupEvent));
        }

        public virtual void ProcessGameEvent(AttackPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));
        }

        public virtual void ProcessGameEvent(HealthPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));
        }

        public virtual void ProcessGameEvent(ManaPickupEvent _event)
        {
            EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 2));
        }
    }
