/// <summary>
/// Keeps a bonus of up to maxBonus points on the player's BaseDamage. Quaffing any potion tops the
/// bonus back up to 5, adding only the difference to BaseDamage, raises the item's ConversionValue
/// by 3 and swaps its sprite. Each melee hit removes one point until none remain, and then the
/// other sprite is set. The explanation text shows bonus plus 2. RemoveTriSwordEvent subtracts
/// whatever bonus is left before unregistering the handler.
/// </summary>
public class TriSwordHandler : GameEventHandler
{
	private int bonus;

	private int maxBonus = 5;

	private TriSwordItem item;

	public int TriSwordDamageBonus
	{
		get
		{
			return bonus;
		}
	}

	public TriSwordHandler(TriSwordItem _item) : base(5)
	{
		typeList.Add(typeof(RemoveTriSwordEvent));
		typeList.Add(typeof(QuaffAnyPotionEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		bonus = 0;
		item = _item;
	}

	public void ProcessGameEvent(QuaffAnyPotionEvent _event)
	{
		int back = maxBonus - bonus;
		GameManager.player.BaseDamage += back;
		bonus = maxBonus;
		item.ConversionValue += 3;
		item.SetAllSpriteNumbers(25614);
		item.SetExplanation(string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), bonus + 2));
		EventManager.AddEvent(new AudioItemChargeEvent(0.01f));
	}

	public void ProcessGameEvent(RemoveTriSwordEvent _event)
	{
		GameManager.player.BaseDamage -= bonus;
		EventManager.RemoveHandler(this);
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (bonus > 0)
		{
			GameManager.player.BaseDamage--;
			bonus--;
			item.SetExplanation(string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), bonus + 2));
		}
		if (bonus <= 0)
		{
			item.SetAllSpriteNumbers(25613);
		}
	}
}
