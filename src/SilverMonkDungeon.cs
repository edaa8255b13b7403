/*
 * Adapts the Ick Swamp dungeon into the Silver Monk challenge, with SilverMonkBoss only, empty
 * region pools and a fixed five-glyph pool plus unlocked glyphs. Altars are drawn from the god
 * list after six gods are struck out.
 */
using UnityEngine;

public class SilverMonkDungeon : IckSwampDungeon
{
    public SilverMonkDungeon() : base()
    {
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverMonkBoss));
        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        EventManager.AddHandler(new ChallengeRewardHandler());

	}

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverMonkBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // This replaces the pool that base.SetGlyphs built, and AddUnlockedGlyphs is then called
        // on the new list.
        glyphPool = new System.Collections.Generic.List<System.Type>()
        {

            typeof(FireballGlyph),
            typeof(RevealGlyph),
            typeof(SwapGlyph),
            typeof(MightGlyph),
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

        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodPactmaker));

        // With no gods left, no altars are placed. Otherwise it places two altars plus one per
        // Church_Conjunction preparation, capped at the gods remaining: one Conjunction with two
        // gods left gives Min(3, 2) = 2 altars chosen from the list.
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
