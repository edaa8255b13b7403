/*
 * Defines a batch of inventory item types. Each constructor sets up its name, description and
 * explanation text through TextManager lookups, a sprite number and item type flags, then reacts
 * to the inventory lifecycle through AddedToInventory, RemovedFromInventory and UseItem. Passive
 * items apply a bonus, effect or event handler when added and take it back when removed, so those
 * two overrides must stay paired. Usable items act on GameManager.player and the dungeon grids,
 * post EventManager events for sounds, animations and their own removal, and most finish by
 * calling the base UseItem. The MonsterHeadItem subclasses pass identical base arguments apart
 * from the name key, and differ otherwise only by sprite number.
 */
using System;
using UnityEngine;

/// <summary>
/// A lockerable physical item whose gameplay effect lives entirely in a MidasGloveHandler that is
/// registered only while the glove is held.
/// </summary>
public class MidasGloveItem : InventoryItem {
    public MidasGloveItem() : base(10, 45, TextManager.getTextManager().GetText("InvItemName_MidasGlove"), "textures/Bang", InventoryItemType.Physical) {

        // The Lockerable flag is OR-ed in after the base constructor has run, so the Physical flag
        // passed to it is kept rather than replaced.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MidasGlove");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MidasGlove");
        SetAllSpriteNumbers(19462);
        hueShift = 0.5f;

    }

    /// <summary>
    /// Registers a fresh handler each time the glove enters an inventory, before the base
    /// bookkeeping runs; the handler, not this item, carries the behaviour.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player) {
        EventManager.AddHandler(new MidasGloveHandler());
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        // Removal looks the handler up by type instead of keeping a reference to the one added in
        // AddedToInventory, so it removes whichever MidasGloveHandler GetHandlerByType returns.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MidasGloveHandler)));
        base.RemovedFromInventory(_player);
    }
}

/// <summary>
/// Every head class below passes the same base arguments (350, -1, the vampire texture, Usable and
/// Physical), so the per-class data is the name text key and the sprite number passed to
/// SetAllSpriteNumbers.
/// </summary>
public class AnimatedArmourHead : MonsterHeadItem {
    public AnimatedArmourHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_AnimatedArmourHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15367);
    }

}

public class DjinnHead : MonsterHeadItem {
    protected PlayerObject player;

    public DjinnHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_DjinnHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15375);
    }

    /// <summary>
    /// These overrides, like the matching ones in DruidHead, GoatHead, GoblinHead, GolemHead and
    /// WarlockHead, only forward to MonsterHeadItem, so these heads behave the same as heads
    /// without overrides.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class DragonSpawnHead : MonsterHeadItem {
    public DragonSpawnHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_DragonSpawnHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15365);
    }
}

public class DruidHead : MonsterHeadItem {
    protected PlayerObject player;

    public DruidHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_DruidHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14351);
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class GoatHead : MonsterHeadItem {
    protected PlayerObject player;

    public GoatHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GoatHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14336);
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class GoblinHead : MonsterHeadItem {
    protected PlayerObject player;

    public GoblinHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GoblinHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14339);
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class GolemHead : MonsterHeadItem {
    protected PlayerObject player;

    public GolemHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GolemHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15360);
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class GooBlobHead : MonsterHeadItem {
    public GooBlobHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GooBlobHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15361);
    }
}

public class GorgonHead : MonsterHeadItem {
    public GorgonHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GorgonHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14348);
    }
}

public class MeatManHead : MonsterHeadItem {
    public MeatManHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_MeatManHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14338);
    }
}

public class NagaHead : MonsterHeadItem {
    public NagaHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_NagaHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14349);
    }
}

public class SerpentHead : MonsterHeadItem {
    public SerpentHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_SerpentHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14341);
    }
}

public class VampireHead : MonsterHeadItem {
    public VampireHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_VampireHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14342);
    }
}

public class WarlockHead : MonsterHeadItem {
    protected PlayerObject player;

    public WarlockHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_WarlockHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14340);
    }

    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        base.UseItem();
    }
}

