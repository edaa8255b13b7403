/*
 * Runs the monster shop's single sale. MonsterShopSubDungeonEvent opens a speech bubble at the
 * shop item's grid cell. The bubble has a Leave button and, until the sale is made, a Buy button
 * that raises MonsterShopBuyEvent and is disabled while the player has less than Price gold. The
 * buy handler checks sold and gold again itself, so a buy event raised another way still needs
 * Price gold and succeeds once.
 */
using System.Collections.Generic;

/// <summary>
/// The monster shop: its keeper sells a bandit's head, a trophy worth gold in the kingdom, for
/// Price gold, once.
/// </summary>
public class MonsterShopSubDungeonHandler : GameEventHandler
{
    public const int Price = 25;

    /// <summary>
    /// Kept for each handler instance. Once it is true, the offer shows the sold-out text and no
    /// Buy button.
    /// </summary>
    protected bool sold;

    public MonsterShopSubDungeonHandler() : base(10)
    {
        sold = false;
        typeList.Add(typeof(MonsterShopSubDungeonEvent));
        typeList.Add(typeof(MonsterShopBuyEvent));
    }

    public virtual void ProcessGameEvent(MonsterShopSubDungeonEvent _event)
    {
        TextManager text = TextManager.getTextManager();
        string message = sold ? text.GetText("DungeonSign_MonsterShop_SoldOut") : string.Format(text.GetText("DungeonSign_MonsterShop_Offer"), Price);
        List<ButtonBase> buttons = new List<ButtonBase>();
        buttons.Add(PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_MonsterShop_Leave"), 1));
        if (!sold)
        {
            PaperTextButton buy = PaperTextButton.CreateNew(4f, 1f, text.GetText("DungeonSign_MonsterShop_Buy"), 2);
            buy.AddEvent(InputEventType.MouseRelease, typeof(MonsterShopBuyEvent));
            buy.ButtonEnabled = GameManager.player.Gold >= Price;
            buttons.Add(buy);
        }
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(message, buttons, null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.item.gridX, _event.item.gridY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.3f));
    }

    public virtual void ProcessGameEvent(MonsterShopBuyEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (sold || player.Gold < Price)
            return;
        InventoryItem head = new BanditHead();
        // If the inventory cannot take the head, a MonsterHead slot is added before the add event
        // is queued.
        if (!player.Inventory.CanAddItem(head))
        {
            player.Inventory.AddSlot(new InventorySlot(player.Inventory, InventoryItemType.MonsterHead));
        }
        // Set before the events are queued, so a second buy event handled before they run is
        // refused by the check above.
        sold = true;
        EventManager.AddEvent(new SpendGoldEvent(player, Price));
        EventManager.AddEvent(new InventoryAddItemEvent(player, head));
    }
}
