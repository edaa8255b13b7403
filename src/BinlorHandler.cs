/*
 * Turns game events into Binlor's piety and boon rewards. Knocking down walls and petrifying
 * enemies add piety through Like, while spending mana (only when the cast cost something) and
 * drinking mana potions remove it through Dislike. Each boon handler first calls TakeBoon, which
 * checks the god, whether the boon is already used up and the piety, then charges the piety and
 * marks the boon. Only if that succeeds does the handler apply its reward. Every boon except the
 * glyph-giving one also crumbles the walls nearest the player through WipeWalls and adds some
 * magic resistance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Binlor, god of stone. Likes walls knocked down and enemies turned to stone; dislikes spells and
/// mana potions. Worship gives a knock-back glyph; the boons trade crumbling walls around the player
/// for stone skin, stone fists and a stone heart, each with some magic resistance.
/// </summary>
public class BinlorHandler : BaseGodHandler
{
    /// <summary>
    /// Registers the nine event types this handler reacts to, on top of the two the base
    /// constructor already adds.
    /// </summary>
    public BinlorHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(BoonStoneSoupEvent));
        typeList.Add(typeof(BoonStoneSkinEvent));
        typeList.Add(typeof(BoonStoneFormEvent));
        typeList.Add(typeof(BoonStoneFistEvent));
        typeList.Add(typeof(BoonStoneHeartEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        GiveItem(new KnockBackGlyph());
    }

    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        Like(1, "GodHappy_Binlor_01");
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        Like(5, "GodHappy_Binlor_02");
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // A zero-cost cast is ignored, so only spells that actually drained mana cost a point of
        // piety.
        if (_event.manaCost > 0)
            Dislike(1, "GodAngry_Binlor_01");
    }

    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        Dislike(2, "GodAngry_Binlor_02");
    }

    public virtual void ProcessGameEvent(BoonStoneSoupEvent _event)
    {
        // When TakeBoon returns false, nothing is given and no piety is spent. This happens when
        // the piety falls short, the boon is used up and not repeatable, or the event names
        // another god.
        if (!TakeBoon(_event))
            return;
        GiveItem(new WallBlastGlyph());
    }

    public virtual void ProcessGameEvent(BoonStoneSkinEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        WipeWalls(3);
        PlayerStoneSkinHandler.AddStoneSkin(GameManager.player, 3);
        AddMagicResist(GameManager.player, 3);
    }

    public virtual void ProcessGameEvent(BoonStoneFormEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        WipeWalls(10);
        GameManager.player.BaseDamage += 3;
        AddMagicResist(GameManager.player, 5);
    }

    public virtual void ProcessGameEvent(BoonStoneFistEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        WipeWalls(20);
        PlayerObject player = GameManager.player;
        player.Effects.AddEffectInstance(typeof(KnockBackEffect), new KnockBackEffect(player.Effects, 20));
        AddMagicResist(player, 5);
    }

    public virtual void ProcessGameEvent(BoonStoneHeartEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        WipeWalls(15);
        GameManager.player.HealthMax += 5;
        AddMagicResist(GameManager.player, 3);
    }

    /// <summary>
    /// The given number of walls nearest the player crumble (no piety for them).
    /// </summary>
    protected void WipeWalls(int _count)
    {
        GridLevel level = GameManager.gridManager.CurrentGrid;
        PlayerObject player = GameManager.player;
        List<GridPos> walls = new List<GridPos>();
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                // Only destructible terrain is collected, so indestructible walls never count
                // towards _count.
                if (level.terrain[x, y].IsDestructible)
                    walls.Add(new GridPos(x, y));
            }
        }
        // Sorts by Manhattan distance from the player, nearest first. For example, from (5,5) a
        // wall at (6,7) and one at (2,5) both score 3, and the order between such ties is left to
        // List.Sort.
        walls.Sort(delegate(GridPos a, GridPos b)
        {
            int da = Mathf.Abs(a.x - player.GridPosX) + Mathf.Abs(a.y - player.GridPosY);
            int db = Mathf.Abs(b.x - player.GridPosX) + Mathf.Abs(b.y - player.GridPosY);
            return da.CompareTo(db);
        });
        // Stops at _count or when the list runs out, so a level with fewer destructible walls than
        // asked simply loses all of them.
        for (int i = 0; i < walls.Count && i < _count; i++)
        {
            // The removals are only queued here, so the walls are still standing when this method
            // returns.
            EventManager.AddEvent(new WallRemoveNoPietyEvent(level, walls[i]));
        }
    }
}