public class WraithHead : MonsterHeadItem {
    public WraithHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_WraithHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(15366);
    }
}

public class ZombieHead : MonsterHeadItem {
    public ZombieHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_ZombieHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14337);
    }
}

/// <summary>
/// Hidden from the codex and flagged Consumable, but it overrides nothing and, unlike the potions
/// below, never sets usable, so any use behaviour comes from InventoryItem and its type flags.
/// </summary>
public class PlantMatterItem : InventoryItem {

    public PlantMatterItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_PlantMatter"), "textures/ManaPotion", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable) {

        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PlantMatter");
        SetAllSpriteNumbers(25615);
    }

}

/// <summary>
/// The three contract classes share name, description, explanation and sprite, all taken from the
/// _01 keys; they differ only in the text key shown by UseItem's speech bubble (_01, _02 or _03).
/// </summary>
public class AssassinContractItem_01 : InventoryItem {
    public AssassinContractItem_01() : base(1, 100, TextManager.getTextManager().GetText("InvItemName_ContractScroll_01"), "textures/Bang", InventoryItemType.Physical) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ContractScroll_01");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
        SetAllSpriteNumbers(19459);
        // Set explicitly because the type flags passed to the base constructor contain only
        // Physical.
        usable = true;
    }

    public override void UseItem() {
        // Centres the bubble on the player's cell by adding 0.5 to the grid coordinates and then
        // shifting by the current grid's world position. For a player at cell (3, 4) on a grid
        // placed at (10, 0), the bubble sits at (13.5, 4.5).
        Vector2 bubblePos = new Vector2(GameManager.player.GridPosX + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.x,
                                       GameManager.player.GridPosY + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.y);
        // Reading shows the contract text next to the item's own graphic; this override posts no
        // removal event, so it does not consume the scroll itself.
        SpeechBubblePanel.CreateNew(
            TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_01"),
            graphic,
            ImageAlign.left,
            bubblePos,
            SpeechBubbleAlign.none,
            SpeechBubbleType.game_event
            );

        base.UseItem();
    }
    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }

}

public class AssassinContractItem_02 : InventoryItem {
    public AssassinContractItem_02() : base(1, 100, TextManager.getTextManager().GetText("InvItemName_ContractScroll_01"), "textures/Bang", InventoryItemType.Physical) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ContractScroll_01");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
        SetAllSpriteNumbers(19459);
        usable = true;
    }
    public override void UseItem() {
        // Same placement rule as the first contract; only the read text key passed below differs.
        Vector2 bubblePos = new Vector2(GameManager.player.GridPosX + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.x,
                                       GameManager.player.GridPosY + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(
            TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_02"),
            graphic,
            ImageAlign.left,
            bubblePos,
            SpeechBubbleAlign.none,
            SpeechBubbleType.game_event
            );

        base.UseItem();
    }
    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }
}

public class AssassinContractItem_03 : InventoryItem {
    public AssassinContractItem_03() : base(1, 100, TextManager.getTextManager().GetText("InvItemName_ContractScroll_01"), "textures/Bang", InventoryItemType.Physical) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ContractScroll_01");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
        SetAllSpriteNumbers(19459);
        usable = true;
    }
    public override void UseItem() {
        // Same placement rule again, paired with the _03 read text.
        Vector2 bubblePos = new Vector2(GameManager.player.GridPosX + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.x,
                                       GameManager.player.GridPosY + 0.5f
                                       + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(
            TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_03"),
            graphic,
            ImageAlign.left,
            bubblePos,
            SpeechBubbleAlign.none,
            SpeechBubbleType.game_event
            );

        base.UseItem();
    }
    public override void AddedToInventory(PlayerObject _player) {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        base.RemovedFromInventory(_player);
    }
}

/// <summary>
/// A single-charge potion whose one use grants Might, a once-off first strike and a
/// petrify-experience effect, then deals a large non-lethal hit to the player.
/// </summary>
public class BerserkerJuiceItem : PotionBaseItem {
    public BerserkerJuiceItem() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_BerserkerJuice"), "textures/HealthPotion", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable) {
        description = TextManager.getTextManager().GetText("InvItemDescription_BerserkerJuice");
        SetAllSpriteNumbers(17412);

