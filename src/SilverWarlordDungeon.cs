/*
 * Adapts the Revenant dungeon into the Silver Warlord challenge, with SilverWarlordBoss only,
 * empty region pools, a five-glyph pool and altars from a trimmed god list. Build adds the Silver
 * Warlord and challenge reward handlers. FinalisePickups removes the RevenantDungeonHandler once
 * the base has finished with the pickups.
 */
using UnityEngine;

public class SilverWarlordDungeon : RevenantDungeon
{
	public SilverWarlordDungeon() : base()
	{
		enemyHealthToughness = 1.0f;
		enemyDamageToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverWarlordBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}

    public override void Build(GridManager _gridManager, bool _isRoot)
	{
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.AddHandler(new SilverWarlordHandler());
        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
        // The removal comes after base.FinalisePickups, so the handler is still registered while
        // the base finalises the pickups.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RevenantDungeonHandler)));
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The list is reset again before the base placement, so SilverWarlordBoss is the only boss
        // type when the base reads it.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverWarlordBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

	public override void SetGlyphs()
	{
		base.SetGlyphs();

		glyphPool = new System.Collections.Generic.List<System.Type>()
		{
			typeof(FireballGlyph),
			typeof(SummonGlyph),
			typeof(SwapGlyph),
			typeof(PetrifyGlyph),
			typeof(KnockBackGlyph)
		};
		
		AddUnlockedGlyphs();
	}
	
	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodTaurog));
		godTypeList.Remove(typeof(GodBinlor));
		// Places Min(2 + Church_Conjunction count, gods left) altars, or none when the six
		// removals empty the list.
		if (godTypeList.Count >= 1)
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
