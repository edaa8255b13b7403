using System.Collections.Generic;

/// <summary>
/// The player's health, mana, piety, gold, conversion and status effects.
/// </summary>
public class PlayerHealthEvent : GameEvent {
    
    public PlayerObject player;
    public int amount;
    
    public PlayerHealthEvent(PlayerObject _player, int _amount) {
        player = _player;
        amount = _amount;
    }
}
public class PlayerManaEvent : GameEvent {
    
    public PlayerObject player;
    public int amount;
    
    public PlayerManaEvent(PlayerObject _player, int _amount) {
        player = _player;
        amount = _amount;
    }
}
/// <summary>
/// Changes the player's piety; isBoonCost marks piety spent on a boon, which never angers the god.
/// </summary>
public class PlayerPietyEvent : GameEvent {
    
    public PlayerObject player;
    public int pietyChange;
    public bool isBoonCost;
    
    public PlayerPietyEvent(PlayerObject _player, int _pietyChange) : this(_player, _pietyChange, false) {
    }
    public PlayerPietyEvent(PlayerObject _player, int _pietyChange, bool _isBoonCost) {
        player = _player;
        pietyChange = _pietyChange;
        isBoonCost = _isBoonCost;
    }
}
public class EarnGoldEvent : GameEvent {
    
    public PlayerObject player;
    public int amount;
    
    public EarnGoldEvent(PlayerObject _player, int _amount) {
        player = _player;
        amount = _amount;
    }
}
public class SpendGoldEvent : GameEvent {
    
    public PlayerObject player;
    public int amount;
    
    public SpendGoldEvent(PlayerObject _player, int _amount) {
        player = _player;
        amount = _amount;
    }
}
/// <summary>
/// The player's health reached zero; a handler that saves the player clears playerActuallyDied.
/// </summary>
public class PlayerDeathEvent : GameEvent {
    
    public PlayerObject player;
    public bool playerActuallyDied;
    
    public PlayerDeathEvent(PlayerObject _player) {
        player = _player;
        playerActuallyDied = true;
    }
}
/// <summary>
/// Restores the player's health and mana to full; showEffects false does it without animation and
/// sound.
/// </summary>
public class PlayerFullRegenEvent : GameEvent {
    
    public PlayerObject player;
    public bool showEffects;
    
    public PlayerFullRegenEvent(PlayerObject _player) : this(_player, true) {
    }
    public PlayerFullRegenEvent(PlayerObject _player, bool _showEffects) {
        player = _player;
        showEffects = _showEffects;
    }
}
public class PlayerDrinkBloodpoolEvent : GameEvent {
    
    public PlayerObject player;
    
    public PlayerDrinkBloodpoolEvent(PlayerObject _player) {
        player = _player;
    }
}
/// <summary>
/// The conversion meter filled; conversions is how often it has so far.
/// </summary>
public class PlayerConvertBonusEvent : GameEvent {
    
    public PlayerObject player;
    public int conversions;
    
    public PlayerConvertBonusEvent(PlayerObject _player, int _conversions) {
        player = _player;
        conversions = _conversions;
    }
}
/// <summary>
/// The conversion points past the threshold, to be added again after the bonus.
/// </summary>
public class PlayerAddExcessConversionEvent : GameEvent {
    
    public PlayerObject player;
    public int excess;
    
    public PlayerAddExcessConversionEvent(PlayerObject _player, int _excess) {
        player = _player;
        excess = _excess;
    }
}
/// <summary>
/// The player converted an item for conversionAmount points.
/// </summary>
public class PlayerConvertItemEvent : GameEvent {
    
    public PlayerObject player;
    public InventoryItem item;
    public int conversionAmount;
    
    public PlayerConvertItemEvent(PlayerObject _player, InventoryItem _item, int _conversionAmount) {
        player = _player;
        item = _item;
        conversionAmount = _conversionAmount;
    }
}
public class PlayerBerserkTriggerEvent : GameEvent {
    
    public PlayerObject player;
    
