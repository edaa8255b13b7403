    /// <summary>
    /// Each collected attack, health or mana pickup registers a fresh ManaStrengthHandler built
    /// with 2 and false, so every pickup adds one more handler to the EventManager.
    /// </summary>
    public class ChargeAttackPickupHandler : GameEventHandler
    {
        public ChargeAttackPickupHandler()
            : base(4)
        {
            typeList.Add(typeof(AttackPickupEvent));
            typeList.Add(typeof(HealthPickupEvent));
            typeList.Add(typeof(ManaPickupEvent));
        }

        public virtual void ProcessGameEvent(AttackPickupEvent _event)
        {
            EventManager.AddHandler(new ManaStrengthHandler(2, false));
        }

        public virtual void ProcessGameEvent(HealthPickupEvent _event)
        {
            EventManager.AddHandler(new ManaStrengthHandler(2, false));
        }

        public virtual void ProcessGameEvent(ManaPickupEvent _event)
        {
            EventManager.AddHandler(new ManaStrengthHandler(2, false));
        }
    }
