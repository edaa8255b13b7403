/// <summary>
/// The tinker's trial: a good bargain pays, so every purchase gives a tenth of its price back.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyTinkerHandler : GameEventHandler
{
    protected bool introShown;

    public EasyTinkerHandler() : base(10)
    {
        introShown = false;
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(ShopPickupEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown || GameManager.gridManager.CurrentGrid == null)
            return;
        introShown = true;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyTinker_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        if (!_event.shop.spent || _event.shop.item == null)
            return;
        int refund = _event.shop.item.Value / 10;
        if (refund > 0)
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, refund));
    }
}
