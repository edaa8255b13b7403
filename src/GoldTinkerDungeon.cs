/*
 * Builds an open-area level with 1.65 enemy toughness and a challenge region added to the secret
 * pool, with no shops or altars. Build registers GoldTinkerHandler before the level is built.
 * PlaceEnemies clears the boss list before the base placement runs. It then queues GoldTinkerBoss
 * itself at a clear cell near the player.
 */
using System;
using UnityEngine;

public class GoldTinkerDungeon : DungeonBuilderBase
{
    public GoldTinkerDungeon()
        : base()
    {
        this.enemyHealthToughness = 1.65f;
        this.enemyDamageToughness = 1.65f;
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(GoldTinkerBoss));
        this.regionPool.Clear();
        // Appended to whatever the base left in the secret pool; that pool is not cleared here.
        this.secretRegionPool.Add(typeof(TinkerChallengeRegion01));

        this.introSongList.Clear();
        this.introSongList.Add("NamtarIntro_2");
        this.normalSongList.Clear();
        this.normalSongList.Add("NamtarLoop_2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        EventManager.AddHandler(new GoldTinkerHandler());

        base.BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 3, 7, true), new IceCaveTileset(), _isRoot);
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Emptying the list means base.PlaceEnemies finds no boss types in it; the boss is queued
        // directly below instead.
        this.bossTypeList.Clear();
        int xLoc = Recipe.Range(0, this.myGrid.xBlocks, RandomType.EnemyPlacement);
        int yLoc = Recipe.Range(0, this.myGrid.xBlocks, RandomType.EnemyPlacement);
        // Redraws until both coordinates are within 5 of the player's on their axis. With the
        // player at (10, 10), a draw of (17, 12) fails because |17 - 10| = 7.
        while (Mathf.Abs(xLoc - GameManager.player.GridPosX) > 5 || Mathf.Abs(yLoc - GameManager.player.GridPosY) > 5)
        {
            xLoc = Recipe.Range(0, this.myGrid.xBlocks, RandomType.EnemyPlacement);
            yLoc = Recipe.Range(0, this.myGrid.xBlocks, RandomType.EnemyPlacement);
        }
        // The spawn cell is a clear cell near the drawn point, which need not be the point itself.
        GridPos enemyGridPos = this.myGrid.GetRandomNearbyClearGridPos(new GridPos(xLoc, yLoc), false, RandomType.EnemyPlacement);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldTinkerBoss), 1, this.myGrid, enemyGridPos, null));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void PlaceShops()
    {
    }

    protected override void PlaceAltars()
    {
    }
}
