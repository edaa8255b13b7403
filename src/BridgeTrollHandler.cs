/*
 * Runs the bridge troll's toll encounter. When a BridgeTroll spawns, it is remembered and given a
 * PacifistEffect that carries a BridgeTrollEvent. That event opens a speech bubble with Fight and
 * Pay buttons. Paying spends the toll once and quietly removes the troll. Fighting strips every
 * pacifist effect so it can be fought.
 */
using System.Collections.Generic;

/// <summary>
/// The bridge troll keeps its bridge peacefully until spoken to: the player pays its toll, and it
/// leaves, or refuses, and it fights.
/// </summary>
public class BridgeTrollHandler : GameEventHandler
{
    /// <summary>
    /// One value is used for the Pay label, the button's enabling and the check when paying.
    /// </summary>
    public const int Toll = 20;

    /// <summary>
    /// The last BridgeTroll spawned; one handler follows one troll.
    /// </summary>
    protected EnemyBase troll;
    protected bool paid;

    public BridgeTrollHandler() : base(10)
    {
        paid = false;
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(BridgeTrollEvent));
        typeList.Add(typeof(BridgeTrollPaidEvent));
        typeList.Add(typeof(BridgeTrollFightEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Ignores other enemy types and spawns where no enemy stands at that cell.
        if (_event.enemyType != typeof(BridgeTroll) || !_event.parentLevel.IsEnemy(_event.gridX, _event.gridY))
            return;
        troll = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        // The BridgeTrollEvent given to the effect is what leads to the toll dialogue below.
        troll.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(troll.Effects, new BridgeTrollEvent()));
    }

    public virtual void ProcessGameEvent(BridgeTrollEvent _event)
    {
        // No dialogue once the troll is gone or the toll is paid.
        if (troll == null || !troll.IsAlive || paid)
            return;
        TextManager text = TextManager.getTextManager();
        List<ButtonBase> buttons = new List<ButtonBase>();
        PaperTextButton fight = PaperTextButton.CreateNew(4f, 1f, text.GetText("SubDungeonSign_BridgeTroll_Fight"), 1);
        fight.AddEvent(InputEventType.MouseRelease, typeof(BridgeTrollFightEvent));
        buttons.Add(fight);
        PaperTextButton pay = PaperTextButton.CreateNew(4f, 1f, string.Format(text.GetText("SubDungeonSign_BridgeTroll_Pay"), Toll), 2);
        pay.AddEvent(InputEventType.MouseRelease, typeof(BridgeTrollPaidEvent));
        // Greyed out below the toll: 19 gold disables it, 20 enables it.
        pay.ButtonEnabled = GameManager.player.Gold >= Toll;
        buttons.Add(pay);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text.GetText("SubDungeonSign_BridgeTroll_Speech"), buttons, null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(troll.ParentLevel, troll.GridPosX, troll.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
    }

    public virtual void ProcessGameEvent(BridgeTrollPaidEvent _event)
    {
        // Gold is checked again because it may have dropped between opening the panel and clicking
        // Pay.
        if (troll == null || !troll.IsAlive || paid || GameManager.player.Gold < Toll)
            return;
        // Set before queuing the events, so a second click is turned away by the guard above.
        paid = true;
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, Toll));
        EventManager.AddEvent(new AnimBlinkEvent(new GridPos(troll.GridPosX, troll.GridPosY), 0.001f));
        // Removed quietly rather than killed, so the troll simply leaves.
        EventManager.AddEvent(new EnemyQuietRemoveEvent(troll));
    }

    public virtual void ProcessGameEvent(BridgeTrollFightEvent _event)
    {
        if (troll == null || !troll.IsAlive)
            return;
        // Loops until no PacifistEffect is left, in case more than one instance was added.
        while (troll.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            troll.Effects.RemoveEffect(typeof(PacifistEffect));
        }
        // Refreshes open panels so they show the troll's changed state.
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
