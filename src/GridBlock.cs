/*
 * One cell of a grid level. It holds a bitfield of flags, its position, an occupying enemy, a list
 * of pickups and a list of sprites sorted by level, all parented under one sprite container. Fog
 * of war works through a black overlay sprite on the Reveal level: Scout and Reconceal dim it to
 * 75% black and conceal the contents, while Reveal destroys it, shows the contents and can queue a
 * reveal animation. Fracture covers a target sprite with random rectangular child pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GridBlock
{
    /// <summary>
    /// Scout moves this from 0 to 1, Reveal from 0 or 1 to 2, and Reconceal drops it from 2 back to
    /// 1.
    /// </summary>
    int revealLevel;

    /// <summary>
    /// The constructor forces z to -2; AddSprite reuses x and y as each sprite's local position.
    /// </summary>
    Vector3 position;

    bool full;

    /// <summary>
    /// Bitfield behind the Is* properties and Full; each setter sets or clears one bit and leaves
    /// the others alone.
    /// </summary>
    GridFlags flags;

    protected GridPos gridPos;

    public List<AppliedPattern> appliedPatterns;

    //Hack - this is used to remember which sprite was assigned for petrification
    protected int petrifiedSpriteNumber;

    /// <summary>
    /// Created once, lazily, and reused for every reveal animation event this cell queues.
    /// </summary>
    SpriteBase revealAnimationSprite;

    /// <summary>
    /// Pairs are kept in insertion order, and a level can hold several sprites; within a level that
    /// order sets the z stacking in AddSprite.
    /// </summary>
    List<KeyValuePair<SpriteLevel, SpriteBase>> sprites;
    /// <summary>
    /// Starts at -1; this class only stores it.
    /// </summary>
    int placementLevel = -1;

    EnemyBase enemy;

    List<PickupBase> items;

    GridLevel parentLevel;

    public DDGameObject spriteContainer;

    /// <summary>
    /// The order matters: the sprite list and the container must exist before HideCompletely,
    /// because AddSprite adds to both.
    /// </summary>
    public GridBlock(GridLevel _parentLevel, Vector3 _position)
    {
        parentLevel = _parentLevel;
        full = false;
        position = new Vector3(_position.x, _position.y, -2f);
        // The cast truncates, so a position of (3.7, 2.2) gives grid cell (3, 2).
        gridPos = new GridPos((int)_position.x, (int)_position.y);
        revealLevel = 0;
        items = new List<PickupBase>();
        sprites = new List<KeyValuePair<SpriteLevel, SpriteBase>>();
        spriteContainer = DDGameObject.CreateNew(1f, 1f);
        parentLevel.AddChild(spriteContainer);
        spriteContainer.transform.localPosition = new Vector3();
        // New cells start fully hidden under an opaque black overlay on the Reveal level.
        HideCompletely();
        flags = GridFlags.None;
        appliedPatterns = new List<AppliedPattern>();
        petrifiedSpriteNumber = -1;
        //Do this to assign the revealAnimationSprite
        GetRevalAnimationSprite();
    }

    //X and Y positions in the level
    public int x
    {
        get
        {
            return gridPos.x;
        }
    }

    public int y
    {
        get
        {
            return gridPos.y;
        }
    }

    public GridPos GridPos { get { return gridPos; } set { gridPos = value; } }

    public GridFlags Flags { get { return flags; } set { flags = value; } }

    public bool IsDestructible
    {
        get
        {
            return ((flags & GridFlags.Destructible) > 0);
        }
        set
        {
            if (value)
                flags |= GridFlags.Destructible;
            else
                flags &= ~GridFlags.Destructible;
        }
    }

    public bool IsPetrified
    {
        get
        {
            return ((flags & GridFlags.Petrified) > 0);
        }
        set
        {
            if (value)
                flags |= GridFlags.Petrified;
            else
                flags &= ~GridFlags.Petrified;
        }
    }

    //Hack - this is used to remember which sprite was assigned for petrification
    public int PetrifiedSpriteNumber
    {
        get
        {
            return petrifiedSpriteNumber;
        }
        set
        {
            petrifiedSpriteNumber = value;
        }
    }

    public bool IsPassable
    {
        get
        {
            return ((flags & GridFlags.Passable) > 0);
        }
        set
        {
            if (value)
                flags |= GridFlags.Passable;
            else
                flags &= ~GridFlags.Passable;
        }
    }

    public bool IsFlyable
    {
        get
        {
            return ((flags & GridFlags.Flyable) > 0);
        }
        set
        {
            if (value)
                flags |= GridFlags.Flyable;
            else
                flags &= ~GridFlags.Flyable;
        }
    }

    /// <summary>
    /// True when either the Destructible bit or the Petrified bit is set; there is no setter.
    /// </summary>
    public bool IsWall
    {
        get
        {
            return ((flags & GridFlags.Destructible) > 0 || (flags & GridFlags.Petrified) > 0);
        }
    }

    public int PlacementLevel
    {
        get
        {
            return placementLevel;
        }
        set
        {
            placementLevel = value;
        }
    }

    //Reveal level from 0 - unknown, 1 - scouted, 2 - revealed
    public int RevealLevel
    {
        get
        {
            return revealLevel;
        }
        set
        {
            revealLevel = value;
        }
    }

    public Vector3 Position
    {
        get
        {
            return position;
        }
        set
        {
            position = value;
        }
    }

    public bool Full
    {
        get
        {
            // An impassable cell always reads as full. The setter only changes Occupied, so
            // setting Full to false leaves an impassable cell full.
            return ((flags & GridFlags.Occupied) > 0) || ((flags & GridFlags.Passable) == 0);
        }
        set
        {
            if (value)
                flags |= GridFlags.Occupied;
            else
                flags &= ~GridFlags.Occupied;
        }
    }

    public EnemyBase Enemy
    {
        get
        {
            return enemy;
        }
        set
        {
            // This records the enemy in the private full field; the Full property is worked out
            // from flags and does not read that field.
            enemy = value;
            if (value == null)
                full = false;
            else
                full = true;
        }
    }

    public List<PickupBase> Items
    {
        get
        {
            return items;
        }
        set
        {
            items = value;
            // Reads value.Count, so assigning null throws a NullReferenceException.
            if (value.Count <= 0)
                full = false;
            else
                full = true;
        }
    }


    /// <summary>
    /// On its first call this makes a black sprite; every later call returns that same instance.
    /// </summary>
    protected SpriteBase GetRevalAnimationSprite()
    {
        if (revealAnimationSprite == null)
        {
            revealAnimationSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false, true);
            revealAnimationSprite.SetColor(Color.black, 0f);
        }

        return revealAnimationSprite;
    }

    /// <summary>
    /// Destroys any existing Reveal-level sprites, then adds exactly one new black blank sprite as
    /// the overlay.
    /// </summary>
    protected void HideCompletely()
    {
        RemoveSprite(SpriteLevel.Reveal);
        SpriteBase Sprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
        Sprite.SetColor(Color.black, 0f);
        AddSprite(Sprite, SpriteLevel.Reveal);
    }

    /// <summary>
    /// Matches the exact runtime type, so subclasses of T do not count. An empty list returns
    /// false.
    /// </summary>
    public bool HasPickupType<T>()
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetType() == typeof(T))
                return true;
        }
        return false;
    }


	//Reveal level from 0 - unknown, 1 - scouted, 2 - revealed
    public void Reveal()
    {
        // Does nothing once the cell is fully revealed, so calling it again queues no second
        // animation.
        if (revealLevel < 2)
        {
            List<SpriteBase> SpriteList = GetSprites(SpriteLevel.Reveal);
            // The animation is queued only when an overlay exists and this cell belongs to the
            // grid manager's current grid, so reveals on other levels happen with no animation.
            if (SpriteList.Count > 0 && GameManager.gridManager != null && parentLevel == GameManager.gridManager.CurrentGrid)
            {
                SpriteBase AnimSprite = GetRevalAnimationSprite();
                // Placed at the overlay's position shifted by (0.5, 0.5). This read happens before
                // RemoveSprite, which destroys the overlay.
                AnimSprite.transform.position = SpriteList[0].transform.position + new Vector3(0.5f, 0.5f, 0f);
                EventManager.AddEvent(new AnimRevealEvent(gridPos, AnimSprite, 0f));
            }
            
            RemoveSprite(SpriteLevel.Reveal);
            if (Enemy != null)
            {
                Enemy.Show();
                // Queues a codex entry for each effect type on the enemy whose ShowCodex check
                // passes, using the type's name as the key.
                foreach (Type EffectType in Enemy.Effects.GetEffectTypeList())
                {
                    if (Enemy.Effects.ShowCodex(EffectType))
                    {
                        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(EffectType.ToString()));
                    }
                }
            }
            
            foreach (PickupBase Pickup in items)
            {
                Pickup.Show(parentLevel);
            }
            revealLevel = 2;
            // Wall sprites are made visible at every reveal stage, scouted or revealed.
            List<SpriteBase> WallSprites = GetSprites(SpriteLevel.Wall);
            for (int i = 0; i < WallSprites.Count; i++)
            {
                WallSprites[i].Visible = true;
            }
        }
    }

    //Reveal level from 0 - unknown, 1 - scouted, 2 - revealed
    public void Scout()
    {
        // Only an unknown cell can be scouted; calling this on a revealed cell leaves it
        // unchanged.
        if (revealLevel == 0)
        {
            List<SpriteBase> SpriteList = GetSprites(SpriteLevel.Reveal);
            // Recreates the overlay if Reveal removed it or it was never made, so there is always
            // a sprite to dim.
            if (SpriteList.Count == 0)
            {
                HideCompletely();
                SpriteList = GetSprites(SpriteLevel.Reveal);
            }
            
            if (SpriteList.Count > 0)
            {
                SpriteBase Sprite = SpriteList[0];
                // 75% black leaves the floor faintly visible, while the enemy and pickups are
                // concealed below.
                Sprite.SetColor(new Color(0f, 0f, 0f, 0.75f), 0f);
            }
            
            revealLevel = 1;
            List<SpriteBase> WallSprites = GetSprites(SpriteLevel.Wall);
            for (int i = 0; i < WallSprites.Count; i++)
            {
                WallSprites[i].Visible = true;
            }
            if (Enemy != null)
            {
                Enemy.Conceal();
            }
            foreach (PickupBase Pickup in items)
            {
                Pickup.Conceal(parentLevel);
            }
        }
    }

    //Reveal level from 0 - unknown, 1 - scouted, 2 - revealed
    public void Reconceal()
    {
        // Runs only from level 2. It repeats Scout's steps to return the cell to the scouted
        // state.
        if (revealLevel == 2)
        {
            List<SpriteBase> SpriteList = GetSprites(SpriteLevel.Reveal);
            // Reveal destroyed the overlay, so it is normally rebuilt here.
            if (SpriteList.Count == 0)
            {
                HideCompletely();
                SpriteList = GetSprites(SpriteLevel.Reveal);
            }
            
            if (SpriteList.Count > 0)
            {
                SpriteBase Sprite = SpriteList[0];
                Sprite.SetColor(new Color(0f, 0f, 0f, 0.75f), 0f);
            }
            
            revealLevel = 1;
            List<SpriteBase> WallSprites = GetSprites(SpriteLevel.Wall);
            for (int i = 0; i < WallSprites.Count; i++)
            {
                WallSprites[i].Visible = true;
            }
            if (Enemy != null)
            {
                Enemy.Conceal();
            }
            foreach (PickupBase Pickup in items)
            {
                Pickup.Conceal(parentLevel);
            }
        }
    }

    /// <summary>
    /// Sets the render layer to 12 minus the level, so level 3 gets layer 9. It then restacks every
    /// sprite of the same level, starting at z equal to the level number and stepping down.
    /// </summary>
    public void AddSprite(SpriteBase _sprite, SpriteLevel _level)
    {
        sprites.Add(new KeyValuePair<SpriteLevel, SpriteBase>(_level, _sprite));

        spriteContainer.AddChild(_sprite);
        _sprite.gameObject.layer = 12 - (int)_level;
        float MinZ = (int)_level;
        // The step divides by the total sprite count across all levels, so one level's stack stays
        // within 0.8 of its integer z. With 4 sprites in total, two of them at level 2, those two
        // sit at z 2.0 and 1.8, and the earlier one gets the higher z.
        float DeltaZ = 0.8f / sprites.Count;
        foreach (KeyValuePair<SpriteLevel, SpriteBase> Sprite in sprites)
        {
            if (Sprite.Key == _level)
            {
                Sprite.Value.transform.localPosition = new Vector3(position.x, position.y, MinZ);
                MinZ -= DeltaZ;
            }
        }
    }

    /// <summary>
    /// Returns a new list on each call, so changing it does not change this block, but the sprites
    /// in it are the live ones.
    /// </summary>
    public List<SpriteBase> GetSprites(SpriteLevel _level)
    {
        List<SpriteBase> Sprites = new List<SpriteBase>();

        foreach (KeyValuePair<SpriteLevel, SpriteBase> Sprite in sprites)
        {
            if (Sprite.Key == _level)
            {
                Sprites.Add(Sprite.Value);
            }
        }

        return Sprites;
    }

    /// <summary>
    /// The clones have the same width and height. They are not added to this block's sprite list or
    /// container.
    /// </summary>
    public List<SpriteBase> GetSpritesCopy(SpriteLevel _level)
    {
        List<SpriteBase> Sprites = new List<SpriteBase>();

        foreach (KeyValuePair<SpriteLevel, SpriteBase> Sprite in sprites)
        {
            if (Sprite.Key == _level)
            {
                Sprites.Add(SpriteLoader.GetSpriteLoader().CloneSprite(Sprite.Value, Sprite.Value.Width, Sprite.Value.Height));
            }
        }

        return Sprites;
    }

    //Releases a sprite without destroying it
    public void ReleaseSprite(SpriteBase _currentSprite)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].Value == _currentSprite)
            {
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Same as ReleaseSprite, except each matching sprite is destroyed before its entry is removed.
    /// </summary>
    public void RemoveSprite(SpriteBase _currentSprite)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].Value == _currentSprite)
            {
                sprites[i].Value.Destroy();
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    public void RemoveSprite(SpriteLevel _currentlevel)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (sprites[i].Key == _currentlevel)
            {
                // Null entries are dropped without being destroyed; live sprites are hidden first
                // and then destroyed.
                if (sprites[i].Value != null)
                {
                    sprites[i].Value.Visible = false;
                    sprites[i].Value.Destroy();
                }
                sprites.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// The Reveal overlay is left in place, so clearing the visuals keeps the cell's fog-of-war
    /// state.
    /// </summary>
    public void ClearSprites()
    {
        RemoveSprite(SpriteLevel.Effects);
		RemoveSprite(SpriteLevel.Wall);
		RemoveSprite(SpriteLevel.Floor);
    }

    /// <summary>
    /// Each part is stored as a Vector4 of (xMin, yMin, xMax, yMax) in a unit square. A _pieces
    /// value of 2 or less still gives two parts, because the first cut is always made.
    /// </summary>
    public void Fracture(SpriteBase _targetSprite, int _pieces)
    {
        List<Vector4> Parts = new List<Vector4>();
        // Range(0, 0.8) plus 0.1 puts the first cut between 0.1 and 0.9, so neither half is
        // thinner than a tenth.
        float Limit = UnityEngine.Random.Range(0f, 0.8f)+0.1f;

        if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
        {
            Parts.Add(new Vector4(0f, 0f, Limit, 1f));
            Parts.Add(new Vector4(Limit, 0f, 1f, 1f));
        }
        else
        {
            Parts.Add(new Vector4(0f, 0f, 1f, Limit));
            Parts.Add(new Vector4(0f, Limit, 1f, 1f));
        }

        while (Parts.Count < _pieces)
        {
            float Area=0;
            int BestPart = 0;
            for (int i = 0; i < Parts.Count; i++)
            {
                // Picks the part with the largest area; because the comparison is strict, a tie
                // goes to the lower index.
                float TempArea = (Parts[i].z - Parts[i].x) * (Parts[i].w - Parts[i].y);
                if (TempArea > Area)
                {
                    BestPart = i;
                    Area = TempArea;
                }
            }
            Vector4 Current = Parts[BestPart];
            Parts.RemoveAt(BestPart);

            float Width = Current.z - Current.x;
            float Height = Current.w - Current.y;
            bool DivideHeight;
            // Cuts across the longer side to keep pieces close to square; a square part picks its
            // direction at random.
            if (Width == Height)
            {
                DivideHeight = (UnityEngine.Random.Range(0f, 1f) < 0.5f);
            } else {
                DivideHeight = (Width < Height);
            }

            if (DivideHeight)
            {
                // The cut falls between 10% and 90% of the part's height. For (0, 0.3, 0.5, 1),
                // Height is 0.7, so Limit is 0.3 + 0.07 + Range(0, 0.56), which lands between 0.37
                // and 0.93.
                Limit = UnityEngine.Random.Range(0f, Height * 0.8f) + 0.1f * Height + Current.y;
                Parts.Add(new Vector4(
                    Current.x,
                    Current.y,
                    Current.z,
                    Limit
                    ));
                Parts.Add(new Vector4(
                    Current.x,
                    Limit,
                    Current.z,
                    Current.w
                    ));
            }
            else
            {
                // Works the same way along x, using the part's width.
                Limit = UnityEngine.Random.Range(0f, Width * 0.8f) + 0.1f * Width + Current.x;
                Parts.Add(new Vector4(
                    Current.x,
                    Current.y,
                    Limit,
                    Current.w
                    ));
                Parts.Add(new Vector4(
                    Limit,
                    Current.y,
                    Current.z,
                    Current.w
                    ));
            }
        }

        // Each piece becomes a child of the target, sized to its rectangle and centred on it; for
        // example, (0, 0, 0.4, 1) gives a 0.4 by 1 sprite at local position (0.2, 0.5).
        for (int i = 0; i < Parts.Count; i++)
        {
            SpriteBase WallPart = SpriteLoader.GetSpriteLoader().CreateBlankSprite(Parts[i].z - Parts[i].x, Parts[i].w - Parts[i].y, false, true);
            _targetSprite.AddChild(WallPart);
            WallPart.transform.localPosition = new Vector3(
                Parts[i].x + (Parts[i].z - Parts[i].x) / 2,
                Parts[i].y + (Parts[i].w - Parts[i].y) / 2,
                0
                );
        }
    }
}
