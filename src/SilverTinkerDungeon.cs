/*
 * Builds the Silver Tinker challenge as a necro-themed river level with a five-type enemy pool, a
 * SilverTinkerHandler, a ShiftingDungeonEvent, a fixed shop stock and altars from a trimmed god
 * list. The handler is registered before BuildLevel, and the shifting event is queued after it
 * with myGrid.
 */
using UnityEngine;

public class SilverTinkerDungeon : DungeonBuilderBase
{
	/// <summary>
	/// Health toughness is 1.1 while damage toughness stays at 1.0. Only the normal region pool is
	/// cleared here; secretRegionPool is left as the base set it.
	/// </summary>
	public SilverTinkerDungeon() : base()
	{
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverTinkerBoss));
		regionPool.Clear();

		introSongList.Clear();
		introSongList.Add("DesertIntro2");
		normalSongList.Clear();
		normalSongList.Add("DesertLoop2");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Shade));
		enemyTypeList.Add(typeof(ThrallBandit));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Vampire));

		EventManager.AddHandler(new SilverTinkerHandler());

		base.BuildLevel(_gridManager, new StandardRiverGenerator(18, 18, 3, 3, 2), new NecroTileset(), _isRoot);

		EventManager.AddEvent(new ShiftingDungeonEvent(myGrid));
	}

	public override void PlaceShops()
	{
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		// The shop stock is replaced only when ShopCount is above zero; at zero, base.PlaceShops
		// runs on the existing ShopItemTypes. CompressionSealItem is listed twice.
		if (info.ShopCount > 0)
		{
			info.ShopItemTypes.Clear();
            info.ShopItemTypes.Add(typeof(CrackedVampireSwordItem));
            info.ShopItemTypes.Add(typeof(CrackedZotOrbItem));
            info.ShopItemTypes.Add(typeof(CursedSwordItem));
			info.ShopItemTypes.Add(typeof(CurseScrollItem));
			info.ShopItemTypes.Add(typeof(FakeBeardItem));
			info.ShopItemTypes.Add(typeof(BoundSwordItem));
			info.ShopItemTypes.Add(typeof(HealthPendantItem));
			info.ShopItemTypes.Add(typeof(ManaPendantItem));
			info.ShopItemTypes.Add(typeof(SpoonItem));
			info.ShopItemTypes.Add(typeof(FineSwordItem));
			info.ShopItemTypes.Add(typeof(BloodySigilItem));
			info.ShopItemTypes.Add(typeof(CompressionSealItem));
			info.ShopItemTypes.Add(typeof(CompressionSealItem));
		}

		base.PlaceShops();
        
	}

	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodPactmaker));
		godTypeList.Remove(typeof(GodTikkiTooki));
		godTypeList.Remove(typeof(GodBinlor));
		// Places Min(2 + one per Church_Conjunction preparation, gods left) altars; two
		// Conjunctions with three gods left gives Min(4, 3) = 3.
		if(godTypeList.Count >=1)
		{
            int altarCount = 2;
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(Church_Conjunction))
                {
                    altarCount++;
                }
            }
            AddMultipleItemEvents(Mathf.Min(altarCount, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice));
		}
	}
}
