/*
 * Sets up an easy damp-dungeon island level with GodPactmaker as the only god in the altar list, a
 * fixed seven-item shop stock and a SlowOrbItem pickup. Enemy health and damage toughness are not
 * set, so the base defaults apply. Build registers an EasyCrusaderHandler once the level is
 * generated.
 */
using System;
using System.Collections.Generic;

public class EasyCrusaderDungeon : DungeonBuilderBase
{
	public EasyCrusaderDungeon()
	{
		this.enemyLowerBound = 0.5f;
		this.enemyUpperBound = 0.6f;
		this.bossTypeList.Add(typeof(EasyCrusaderBoss));
		this.trophyDrops = false;
		this.difficultyRating = Difficulty.Easy;
		this.introSongList.Clear();
		this.introSongList.Add("GrottoIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("GrottoLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Ratling));
		// Ratling is listed twice, giving it two of the six entries.
		this.enemyTypeList.Add(typeof(Ratling));
		this.enemyTypeList.Add(typeof(Bandit));
		this.enemyTypeList.Add(typeof(MeatMan));
		this.enemyTypeList.Add(typeof(Goblin));
		this.enemyTypeList.Add(typeof(Serpent));
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 4f, true, true, 0, false), new DungeonDampTileset(), _isRoot);
		EventManager.AddHandler(new EasyCrusaderHandler());
	}

	public override void PlaceShops()
	{
		InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
		// With no shops, the base call still runs but the shop item types are left untouched.
		if (infoCarrier.ShopCount > 0)
		{
			// Cleared first, so the shop offers only these seven types instead of adding to an
			// earlier list.
			infoCarrier.ShopItemTypes.Clear();
			infoCarrier.ShopItemTypes.Add(typeof(HealthPendantItem));
			infoCarrier.ShopItemTypes.Add(typeof(FineSwordItem));
			infoCarrier.ShopItemTypes.Add(typeof(SpoonItem));
			infoCarrier.ShopItemTypes.Add(typeof(BloodySigilItem));
			infoCarrier.ShopItemTypes.Add(typeof(WallCrunchItem));
			infoCarrier.ShopItemTypes.Add(typeof(TowerShieldItem));
			infoCarrier.ShopItemTypes.Add(typeof(ManaPendantItem));
		}
		base.PlaceShops();
	}

	protected override void PlaceAltars()
	{
		// Does not call the base method; it only narrows the god list to a single entry.
		this.godTypeList.Clear();
		this.godTypeList.Add(typeof(GodPactmaker));
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool = new List<Type>
		{
			typeof(FireballGlyph),
			typeof(MightGlyph),
			typeof(WallBlastGlyph),
			typeof(PetrifyGlyph),
			typeof(RevealGlyph)
		};
		this.glyphNumber = 5;
	}

	protected override void FinalisePickups()
	{
		// Queued before base.FinalisePickups runs.
		this.AddItemEvent(typeof(ItemSpawnEvent), new object[]
		{
			base.MakeTypeChooser(typeof(SlowOrbItem))
		}, new GridPos(-1, -1));
		base.FinalisePickups();
	}
}
