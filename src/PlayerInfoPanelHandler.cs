/// <summary>
/// The player panel's handler. The player's UI events bring the panel up to date; the simulated
/// events of a previewed action (a fight, a potion, a kill's experience) give the health, mana and
/// experience it would leave the player with, which the panel marks on its bars. A new prediction
/// (EnemyPredictionEvent, the selected enemy panel's action) starts from ClearPreview.
/// </summary>
public class PlayerInfoPanelHandler : GameEventHandler
{
    protected PlayerInfoPanel panel;
    protected int previewHealth;
    protected int previewMana;
    protected int previewExperience;
    protected bool hasPreview;

    public PlayerInfoPanelHandler(PlayerInfoPanel _panel) : base(1000)
    {
        panel = _panel;
        typeList.Add(typeof(UIUpdatePlayerHealthEvent));
        typeList.Add(typeof(UIUpdatePlayerManaEvent));
        typeList.Add(typeof(UIPlayerDamageEvent));
        typeList.Add(typeof(UIPlayerXPEvent));
        typeList.Add(typeof(UIUpdatePlayerConversionEvent));
        typeList.Add(typeof(UINoPredictionEvent));
        typeList.Add(typeof(EnemyPredictionEvent));
        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(PlayerHealthEvent));
        simulatedTypeList.Add(typeof(PlayerManaEvent));
        simulatedTypeList.Add(typeof(ExperienceEvent));
        ClearPreview();
    }

    // The UI events are queued before the player's value is written, so the panel reads the
    // player when they arrive rather than the values they carry.
    public virtual void ProcessGameEvent(UIUpdatePlayerHealthEvent _event)
    {
        Refresh();
    }

    public virtual void ProcessGameEvent(UIUpdatePlayerManaEvent _event)
    {
        Refresh();
    }

    public virtual void ProcessGameEvent(UIPlayerDamageEvent _event)
    {
        Refresh();
    }

    public virtual void ProcessGameEvent(UIPlayerXPEvent _event)
    {
        Refresh();
    }

    public virtual void ProcessGameEvent(UIUpdatePlayerConversionEvent _event)
    {
        Refresh();
    }

    public virtual void ProcessGameEvent(UINoPredictionEvent _event)
    {
        ClearPreview();
    }

    public virtual void ProcessGameEvent(EnemyPredictionEvent _event)
    {
        ClearPreview();
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        StartPreview();
        previewHealth = System.Math.Max(0, previewHealth - _event.damage);
        panel.ShowPreview(previewHealth, previewMana, previewExperience);
    }

    public virtual void ProcessSimulatedGameEvent(PlayerHealthEvent _event)
    {
        StartPreview();
        previewHealth = System.Math.Min(_event.player.HealthMax, previewHealth + _event.amount);
        panel.ShowPreview(previewHealth, previewMana, previewExperience);
    }

    public virtual void ProcessSimulatedGameEvent(PlayerManaEvent _event)
    {
        StartPreview();
        previewMana = System.Math.Min(_event.player.ManaMax, previewMana + _event.amount);
        panel.ShowPreview(previewHealth, previewMana, previewExperience);
    }

    public virtual void ProcessSimulatedGameEvent(ExperienceEvent _event)
    {
        StartPreview();
        previewExperience += _event.experience;
        panel.ShowPreview(previewHealth, previewMana, previewExperience);
    }

    public void ClearPreview()
    {
        hasPreview = false;
        panel.ClearPreview();
    }

    // A real change leaves any preview behind it.
    protected void Refresh()
    {
        ClearPreview();
        panel.RefreshPanel();
    }

    protected void StartPreview()
    {
        if (!hasPreview)
        {
            hasPreview = true;
            previewHealth = GameManager.player.Health;
            previewMana = GameManager.player.Mana;
            previewExperience = GameManager.player.Experience;
        }
    }
}
