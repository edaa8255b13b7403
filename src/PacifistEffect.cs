using System.Collections.Generic;

/// <summary>
/// A peaceful monster: clicking it talks instead of attacking. The events given here are fired
/// by FireEvents each time the player interacts with it (the click handlers check for the effect).
/// </summary>
public class PacifistEffect : AppliedEffect
{
    protected List<GameEvent> interactEvents;

    public PacifistEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        interactEvents = new List<GameEvent>();
        Description = TextManager.getTextManager().GetText("EffectDescription_PacifistEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PacifistEffect");
        spriteNum = 47286;
        borderStyle = 1;
    }

    public PacifistEffect(EffectManager _effectManager, GameEvent _interactEvent) :
        this(_effectManager)
    {
        if (_interactEvent != null)
        {
            interactEvents.Add(_interactEvent);
        }
    }

    public void FireEvents()
    {
        foreach (GameEvent interactEvent in interactEvents)
        {
            EventManager.AddEvent(interactEvent);
        }
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        interactEvents.AddRange(((PacifistEffect)_effect).interactEvents);
    }
}
