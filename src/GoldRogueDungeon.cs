/*
 * Builds a cave level with a five-type enemy roster and queues three extra boss variants ahead of
 * normal enemy placement. A rogue scroll pickup is added at the end. PlaceAltars narrows the
 * inherited god list and queues up to two altars chosen from the gods that remain. Two event
 * handlers are registered after the level is built, and one of them is given this dungeon's grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GoldRogueDungeon : DungeonBuilderBase
{
    public GoldRogueDungeon()
        : base()
    {
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.6f;
        this.enemyHealthToughness = 1.0f;
        this.enemyDamageToughness = 1.0f;
        this.bossTypeList.Add(typeof(GoldRogueBoss));

        this.introSongList.Clear();
        this.introSongList.Add("DesertIntro2");
        this.normalSongList.Clear();
        this.normalSongList.Add("DesertLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // The roster is replaced before BuildLevel, so that call sees only these five enemy types.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(GoldRogueArmour));
        this.enemyTypeList.Add(typeof(MeatMan));
        this.enemyTypeList.Add(typeof(ViperSerpent));
        this.enemyTypeList.Add(typeof(Minotaur));
        this.enemyTypeList.Add(typeof(Goblin));

        base.BuildLevel(_gridManager, new CaveGenerator(), new DungeonDampTileset(), _isRoot);

        // Registered after BuildLevel and given myGrid as it stands once the level is built.
        EventManager.AddHandler(new GoldRogueHandler(this.myGrid));
        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Only this glyph is dropped; every other entry keeps the value the base set in the pool.
        this.glyphPool.Remove(typeof(DeathProtectionGlyph));
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodTaurog));
        // Skipped when every god has been removed. Otherwise Min caps the altar count at the
        // number of gods left, so one remaining god gives one altar, not two.
        if (godTypeList.Count >= 1)
        {
            int counter = 2;
            AddMultipleItemEvents(Mathf.Min(counter, godTypeList.Count), typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) });
        }
    }
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The three variants are queued before base.PlaceEnemies. Each gets a default GridPos and
        // its own integer argument.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_01), 8, this.myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_02), 9, this.myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldRogueBoss_03), 10, this.myGrid, new GridPos(), null));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void FinalisePickups()
    {
        // Queued at GridPos(-1, -1) before the base pass runs, so it is already in the list when
        // the base finalises pickups.
        this.AddItemEvent(typeof(ItemSpawnEvent), new object[] { this.MakeTypeChooser(typeof(RogueScrollItem)) }, new GridPos(-1, -1));
        base.FinalisePickups();
    }
}