        usable = true;
        Charges = 1;
        ConvertPerCharge = true;
        // Copying val into valuePerCharge while Charges is 1 means one use subtracts the whole
        // stored value. For example, with val at 10 and Value at 10, UseItem brings Value to 0 and
        // Charges to 0.
        valuePerCharge = val;
        useType = InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player;
    }

    public override void UseItem() {
        // Charge and value are spent before any effect is applied. The clamp below keeps Value
        // from going negative when it was already lower than valuePerCharge, so 4 minus 10 becomes
        // 0.
        Charges--;
        Value -= valuePerCharge;
        if (Value < 0) {
            Value = 0;
        }
        // The removal is only posted as an event and the method carries on, so the effects below
        // still apply on the final charge.
        if (Charges <= 0) {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }

        // Checked first so that drinking while Might is already active does not add a second
        // instance.
        if (!GameManager.player.Effects.CheckEffect(typeof(MightEffect))) {
            GameManager.player.Effects.AddEffectInstance(typeof(MightEffect), new MightEffect(GameManager.player.Effects));
        }


        GameEventHandler attackHandler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
        // The once-off handler is added only when none is registered and the player has neither
        // first-strike effect, so it cannot stack with itself or with a permanent first strike.
        if (attackHandler == null && !GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect))) {
            EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        }

        // Added on every use without a presence check, unlike Might above.
        GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, 1));
        // The 9999 hit goes through the non-lethal damage path; how much health remains afterwards
        // is decided by TakeNonLethalDamage.
        GameManager.player.TakeNonLethalDamage(9999);

        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}

public class ChemistOreSampleItem : InventoryItem {
    public ChemistOreSampleItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_ChemistSample01"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ChemistSample01");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ChemistSample01");
        SetAllSpriteNumbers(34827);
        hueShift = 0.7f;
    }
}

/// <summary>
/// Grants CorrosiveEffect only while held. Add and remove both work by effect type, so the pair
/// must keep naming the same type.
/// </summary>
public class CorrosiveStickItem : InventoryItem {
    public CorrosiveStickItem() : base(1, 30, TextManager.getTextManager().GetText("InvItemName_CorrosiveStick"), "textures/Bang", InventoryItemType.Physical) {
        description = TextManager.getTextManager().GetText("InvItemDescription_CorrosiveStick");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CorrosiveStick");
        SetAllSpriteNumbers(14351);
    }
    public override void AddedToInventory(PlayerObject _player) {
        _player.Effects.AddEffect(typeof(CorrosiveEffect));
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player) {
        _player.Effects.RemoveEffect(typeof(CorrosiveEffect));
        base.RemovedFromInventory(_player);
    }
}

/// <summary>
/// A hidden single-charge potion that spends its charge and value exactly like BerserkerJuiceItem,
/// then sets up a guaranteed dodge through a DodgePotionHandler.
/// </summary>
public class DodgePotion100Item : PotionBaseItem {
    public DodgePotion100Item() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_DodgePotion"), "textures/HealthPotion", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_DodgePotion100");
        SetAllSpriteNumbers(17414);

        usable = true;
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        useType = InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player;
    }

    public override void UseItem() {
        Charges--;
        Value -= valuePerCharge;
        if (Value < 0) {
            Value = 0;
        }
        if (Charges <= 0) {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }
        // If an AttackHandler is registered and its awardDodge is still false, predictDodge is set
        // on it. A missing handler, or one that already awards a dodge, is left untouched.
        AttackHandler attackHandler = EventManager.GetHandlerByType(typeof(AttackHandler)) as AttackHandler;
        if (attackHandler != null && !attackHandler.awardDodge) {
            attackHandler.predictDodge = true;
        }
        // A new DodgePotionHandler built with 100 and true is registered on every use; nothing
        // checks whether one is already registered.
        EventManager.AddHandler(new DodgePotionHandler(100, true));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}

