/*
 * Sets up one hard dungeon tier. The constructor fixes the enemy bounds, a boss level of 10, the
 * glyph pool, a lore child dungeon and the bandit boss. Build calls the base first, then resets
 * the enemy types before BuildLevel generates an open-area level. PopulatePickups adds six shop
 * events that draw from a fixed item list.
 */
using System;

public class HardDungeon01 : DungeonBuilderBase
{
    public HardDungeon01()
    {
        enemyLowerBound = 0.3f;
        enemyUpperBound = 0.6f;

        bossLevel = 10;

        // MightGlyph is listed twice among these eight glyph types.
        glyphChooser = new Chooser(new Type[] { typeof(FireballGlyph), typeof(SummonGlyph), typeof(FirstStrikeGlyph), typeof(WallBlastGlyph), typeof(PetrifyGlyph), typeof(MightGlyph), typeof(KnockBackGlyph), typeof(MightGlyph) }, 6, false, RandomType.GlyphChoice);

        childDungeons.Add(new LoreSubDungeon01());

        // Bandit boss
        bossTypeList.Add(typeof(BanditBoss));
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Initialise enemy choice (6)
        enemyTypeList.Clear();
        // Clearing beforehand keeps the list to these six types even if Build runs more than once
        // on the same builder.
        enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Djinn));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Imp));
        enemyTypeList.Add(typeof(Bandit));

        // Build level
        BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 2, 5, false), new DungeonTileset(), _isRoot);
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        shopItemChooser = new Chooser(new Type[] { typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(FireballGlyph), typeof(HealthPendantItem), typeof(ManaPendantItem), typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(VenomSwordItem), typeof(SensationStoneItem), typeof(SpoonItem) }, false, RandomType.ShopItemChoice);

        // The chooser is assigned just above because this call takes it as the source of items for
        // the six shop events.
        AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);
    }
}
