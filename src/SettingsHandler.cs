/// <summary>
/// The settings panel's choices: each goes into the carrier, which the profile's save and the
/// player prefs keep; the texture filter is applied at once.
/// </summary>
public class SettingsHandler : GameEventHandler
{
    /// <summary>
    /// Each event type added here has a ProcessGameEvent overload below that takes it.
    /// </summary>
    public SettingsHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(FilterModeSetEvent));
        typeList.Add(typeof(SelectorOpacitySetEvent));
        typeList.Add(typeof(ToggleInvertButtonEvent));
        typeList.Add(typeof(ToggleDeselectOnMoveEvent));
        typeList.Add(typeof(SetRadialMenuEnabledEvent));
        typeList.Add(typeof(VolumeSetEvent));
        typeList.Add(typeof(EffectsVolumeSetEvent));
    }

    public virtual void ProcessGameEvent(FilterModeSetEvent _event)
    {
        // The filter is kept on the carrier and also handed to RenderManager at once, the only
        // setting here that changes something beyond the stored value.
        InfoCarrier.GetInfoCarrier().FilterMode = _event.filter;
        RenderManager.SetRenderScaling(_event.filter);
    }

    public virtual void ProcessGameEvent(SelectorOpacitySetEvent _event)
    {
        // Opacity is only stored on the carrier; no SavePlayerPrefs call follows here, unlike the
        // two volume handlers.
        InfoCarrier.GetInfoCarrier().SelectorOpacity = _event.opacity;
    }

    public virtual void ProcessGameEvent(ToggleInvertButtonEvent _event)
    {
        // Stored only, like the deselect and radial menu modes below.
        InfoCarrier.GetInfoCarrier().EnemySelectButton = _event.mode;
    }

    public virtual void ProcessGameEvent(ToggleDeselectOnMoveEvent _event)
    {
        InfoCarrier.GetInfoCarrier().DeselectOnMoveMode = _event.mode;
    }

    public virtual void ProcessGameEvent(SetRadialMenuEnabledEvent _event)
    {
        InfoCarrier.GetInfoCarrier().RadialMenuMode = _event.mode;
    }

    public virtual void ProcessGameEvent(VolumeSetEvent _event)
    {
        InfoCarrier.GetInfoCarrier().VolumeMaster = _event.volume;
        // Saved straight after the store, so the new master volume is written to player prefs as
        // soon as it is set.
        InfoCarrier.SavePlayerPrefs();
    }

    public virtual void ProcessGameEvent(EffectsVolumeSetEvent _event)
    {
        InfoCarrier.GetInfoCarrier().EffectsVolumeMaster = _event.volume;
        InfoCarrier.SavePlayerPrefs();
    }
}
