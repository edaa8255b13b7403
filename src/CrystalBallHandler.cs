/// <summary>
/// Charges a crystal ball from mana spending and lets the player cash it in: costly spells add
/// charges, and a CrystalBallUseEvent turns those charges into mana in exchange for gold.
/// </summary>
public class CrystalBallHandler : GameEventHandler {
    private CrystalBallItem item;
    public CrystalBallHandler(CrystalBallItem _item) : base(5) {
        typeList.Add ( typeof (SpendManaSuccessEvent));
        typeList.Add ( typeof (CrystalBallUseEvent)) ;
        simulatedTypeList.Add( typeof (InventoryTryUseItemEvent));
        item = _item;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event) {
        // Only spends above 2 mana count. ConversionValue is 10 per charge, kept within 1..50; for
        // example, 3 charges give 30, and 7 charges give 70, which is cut to 50.
        if (_event.manaCost > 2) {
            item.manaCharges++;
            item.SetExplanation();
            item.ConversionValue =  10 * item.manaCharges;
            if (item.ConversionValue > 50) {
                item.ConversionValue = 50;
            }
            if (item.ConversionValue < 1) {
                item.ConversionValue = 1;
            }
        }
    }
    public virtual void ProcessGameEvent(CrystalBallUseEvent _event) {
        // Needs enough gold and at least one charge. On success, the charges become mana,
        // ConversionValue drops back to 1, the gold is spent and each later use costs 2 more.
        if (_event.player.Gold >= _event.crystalBall.goldCost && _event.crystalBall.manaCharges > 0) {
            _event.player.AddMana(_event.crystalBall.manaCharges);
            _event.crystalBall.manaCharges = 0;
            _event.crystalBall.ConversionValue = 1;
            EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
            EventManager.AddEvent(new SpendGoldEvent(_event.player, _event.crystalBall.goldCost));
            _event.crystalBall.goldCost += 2;
            _event.crystalBall.SetExplanation();
            EventManager.AddEvent(new AudioBuffEvent());                                   
        }
        else {
            EventManager.AddEvent(new AudioItemUnableToUseEvent());
        }
    }



    /// <summary>
    /// A simulated query that answers only for this handler's own item and leaves canUse untouched
    /// for any other item.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event) {
        if (_event.item == item) {
            _event.canUse = item.CanUseNow();
        }
    }
}
