/// <summary>
/// Base of the boon events a boon button fires: what the boon cost, the god that grants it and
/// the boon's name. The god's handler applies the boon and calls GodBase.SetBoonUsed.
/// </summary>
public class GodBoonEvent : GameEvent {
    
    /// <summary>
    /// The piety price passed when the event was built, taken from the boon's current cost.
    /// </summary>
    public int cost;
    /// <summary>
    /// The god that grants the boon; its handler calls SetBoonUsed on it.
    /// </summary>
    public GodBase god;
    /// <summary>
    /// The boon's name, which BoonButton.Refresh also uses to find the boon in the god's Boons
    /// list.
    /// </summary>
    public string name;
    
    /// <summary>
    /// The (int, GodBase, string) shape is how BoonInfo builds its boonEventType, so every subclass
    /// below keeps it.
    /// </summary>
    public GodBoonEvent(int _cost, GodBase _god, string _name) {
        cost = _cost;
        god = _god;
        name = _name;
    }
    
    /// <summary>
    /// Used for logging; a null god prints as nothing, because string concatenation treats null as
    /// empty.
    /// </summary>
    public override string ToString (){
        return base.ToString() + " boon " + name + " of " + god;
    }
}
/// <summary>
/// Adds no fields: the god's handler tells this boon apart by its type alone, as it does every
/// subclass here.
/// </summary>
public class BoonAbsolutionEvent : GodBoonEvent {
    
    public BoonAbsolutionEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// One of the pact boons, alongside the body, scholar, spirit and warrior pacts.
/// </summary>
public class BoonAlchemistPactEvent : GodBoonEvent {
    
    public BoonAlchemistPactEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Displayed through BloodCurseBoonEffect; the work happens in the god's handler.
/// </summary>
public class BoonBloodCurseEvent : GodBoonEvent {
    
    public BoonBloodCurseEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Like every event in this file, it passes cost, god and name straight to the base unchanged.
/// </summary>
public class BoonBloodHungerEvent : GodBoonEvent {
    
    public BoonBloodHungerEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonBloodShieldEvent : GodBoonEvent {
    
    public BoonBloodShieldEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonBloodSwellEvent : GodBoonEvent {
    
    public BoonBloodSwellEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonBloodTitheEvent : GodBoonEvent {
    
    public BoonBloodTitheEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// The body pact: BodyPactEffect marks it, and PlayerObject.HasTakenPact checks that effect.
/// </summary>
public class BoonBodyPactEvent : GodBoonEvent {
    
    public BoonBodyPactEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonChaosEvent : GodBoonEvent {
    
    public BoonChaosEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Only its type differs from the other events; it holds no boon data of its own.
/// </summary>
public class BoonCleansingEvent : GodBoonEvent {
    
    public BoonCleansingEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonClearanceEvent : GodBoonEvent {
    
    public BoonClearanceEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonConsensusEvent : GodBoonEvent {
    
    public BoonConsensusEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonDodgingEvent : GodBoonEvent {
    
    public BoonDodgingEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonEnlightenEvent : GodBoonEvent {
    
    public BoonEnlightenEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Forwards all three arguments unchanged; the applied boon is decided by its type.
/// </summary>
public class BoonEntangleEvent : GodBoonEvent {
    
    public BoonEntangleEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonFlamesEvent : GodBoonEvent {
    
    public BoonFlamesEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonFuryEvent : GodBoonEvent {
    
    public BoonFuryEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonGreenbloodEvent : GodBoonEvent {
    
    public BoonGreenbloodEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonHealthBoostEvent : GodBoonEvent {
    
    public BoonHealthBoostEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonHumilityEvent : GodBoonEvent {
    
    public BoonHumilityEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonLastChanceEvent : GodBoonEvent {
    
    public BoonLastChanceEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Adds nothing to the base; the name field stays the boon's display name.
/// </summary>
public class BoonLearningEvent : GodBoonEvent {
    
    public BoonLearningEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonMagicEvent : GodBoonEvent {
    
    public BoonMagicEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonManaBoostEvent : GodBoonEvent {
    
    public BoonManaBoostEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonManaLeakEvent : GodBoonEvent {
    
    public BoonManaLeakEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Like the rest, it needs the three-argument constructor so BoonInfo can build it.
/// </summary>
public class BoonPetitionEvent : GodBoonEvent {
    
    public BoonPetitionEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonPlantationEvent : GodBoonEvent {
    
    public BoonPlantationEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonPoisonEvent : GodBoonEvent {
    
    public BoonPoisonEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonProtectionEvent : GodBoonEvent {
    
    public BoonProtectionEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonReflexEvent : GodBoonEvent {
    
    public BoonReflexEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonRefreshmentEvent : GodBoonEvent {
    
    public BoonRefreshmentEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// One of the pacts; the handler may check for an earlier pact when it applies one.
/// </summary>
public class BoonScholarPactEvent : GodBoonEvent {
    
    public BoonScholarPactEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonSpiritPactEvent : GodBoonEvent {
    
    public BoonSpiritPactEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// First of the stone boons, alongside stone form, heart, skin and soup.
/// </summary>
public class BoonStoneFistEvent : GodBoonEvent {
    
    public BoonStoneFistEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonStoneFormEvent : GodBoonEvent {
    
    public BoonStoneFormEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonStoneHeartEvent : GodBoonEvent {
    
    public BoonStoneHeartEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonStoneSkinEvent : GodBoonEvent {
    
    public BoonStoneSkinEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonStoneSoupEvent : GodBoonEvent {
    
    public BoonStoneSoupEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// First of the four Taurog boons: armour, blade, helmet and shield.
/// </summary>
public class BoonTaurogArmourEvent : GodBoonEvent {
    
    public BoonTaurogArmourEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonTaurogBladeEvent : GodBoonEvent {
    
    public BoonTaurogBladeEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonTaurogHelmetEvent : GodBoonEvent {
    
    public BoonTaurogHelmetEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonTaurogShieldEvent : GodBoonEvent {
    
    public BoonTaurogShieldEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Carries only the base cost, god and name.
/// </summary>
public class BoonTributeEvent : GodBoonEvent {
    
    public BoonTributeEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
public class BoonVineFormEvent : GodBoonEvent {
    
    public BoonVineFormEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// The warrior pact, last of the pact events here.
/// </summary>
public class BoonWarriorPactEvent : GodBoonEvent {
    
    public BoonWarriorPactEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
/// <summary>
/// Last boon event; like the others, it carries only the GodBoonEvent fields.
/// </summary>
public class BoonWeakeningEvent : GodBoonEvent {
    
    public BoonWeakeningEvent(int _cost, GodBase _god, string _name) : base(_cost, _god, _name) {
    }
}
