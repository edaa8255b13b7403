/// <summary>
/// The player's side of the combat preview: the health and mana the previewed action would leave
/// the player with, from the simulated events, for the player panel to show. ClearPreview drops
/// it.
/// </summary>
public class PlayerInfoPanelHandler : GameEventHandler
{
    protected int previewHealth;
    protected int previewMana;
    protected bool hasPreview;

    public int PreviewHealth
    {
        get { return previewHealth; }
    }

    public int PreviewMana
    {
        get { return previewMana; }
    }

    public bool HasPreview
    {
        get { return hasPreview; }
    }

    public PlayerInfoPanelHandler() : base(1000)
    {
        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(PlayerHealthEvent));
        simulatedTypeList.Add(typeof(PlayerManaEvent));
        typeList.Add(typeof(UINoPredictionEvent));
        ClearPreview();
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        StartPreview();
        previewHealth = System.Math.Max(0, previewHealth - _event.damage);
    }

    public virtual void ProcessSimulatedGameEvent(PlayerHealthEvent _event)
    {
        StartPreview();
        previewHealth = System.Math.Min(_event.player.HealthMax, previewHealth + _event.amount);
    }

    public virtual void ProcessSimulatedGameEvent(PlayerManaEvent _event)
    {
        StartPreview();
        previewMana = System.Math.Min(_event.player.ManaMax, previewMana + _event.amount);
    }

    public virtual void ProcessGameEvent(UINoPredictionEvent _event)
    {
        ClearPreview();
    }

    public void ClearPreview()
    {
        hasPreview = false;
        PlayerObject player = GameManager.player;
        if (player != null)
        {
            previewHealth = player.Health;
            previewMana = player.Mana;
        }
    }

    protected void StartPreview()
    {
        if (!hasPreview && GameManager.player != null)
        {
            hasPreview = true;
            previewHealth = GameManager.player.Health;
            previewMana = GameManager.player.Mana;
        }
    }
}
