/*
 * Sets up a medium dungeon with a goblin boss, four enemy types on a standard-generator level, a
 * lore child dungeon and six shop events. Build calls the base first and then replaces the enemy
 * list before BuildLevel runs.
 */
using System;

public class MediumDungeon01 : DungeonBuilderBase
{
    public MediumDungeon01()
    {
        enemyLowerBound = 0.8f;
        enemyUpperBound = 0.4f;

        bossLevel = 10;

        // Unlike the hard builders' pools, each of the eight glyph types here appears only once.
        glyphChooser = new Chooser(new Type[] { typeof(FireballGlyph), typeof(FirstStrikeGlyph), typeof(WallBlastGlyph), typeof(PetrifyGlyph), typeof(KnockBackGlyph), typeof(MightGlyph), typeof(RevealGlyph), typeof(SummonGlyph) }, 6, false, RandomType.GlyphChoice);

        childDungeons.Add(new LoreSubDungeon01());

        // Goblin boss
        bossTypeList.Add(typeof(GoblinBoss));
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Initialise enemy choice (4)

        enemyTypeList.Clear();
        // The list is cleared beforehand, so repeated Build calls leave exactly these four types.
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MeatMan));
        

        // Build level
        BuildLevel(_gridManager, new StandardGenerator(20, 20, 1, 2, false), new DungeonTileset(), _isRoot);
    }


	public override void PopulatePickups()
	{
        base.PopulatePickups();    

		shopItemChooser = new Chooser(new Type[] { typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(FireballGlyph), typeof(HealthPendantItem), typeof(ManaPendantItem), typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(VenomSwordItem), typeof(SensationStoneItem), typeof(SpoonItem) }, false, RandomType.ShopItemChoice);

 		// The six shop events draw from the chooser assigned just above.
 		AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);  
    }
}