/// <summary>
/// While held, the heart raises HealthBonus by a fixed 3.
/// </summary>
public class DragonHeartItem : InventoryItem {
    public DragonHeartItem() : base(1, 5, TextManager.getTextManager().GetText("InvItemName_DragonHeart"), "textures/Bang", InventoryItemType.Physical) {
        description = TextManager.getTextManager().GetText("InvItemDescription_DragonHeart");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonHeart");
        SetAllSpriteNumbers(9220);
        hueShift = 0.5f;
    }

    /// <summary>
    /// The +3 here and the -3 on removal must stay equal; changing one alone shifts HealthBonus by
    /// the difference each time the heart is picked up and dropped.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player) {
        _player.HealthBonus += 3;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        _player.HealthBonus -= 3;
        base.RemovedFromInventory(_player);
    }
}

public class FakeFullRejuvePotionItem : InventoryItem {
    public FakeFullRejuvePotionItem() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_FakeFullRejuvePotion"), "textures/ManaPotion", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable) {
        showCodex = false;
        // The Quest flag is OR-ed onto the Usable, Physical and Consumable flags set by the base
        // constructor.
        itemType |= InventoryItemType.Quest;
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeFullRejuvePotion");
        SetAllSpriteNumbers(3076);
    }

    /// <summary>
    /// Picking the potion up posts the find event and then a removal event for this same item
    /// against GameManager.player, so it does not stay in the inventory; this override does not
    /// call the base method.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player) {
        EventManager.AddEvent(new FindGlowingGuardianPotionEvent());
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, this));
    }

}

/// <summary>
/// A hidden single-use potion that permanently trades maximum mana for maximum health.
/// </summary>
public class HealthForManaPotionItem : InventoryItem {
    public HealthForManaPotionItem() : base(1, 35, TextManager.getTextManager().GetText("InvItemName_HealthForMana"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthForMana");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealthForMana");
        SetAllSpriteNumbers(17408);
        hueShift = 0.1f;
        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem() {
        // Each use adds 10 to HealthMax and takes 1 from ManaMax. With Mana 5 of ManaMax 5,
        // ManaMax drops to 4 and the clamp below lowers Mana to 4; a Mana already under the new
        // cap is left as it is.
        GameManager.player.HealthMax += 10;
        GameManager.player.ManaMax -= 1;
        if (GameManager.player.Mana > GameManager.player.ManaMax) {
            GameManager.player.Mana = GameManager.player.ManaMax;
        }

        // The potion consumes itself by posting a removal event; base.UseItem is not called on
        // this path.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }
}

/// <summary>
/// A hidden item that works only at 25 piety or more. It strips the pacifist effect from every
/// EasyPaladinBoss on the root dungeon grid.
/// </summary>
public class HolySymbolItem : InventoryItem {
    public HolySymbolItem() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_HolySymbol"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_HolySymbol");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HolySymbol");
        hueShift = 0.33f;
        SetAllSpriteNumbers(9226);

        usable = true;
        useType = InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player;
    }

    public override void UseItem() {
        // Below 25 piety the use fails with a sound and returns before the removal event, so the
        // symbol is kept and can be tried again later.
        if (GameManager.player.Piety < 25) {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0));
            return;
        }
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        // Scans the root dungeon's grid, not CurrentGrid, over xBlocks by yBlocks cells. The loop
        // variable named row walks xBlocks and is passed first to both GetEnemy and GridPos.
        GridLevel current = GameManager.gridManager.RootDungeon.MyGrid;
        for (int row = 0; row < current.xBlocks; ++row) {
            for (int column = 0; column < current.yBlocks; ++column) {
                EnemyBase tempEnemy = current.GetEnemy(row, column);
                // Compares exact types, so subclasses of EasyPaladinBoss are not matched.
                if (tempEnemy != null && tempEnemy.GetType() == typeof(EasyPaladinBoss)) {
                    tempEnemy.Effects.RemoveEffect(typeof(PacifistEffect));

                    // The random start delay between 0.01 and 0.5 staggers the animations when
                    // several cells match.
                    EventManager.AddEvent(new AnimIllusionKillEvent(
                        new GridPos(row, column),
                        UnityEngine.Random.Range(0.01f, 0.5f)
                        ));
                }
            }
        }
        EventManager.AddEvent(new AudioPietyGainEvent(0f));
        base.UseItem();
    }

    /// <summary>
    /// Uses the same 25 piety threshold as UseItem. The owner null test runs first so that Piety is
    /// read only when there is an owner.
    /// </summary>
    public override bool CanUseNow() {
        if (owner == null) {
            return false;
        }
        if (Owner.Piety < 25) {
            return false;
        }
        return true;
    }
}

