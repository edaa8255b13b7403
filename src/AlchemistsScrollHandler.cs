/// <summary>
/// Charges the scroll item on a level-up and spends that charge on the next potion the player
/// drinks, trading 3 gold for 8 maximum health. The item's charged flag holds the state, and each
/// change also swaps the item's explanation text.
/// </summary>
public class AlchemistsScrollHandler : GameEventHandler {
	private AlchemistsScrollItem item;

	public AlchemistsScrollHandler(AlchemistsScrollItem _item) : base((int)HandlerType.ItemHandler) {
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(QuaffAnyPotionEvent));
		item = _item;
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event) {
		if (!item.charged) {
			item.charged = true;
			item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Charged"));

			EventManager.AddEvent(new AudioItemChargeEvent(0.002f));
		}
	}

	public virtual void ProcessGameEvent(QuaffAnyPotionEvent _event) {
		if (item.charged) {
			// With fewer than 3 gold the drink is ignored and the charge stays for a later potion.
			if (GameManager.player.Gold >= 3) {
				GameManager.player.Gold -= 3;
				EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
				GameManager.player.HealthMax += 8;
				item.charged = false;
				item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Uncharged"));
			}
		}
	}
}