    public PlayerBerserkTriggerEvent(PlayerObject _player) {
        player = _player;
    }
}
/// <summary>
/// Health the player drained from an enemy in a hit.
/// </summary>
public class PlayerLifeStealAmountEvent : GameEvent {
    
    public PlayerObject player;
    public int stolen;
    
    public PlayerLifeStealAmountEvent(PlayerObject _player, int _stolen) {
        player = _player;
        stolen = _stolen;
    }
}
/// <summary>
/// An enemy drained health from the player.
/// </summary>
public class PlayerLifeStolenEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerLifeStolenEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
/// <summary>
/// Attempts on the player (resistances may stop them); enemy is null when no enemy tried.
/// </summary>
public class PlayerTryCorrosionEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerTryCorrosionEvent(PlayerObject _player) : this(_player, null) {
    }
    public PlayerTryCorrosionEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class PlayerTryManaBurnEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerTryManaBurnEvent(PlayerObject _player) : this(_player, null) {
    }
    public PlayerTryManaBurnEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class PlayerTryPoisonEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerTryPoisonEvent(PlayerObject _player) : this(_player, null) {
    }
    public PlayerTryPoisonEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class PlayerTryWeakenEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerTryWeakenEvent(PlayerObject _player) : this(_player, null) {
    }
    public PlayerTryWeakenEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class PlayerPoisonCureEvent : GameEvent {
    
    public PlayerObject player;
    public CureTypeEnum cureType;
    
    public PlayerPoisonCureEvent(PlayerObject _player, CureTypeEnum _cureType) {
        player = _player;
        cureType = _cureType;
    }
}
public class PlayerCurseCureEvent : GameEvent {
    
    public PlayerObject player;
    
    public PlayerCurseCureEvent(PlayerObject _player) {
        player = _player;
    }
}
public class PlayerManaBurnCureEvent : GameEvent {
    
    public PlayerObject player;
    
    public PlayerManaBurnCureEvent(PlayerObject _player) {
        player = _player;
    }
}
/// <summary>
/// Potions drunk: QuaffAnyPotionEvent for every potion, the other two for health and mana potions.
/// </summary>
public class QuaffAnyPotionEvent : GameEvent {
    
    public PlayerObject player;
    
    public QuaffAnyPotionEvent(PlayerObject _player) {
        player = _player;
    }
}
public class QuaffHealthPotionEvent : GameEvent {
    
    public PlayerObject player;
    
    public QuaffHealthPotionEvent(PlayerObject _player) {
        player = _player;
    }
}
public class QuaffManaPotionEvent : GameEvent {
    
    public PlayerObject player;
    
    public QuaffManaPotionEvent(PlayerObject _player) {
        player = _player;
    }
}
public class CrystalBallUseEvent : GameEvent {
    
    public PlayerObject player;
    public CrystalBallItem crystalBall;
    
    public CrystalBallUseEvent(PlayerObject _player, CrystalBallItem _crystalBall) {
        player = _player;
        crystalBall = _crystalBall;
    }
}
/// <summary>
/// Sent when the player's death protection is used up.
/// </summary>
public class DeathProtectionRemoveEvent : GameEvent {
    
    public PlayerObject player;
    
    public DeathProtectionRemoveEvent(PlayerObject _player) {
        player = _player;
    }
}
/// <summary>
/// Sent each time death protection is applied to the player.
/// </summary>
public class TestRoboCopEvent : GameEvent {
    
    public TestRoboCopEvent() {
    }
}
/// <summary>
/// The teddy bear's perks and flaws, as lists of choice numbers.
/// </summary>
public class TeddyBearTriggerEvent : GameEvent {
    
    public List<int> perk;
    public List<int> flaw;
    
    public TeddyBearTriggerEvent(List<int> _perk, List<int> _flaw) {
        perk = _perk;
        flaw = _flaw;
    }
}
public class TeddyBearRemoveEvent : GameEvent {
    
    public TeddyBearRemoveEvent() {
    }
}
public class RemoveTriSwordEvent : GameEvent {
    
    public RemoveTriSwordEvent() {
    }
}
public class RemoveConsecrateEvent : GameEvent {
    
    public RemoveConsecrateEvent() {
    }
}