/// <summary>
/// While held, the orb strengthens magic resistance. When used it is consumed, and it clears
/// IllusionNaga enemies from the root dungeon grid and from a non-main current grid.
/// </summary>
public class IllusionOrbItem : InventoryItem {
    public IllusionOrbItem() : base(25, 10, TextManager.getTextManager().GetText("InvItemName_IllusionOrb"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical) {
        description = TextManager.getTextManager().GetText("InvItemDescription_IllusionOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");
        hueShift = 0.83f;
        SetAllSpriteNumbers(9226);

        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void AddedToInventory(PlayerObject _player) {
        // The effect is built with 50 and the MaxResistance of GameManager.player, not of the
        // _player argument.
        MagicResistEffect effect = new MagicResistEffect(_player.Effects, 50f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect); // strengthen magic res
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        // Removal builds a new instance with the same arguments instead of keeping the one that
        // was added, so it depends on how RemoveEffectInstance matches the instance it is given.
        MagicResistEffect effect = new MagicResistEffect(_player.Effects, 50f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect); // restore magic res
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        // consume the orb if it is used succesfully
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        // First pass: every enemy of exact type IllusionNaga on the root dungeon grid is taken out
        // through EnemyQuietRemoveEvent rather than damage, each with a staggered illusion
        // animation.
        GridLevel current = GameManager.gridManager.RootDungeon.MyGrid;
        for (int row = 0; row < current.xBlocks; ++row) {
            for (int column = 0; column < current.yBlocks; ++column) {
                EnemyBase tempEnemy = current.GetEnemy(row, column);
                if (tempEnemy == null) {
                    continue;
                }
                if (tempEnemy.GetType() != typeof(IllusionNaga)) {
                    continue;
                }

                EventManager.AddEvent(new EnemyQuietRemoveEvent(tempEnemy));
                EventManager.AddEvent(new AnimIllusionKillEvent(
                    new GridPos(row, column),
                    UnityEngine.Random.Range(0.01f, 0.5f)
                    ));

            }
        }
        // The second pass runs only when the current grid is not the main dungeon; there nagas are
        // killed by damage instead of a quiet removal.
        if (!GameManager.gridManager.CurrentGrid.IsMainDungeon) {
            current = GameManager.gridManager.CurrentGrid;
            // check for illusion naga to set no experience to 'em
            for (int row = 0; row < current.xBlocks; ++row) {
                for (int column = 0; column < current.yBlocks; ++column) {
                    EnemyBase tempEnemy = current.GetEnemy(row, column);
                    if (tempEnemy == null) {
                        continue;
                    }
                    if (tempEnemy.GetType() != typeof(IllusionNaga)) {
                        continue;
                    }
                    // The effect goes on before the 9999 damage, so it is already in place when
                    // that damage is applied.
                    tempEnemy.Effects.AddEffect(typeof(NoExperienceEffect));
                    tempEnemy.TakeDamage(9999);
                    EventManager.AddEvent(new AnimIllusionKillEvent(
                        new GridPos(row, column),
                        UnityEngine.Random.Range(0.01f, 0.5f)
                    ));
                }
            }
        }
        // Runs after both passes. The removal event was posted before any scan, so the orb is
        // spent whether or not any naga is found.
        base.UseItem();
    }
}
