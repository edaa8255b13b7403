/// <summary>
/// Stands in for the registered GodHandler, taking over its current god and giving the player a
/// GodProtectionEffect. The first GodAngerEvent shows a forgiveness message, removes this handler
/// and the effect, and restores the old handler. Every other event is handled by the inherited
/// GodHandler code.
/// </summary>
public class GodProtectionHandler : GodHandler
{
    protected GameEventHandler oldGodHandler;

    public GodProtectionHandler() : base()
    {
    }

    public override void PreAdditionHook()
    {
        if (oldGodHandler == null)
        {
            // If a handler of this type is already registered, this one removes itself.
            GameEventHandler temp = EventManager.GetHandlerByType(typeof(GodProtectionHandler));
            if (temp != null)
            {
                EventManager.RemoveHandler(this);
                return;
            }

            oldGodHandler = EventManager.GetHandlerByType(typeof(GodHandler));

            if (oldGodHandler != null)
            {
                currentGod = ((GodHandler)oldGodHandler).currentGod;
                EventManager.RemoveHandler(oldGodHandler);
            }
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(GodProtectionEffect));
        }

        base.PreAdditionHook();
    }

    public override void ProcessGameEvent(GodAngerEvent _event)
    {
        EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("God_Forgiveness")));

        if (oldGodHandler != null)
        {
            EventManager.RemoveHandler(this);
            GameManager.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
            EventManager.AddHandler(oldGodHandler);
        }
    }
}
