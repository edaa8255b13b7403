using UnityEngine;

/// <summary>
/// Runs after the race and class handlers (which may cancel a death): death protection spends a
/// stack and leaves the player on 1 health; otherwise the death panel comes up, and its button
/// leaves the dungeon.
/// </summary>
public class PlayerDeathHandler : GameEventHandler
{
    protected bool deathPanelShown;

    public PlayerDeathHandler() : base(50)
    {
        typeList.Add(typeof(PlayerDeathEvent));
        deathPanelShown = false;
    }

    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        PlayerObject player = _event.player;
        if (!_event.playerActuallyDied)
            return;

        if (player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            _event.playerActuallyDied = false;
            player.Effects.RemoveEffect(typeof(DeathProtectionEffect));
            player.Health = 0;
            player.AddHealth(1, false);
            EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(player.GridPosX, player.GridPosY), 0.1f));
            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
            return;
        }

        if (deathPanelShown)
            return;
        deathPanelShown = true;

        DeathPanel deathPanel = DeathPanel.CreateNew();
        deathPanel.transform.localPosition = new Vector3(10f - deathPanel.Width / 2f, 10f - deathPanel.Height / 2f, -8f);
        deathPanel.Visible = true;
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(deathPanel, 0.3f));
    }
}
