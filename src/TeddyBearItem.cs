using System.Collections.Generic;

/// <summary>
/// A teddy bear: every level-up while carried brings one perk and one flaw, drawn when it is
/// picked up (TeddyBearHandler applies them in order). Perks: 0 gold, 1 bonus damage, 2 both
/// resistances, 3 maximum mana, 4 maximum health. Flaws: 0 poison, 1 mana burn, 2 teleport, 3 reveal.
/// </summary>
public class TeddyBearItem : InventoryItem
{
    private TeddyBearHandler handler;

    public TeddyBearItem()
        : base(10, 20, TextManager.getTextManager().GetText("InvItemName_TeddyBear"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TeddyBear");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TeddyBear");
        SetAllSpriteNumbers(25660);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        handler = new TeddyBearHandler(this);
        EventManager.AddHandler(handler);
        // Ten level-ups' worth; the handler repeats the last pair after that.
        List<int> perk = new List<int>();
        List<int> flaw = new List<int>();
        for (int i = 0; i < 10; i++)
        {
            perk.Add(Recipe.Range(0, 5, RandomType.ItemEffects));
            flaw.Add(Recipe.Range(0, 4, RandomType.ItemEffects));
        }
        EventManager.AddEvent(new TeddyBearTriggerEvent(perk, flaw));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.AddEvent(new TeddyBearRemoveEvent());
        base.RemovedFromInventory(_player);
    }

    /// <summary>
    /// Shows the perk and flaw of the last level-up.
    /// </summary>
    public void SetDescription(int _perk, int _flaw)
    {
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TeddyBear_Last"),
                                    TextManager.getTextManager().GetText("InvItemTeddyBear_Perk" + _perk),
                                    TextManager.getTextManager().GetText("InvItemTeddyBear_Flaw" + _flaw));
    }
}
