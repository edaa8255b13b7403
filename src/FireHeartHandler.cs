/*
 * Charges a fire heart item from mana spending: each spend above 2 mana adds 0.05 to its health
 * charge, capped at 1.0, and its ConversionValue follows that charge.
 */
using UnityEngine;

public class FireHeartHandler : GameEventHandler {

    private FireHeartItem item;

    public FireHeartHandler(FireHeartItem _item) : base(5) {
        typeList.Add (typeof(SpendManaSuccessEvent));
        item = _item;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event) {
        if (_event.manaCost > 2 ) {
            item.healthCharge += 0.05f;
            if(item.healthCharge > 1.0f) {
                item.healthCharge = 1.0f;
            }
            item.SetExplanation();
            // ConversionValue is floor(50 * charge), kept within 1..50; for example, a charge of
            // 0.15 gives floor(7.5) = 7, and a full charge of 1.0 gives 50.
            item.ConversionValue = Mathf.FloorToInt (50 * item.healthCharge);
            if (item.ConversionValue > 50) {
                item.ConversionValue = 50;
            }
            if (item.ConversionValue < 1) {
                item.ConversionValue = 1;
            }
        }
    }

}
