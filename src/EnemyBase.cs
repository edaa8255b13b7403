/*
 * Models one enemy: level-scaled health and damage, its sprite, level badge and mini health bar
 * inside one container, its grid cell, and the effect-driven reactions to damage, death and
 * healing. A subclass constructor sets name, spriteNumber, hue and effects after the base
 * constructor. Setup must then run, because SetupGraphic reads Level, effects and the sprite
 * fields, and PlaceInGrid, Conceal and Show need the container and graphic it builds. TakeDamage
 * and AddHealth both redraw the bar through SetMiniHealthBar and queue most follow-up work as
 * EventManager events. Kill tears down sprites and handlers.
 */
using System;
using System.Linq;
using UnityEngine;

public class EnemyBase : ActorBase
{
    protected bool isBoss; //indicates that this is a super-enemy of one sort or another
	/// <summary>
	/// Starts true and is cleared by every GetHitRotation call, so it marks whether lastHitRotation
	/// has ever been handed out.
	/// </summary>
	protected bool noLastHit;
    protected int health;
    protected int healthMax;
    protected int damage;
    protected int level;
    protected float toughnessHealth;    //modifier for health calculation - 1.0 is normal
    protected float toughnessDamage;    //modifier for damage calculation - 1.0 is normal
    protected float hitDelay;           //size of the delay pause for this specific impact
    protected EffectManager effects;
    protected DamageTypeEnum damageType;
    protected string spriteName;
    protected string name;
    protected string codexName;
    /// <summary>
    /// GetSprite uses this number when it is above 0 and falls back to spriteName otherwise.
    /// </summary>
    public int spriteNumber;

    private SpriteBase healthBar;
    private SpriteBase healthBarBack;
    private SpriteBase healthBarOver;
    /// <summary>
    /// Width of each mini health bar strip in the 1×1 container; the strips sit at x = 1 - width,
    /// i.e. 0.94.
    /// </summary>
    private float miniHealthBarWidth = 0.06f;
    protected SpriteBase graphic;
    protected SpriteBase levelIndicator;
    protected float hueShift;
    protected bool spriteFlip;
    /// <summary>
    /// Replaced on each Conceal call by a new indicator at the current cell.
    /// </summary>
    private GenericEnemyIndicator scoutIndicator;
    /// <summary>
    /// Both stay -1 until PlaceInGrid runs, which is how PlaceInGrid knows there is no old cell to
    /// clear.
    /// </summary>
    protected int gridPosX;
    protected int gridPosY;
    /// <summary>
    /// Normally an EnemyRegenHandler, but AddRegenHandler and AddHealth also handle an
    /// EnemyPoisonHandler stored here.
    /// </summary>
    protected GameEventHandler regenHandler;
    protected GameEventHandler levelIndicatorHandler;
    protected TextManager textManager;  //just update off the text manager
    protected InventoryItem dropItem;   //item that is dropped by this kind of enemy
    protected GridLevel parentLevel;
    /// <summary>
    /// Cleared by lethal TakeDamage and by Kill; TakeDamage ignores hits while false, and a
    /// death-protection save sets it back to true.
    /// </summary>
    protected bool isAlive;
    protected bool showCodex;
    /// <summary>
    /// Cached by GetHitRotation when asked to recalculate and returned unchanged otherwise.
    /// </summary>
    protected Quaternion lastHitRotation;

    // Stuff used to animate enemies dying.
    // enemyContainer used for position, and referencing the sprite properly - EnemyIndicators not put into Animation
    // animObj holds the special death animation that replases the container in this case - remember to kill it when it's time
    protected DDGameObject enemyContainer;
    public AnimMultiCurve animObj;

    public EnemyBase(int _level)
    {
        // Only stores values; no graphics or health exist until Setup runs, since subclass
        // constructors set spriteNumber, name and effects after this body returns.
        level = _level;
        toughnessHealth = 1.0f;
        toughnessDamage = 1.0f;
        hueShift = 0.0f;
        spriteFlip = false;
        // -1 marks the enemy as not yet placed on any grid.
        gridPosX = -1;
        gridPosY = -1;

        textManager = TextManager.getTextManager();

        //set default damage settings
        damageType = DamageTypeEnum.Physical;
        // Created here so subclass constructors can add effects straight after base().
        effects = new EffectManager(Affects.Enemy);
        effects.AllowDoubleLines = true;
        dropItem = null;

        isBoss = false;
        isAlive = true;
        // Empty means CodexName falls back to name.
        codexName = string.Empty;
        showCodex = true;
		noLastHit = true;
    }

    #region Accessors/Mutators
    public GameEventHandler RegenHandler
    {
        get
        {
            return regenHandler;
        }
        set
        {
            regenHandler = value;
        }
    }

    public float HueShift
    {
        get
        {
            return hueShift;
        }
    }

    public bool IsBoss
    {
        get
        {
            return isBoss;
        }
        set
        {
            isBoss = value;
        }
    }

    public float ToughnessHealth
    {
        get { return toughnessHealth; }
        set
        {
            toughnessHealth = value;
        }
    }

    public float ToughnessDamage
    {
        get { return toughnessDamage; }
        set
        {
            toughnessDamage = value;
        }
    }

    public int Health
    {
        get
        {
            return health;
        }
        set
        {
            health = value;
        }
    }

    public int HealthMax
    {
        get
        {
            return healthMax;
        }
        set
        {
            healthMax = value;
        }
    }

    public int Damage
    {
        get
        {
            return damage;
        }
        set
        {
            damage = value;
        }
    }

    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    public string CodexName
    {
        get
        {
            if (codexName != string.Empty)
            {
                return codexName;
            }

            return name;
        }
        set
        {
            codexName = value;
        }
    }

    public int GridPosX
    {
        get
        {
            return gridPosX;
        }
    }

    public int GridPosY
    {
        get
        {
            return gridPosY;
        }
    }

    public DamageTypeEnum DamageType
    {
        get
        {
            return damageType;
        }
        set
        {
            damageType = value;
        }
    }

    public EffectManager Effects
    {
        get
        {
            return effects;
        }
    }

    public InventoryItem DropItem { get { return dropItem; } set { dropItem = value; } }
    public SpriteBase LevelIndicator { get { return levelIndicator; } }
    public GridLevel ParentLevel { get { return parentLevel; } }
    public int SpriteNum { get { return spriteNumber; } }
    public string SpritePortrait { get { return spriteName; } set { spriteName = value; } }
    public bool SpriteFlipped { get { return spriteFlip; } }
    public bool ShowCodex { get { return showCodex; } }
	public bool NoLastHit { get { return noLastHit; } set{ noLastHit = value;} }
    public float HitDelay { get { return hitDelay; } set { hitDelay = value; } }
    public bool IsAlive { get { return isAlive; } set { isAlive = value; } }
    #endregion

    /// <summary>
    /// Centralizes much of the work done in the constructor so that things get setup more quickly.  Called only during construction or after level-up.
    /// </summary>
    public void Setup()
    {
        UnityEngine.Resources.Load(GetPortrait_SpriteName());
        // SetupGraphic runs before SetupLife, so on the first call SetMiniHealthBar sees Health
        // and HealthMax both 0 and hides the bars; SetupLife then fills health without redrawing
        // them.
        SetupGraphic();
        SetupLife();
        // SetupLife and SetupDamage are virtual, so subclass multipliers are applied on top of the
        // level formulas here.
        SetupDamage();
    }

    /// <summary>
    /// Sets the enemy adjusted level - number from 1 -> enemyMaxLevel
    /// </summary>
    /// <param name="_level"></param>
    public void SetEnemyLevel(int _level)
    {
        // Same level is a no-op; otherwise the graphics tied to the old level are rebuilt while
        // the current health fraction carries over. Assumes the enemy is already placed, since
        // parentLevel is reused below.
        if (_level != level)
        {
            // Fraction is taken before Setup resets health to full, e.g. 10 of 20 = 0.5.
            float healthPercentage = (float)Health / (float)healthMax;
            if (levelIndicator != null)
            {
                levelIndicator.Destroy();
            }
            if (levelIndicatorHandler != null)
            {
                EventManager.RemoveHandler(levelIndicatorHandler);
            }
            // Bars are destroyed because SetupGraphic always builds new ones; graphic and
            // enemyContainer survive because SetupGraphic reuses them when they already exist.
            if (healthBar != null)
            {
                healthBar.Destroy();
            }
            if (healthBarBack != null)
            {
                healthBarBack.Destroy();
            }
            if (healthBarOver != null)
            {
                healthBarOver.Destroy();
            }
            // Level must change before Setup, which reads it for health, damage and the badge
            // sprite.
            level = _level;
            Setup();
            // Placing again at the same cell re-adds the container and the grid entry and
            // reapplies Show/Conceal visibility.
            PlaceInGrid(parentLevel, GridPosX, gridPosY);

            // Zeroing then adding restores the saved fraction through AddHealth, which clamps and
            // redraws the bar: 0.5 of a new HealthMax of 30 gives 15.
            Health = 0;
            AddHealth((int)Mathf.FloorToInt(healthPercentage * healthMax));
            // Ensures a regen handler exists now that health may be below the new maximum; an
            // existing one is not duplicated.
            AddRegenHandler();
            // Asks the effect manager to drop the PoisonStackEnemyEffect entry after the level
            // change.
            Effects.RemoveEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(Effects, 0, this));
        }
    }

    /// <summary>
    /// Applies Toughness to base damage and health
    /// </summary>
    public virtual void ApplyToughness()
    {
        //redo the health & damage based on toughness
        SetupLife();
        // Both recompute from Level, so they also reset Health to the full new maximum and any
        // damage taken is discarded.
        SetupDamage();
    }

    /// <summary>
    /// Computes Damage based off Level
    /// </summary>
    protected virtual void SetupDamage()
    {
        // Damage is 3 plus (2 + i) for each level i from 2 up: level 3 gives 3 + 4 + 5 = 12; level
        // 1 or below keeps 3.
        int newDamage = 3;
        if (Level > 1)
        {
            for (int i = 2; i <= Level; i++)
            {
                newDamage += (2 + i);
            }
        }

        Damage = newDamage;
        // Toughness scales the total and floors it: 12 at toughness 1.5 gives 18.
        Damage = Mathf.FloorToInt((float)Damage * toughnessDamage);
    }

    /// <summary>
    /// Computes Health based off level
    /// </summary>
    protected virtual void SetupLife()
    {
        //health
        int newHealth = 6;
        // Health is 6 plus (5 + 2i) for each level i from 2 up: level 3 gives 6 + 9 + 11 = 26, and
        // toughness 1.5 then gives 39.
        if (Level > 1)
        {
            for (int i = 2; i <= Level; i++)
            {
                newHealth += (5 + i * 2);
            }
        }

        newHealth = Mathf.FloorToInt((float)newHealth * toughnessHealth);

        // Both are set, so calling this refills health; overrides that scale HealthMax must reset
        // Health to match.
        Health = newHealth;
        HealthMax = newHealth;
    }

    /// <summary>
    /// Acquires a sprite for the enemies graphic.  If the spriteNumber is unset, it will use
    /// the string name instead, returning a dynamically loaded portrait.
    /// </summary>
    /// <param name="_inGameWidth"></param>
    /// <param name="_inGameHeight"></param>
    /// <returns></returns>
    public SpriteBase GetSprite(float _inGameWidth, float _inGameHeight)
    {
        // spriteNumber above 0 selects a numbered sprite; zero or less loads spriteName with a
        // Vector4 of (0, 0, 30, 30).
        SpriteBase retval;
        if (spriteNumber > 0)
        {
            retval = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, _inGameWidth, _inGameHeight, hueShift);
        }
        else
        {
            retval = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0.0f, 0.0f, 30.0f, 30.0f), _inGameWidth, _inGameHeight, hueShift);
        }

        if (spriteFlip)
        {
            // Flipping swaps the UVs of vertices 0 and 1 and of 2 and 3, mirroring the texture on
            // the quad; it expects a four-vertex mesh.
            Mesh mesh = ((MeshFilter)retval.GetComponent("MeshFilter")).mesh;

            Vector2[] uvs = new Vector2[4];
            uvs[0] = mesh.uv[1];
            uvs[1] = mesh.uv[0];
            uvs[2] = mesh.uv[3];
            uvs[3] = mesh.uv[2];

            mesh.uv = uvs;
        }

        return retval;
    }

    /// <summary>
    /// Works out a default portrait sprite based off of the enemy number, or
    /// if that fails, returns the unknown enemy portrait
    /// </summary>
    /// <returns></returns>
    public string GetPortrait_SpriteName()
    {
        // An explicitly set SpritePortrait path wins; otherwise spriteNumber picks a portrait
        // name, and any number not listed maps to Unknown.
        if (spriteName == null)
        {
            string returnSpriteValue = string.Empty;

            // Two numbered ranges are matched, 5120–5134 and 8192–8203; e.g. DoomArmour's 8192 + 7
            // = 8199 resolves to AnimatedArmor.
            switch (spriteNumber)
            {
                case 5120:
                    returnSpriteValue = "Goat";
                    break;
                case 5121:
                    returnSpriteValue = "Zombie";
                    break;
                case 5122:
                    returnSpriteValue = "MeatMan";
                    break;
                case 5123:
                    returnSpriteValue = "Goblin";
                    break;
                case 5124:
                    returnSpriteValue = "Druid";
                    break;
                case 5125:
                    returnSpriteValue = "Serpent";
                    break;
                case 5126:
                    returnSpriteValue = "Vampire";
                    break;
                case 5127:
                    returnSpriteValue = "Plant";
                    break;
                case 5128:
                    returnSpriteValue = "AcidPlant";
                    break;
                case 5129:
                    returnSpriteValue = "PoisonPlant";
                    break;
                case 5130:
                    returnSpriteValue = "ManaburnPlant";
                    break;
                case 5131:
                    returnSpriteValue = "BarbPlant";
                    break;
                case 5132:
                    returnSpriteValue = "Gorgon";
                    break;
                case 5133:
                    returnSpriteValue = "Naga";
                    break;
                case 5134:
                    returnSpriteValue = "Bandit";
                    break;

                case 8192:
                    returnSpriteValue = "Golem";
                    break;
                case 8193:
                    returnSpriteValue = "GooBlob";
                    break;
                case 8194:
                    returnSpriteValue = "Troll";
                    break;
                case 8195:
                    returnSpriteValue = "Djinn";
                    break;
                case 8196:
                    returnSpriteValue = "Imp";
                    break;
                case 8197:
                    returnSpriteValue = "DragonSpawn";
                    break;
                case 8198:
                    returnSpriteValue = "Wraith";
                    break;
                case 8199:
                    returnSpriteValue = "AnimatedArmor";
                    break;
                case 8200:
                    returnSpriteValue = "Minotaur";
                    break;
                case 8201:
                    returnSpriteValue = "Ratling";
                    break;
                case 8202:
                    returnSpriteValue = "Revenant";
                    break;
                case 8203:
                    returnSpriteValue = "Glenrick";
                    break;

                default:
                    returnSpriteValue = "Unknown";
                    break;
            }

            // GetPortrait compares against this exact prefix plus Unknown, so a change to the
            // folder here must be made there too.
            return "textures/Portraits/Enemy/" + returnSpriteValue;
        }
        else
        {
            return spriteName;
        }
    }

    /// <summary>
    /// Creates a sprite representation from the image file named
    /// spriteName. If _portraitName is not null, this is used
    /// instead.
    /// </summary>
    /// <returns></returns>
    public SpriteBase GetPortrait(float _inGameWidth = 2f, float _inGameHeight = 2f)
    {
        SpriteBase retval;

        // if the asset is invalid (unknown) then do NOT try to flip the image!
        bool isValidPortrait = true;
        // This local shadows the spriteName field and holds the resolved path.
        string spriteName = GetPortrait_SpriteName();
        // Unknown portraits are never flipped; all others follow spriteFlip.
        if (spriteName == "textures/Portraits/Enemy/Unknown")
        {
            isValidPortrait = false;
        }

        // Portraits load with a (0, 0, 128, 128) Vector4 and default to a 2×2 in-game size.
        retval = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0.0f, 0.0f, 128f, 128f), _inGameWidth, _inGameHeight, hueShift);

        if (spriteFlip && isValidPortrait)
        {
            Mesh mesh = ((MeshFilter)retval.GetComponent("MeshFilter")).mesh;

            Vector2[] uvs = new Vector2[4];
            uvs[0] = mesh.uv[1];
            uvs[1] = mesh.uv[0];
            uvs[2] = mesh.uv[3];
            uvs[3] = mesh.uv[2];

            mesh.uv = uvs;
        }

        return retval;
    }

    /// <summary>
    /// Sets up the graphic for use after spriteNumber and spriteName are set.
    /// </summary>
    protected void SetupGraphic()
    {
        // The container and graphic are created once and kept across level-ups; SetEnemyLevel
        // relies on this and only destroys the badge and bars.
        if (enemyContainer == null)
        {
            enemyContainer = DDGameObject.CreateNew(1f, 1f);
        }
        if (graphic == null)
        {
            // The graphic fills the 1×1 container and sits at its origin.
            graphic = GetSprite(1f, 1f);
            enemyContainer.AddChild(graphic);
            graphic.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        //check to see if this has been awarded with experience (Experience affects don't have level indicators)
        if (!Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // Badge sprite number is 0x1C00 with Level - 1 OR'd into its low bits, so level 1 uses
            // 0x1C00 and level 3 uses 0x1C02, consecutive while Level - 1 stays below 0x400.
            levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x1C00 | (Level - 1), 0.8f, 0.8f);
            enemyContainer.AddChild(levelIndicator);
            levelIndicator.transform.localPosition = new Vector3(0f, 0f, -0.3f);

            // One handler is registered per badge; SetEnemyLevel and Kill remove it.
            levelIndicatorHandler = new EnemyLevelIndicatorHandler(this);
            EventManager.AddHandler(levelIndicatorHandler);
        }

        //setup the mini-healthbar
        SetupMiniHealthbar();

        // Effects are bound to the graphic last, once the sprite exists.
        effects.SetInGameObject(graphic);
    }

    protected virtual void SetupMiniHealthbar()
    {
        //setup the mini-healthbar
        healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        // Three strips share the container's right edge at different depths: red at z -0.2, green
        // at -0.3 and yellow at -0.4. SetMiniHealthBar sets their heights, so red shows wherever
        // green falls short.
        enemyContainer.AddChild(healthBar);
        healthBar.SetColor(Color.green, 0.0f);
        healthBar.Height = 1.0f;
        healthBar.Width = miniHealthBarWidth;
        healthBar.transform.localPosition = new Vector3(1.0f - miniHealthBarWidth, 0f, -0.3f);

        healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        enemyContainer.AddChild(healthBarBack);
        healthBarBack.SetColor(Color.red, 0.0f);
        healthBarBack.Height = 1.0f;
        healthBarBack.Width = miniHealthBarWidth;
        healthBarBack.transform.localPosition = new Vector3(1.0f - miniHealthBarWidth, 0f, -0.2f);

        healthBarOver = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        enemyContainer.AddChild(healthBarOver);
        healthBarOver.SetColor(Color.yellow, 0.0f);
        healthBarOver.Height = 1.0f;
        healthBarOver.Width = miniHealthBarWidth;
        healthBarOver.transform.localPosition = new Vector3(1.0f - miniHealthBarWidth, 0f, -0.4f);
        // Yellow starts hidden; SetMiniHealthBar only shows it when health exceeds max.
        healthBarOver.Visible = false;

        SetMiniHealthBar();
    }

    /// <summary>
    /// Applies a variety of settings to cause the enemy sprite to be concealed, creates a GenericEnemyIndicator
    /// to tell the player there's something there, if something wants ti.
    /// </summary>
    public void Conceal()
    {
        // Needs Setup to have run, since graphic is dereferenced; the mini health bars keep their
        // current visibility.
        scoutIndicator = new GenericEnemyIndicator(parentLevel, gridPosX, gridPosY);
        graphic.Visible = false; //conceal the enemy
        if (levelIndicator != null)
        {
            levelIndicator.Visible = false; //also conceal the enemy level
        }
    }

    /// <summary>
    /// Returns this sprite to normal, and cancels any indicators.
    /// </summary>
    public void Show()
    {
        // Bars are only hidden here, at full or over-full health; otherwise their visibility stays
        // whatever SetMiniHealthBar last set.
        graphic.Visible = true;
        if (levelIndicator != null)
        {
            levelIndicator.Visible = true;
        }
        if (health >= healthMax)
        {
            healthBar.Visible = false;
            healthBarBack.Visible = false;
            healthBarOver.Visible = false;
        }
    }

    /// <summary>
    /// Returns the enemy's minimum health to 1, used in traps
    /// </summary>
    /// <param name="_damage"></param>
    public void TakeNonLethalDamage(int _damage)
    {
        // Caps the hit at Health - 1 so the enemy is left at 1: 9 damage at 5 health becomes 4. At
        // 0 health the cap is -1, which TakeDamage ignores because health is not above 0.
        int damage = _damage;
        if (damage > (Health - 1))
        {
            damage = Health - 1;
        }
        // Goes through the one-argument overload, so poison is popped as for any hit.
        TakeDamage(damage);
    }

    public virtual void TakeDamage(int _damage, bool _popsPoison)
    {
        // Hits on an enemy that is dead or at 0 health do nothing, including no poison or slow
        // side effects.
        if (health > 0 && isAlive)
        {
            if ( _popsPoison )
            {
                EventManager.AddEvent(new EnemyPoisonCureEvent());
            }

            // Any hit on a slowed enemy queues slow removal at the end of the queue.
            if (Effects.CheckEffect(typeof(SlowedEffect)))
            {
                EventManager.AddEventAtEndOfQueue(new EnemyRemoveSlowEvent(this));
            }

            // The bar is redrawn from the raw, possibly negative, health before death handling
            // clamps it to 0.
            health -= _damage;
            SetMiniHealthBar();

            //Check for death
            if (Health <= 0)
            {
                // Death outcomes are checked in order: death protection, then revive, then real
                // death; only the first that applies runs.
                isAlive = false;
                Health = 0;
                
                if (Effects.CheckEffect(typeof(DeathProtectionEffect)))
                {
                    EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(gridPosX, gridPosY), 0.1f));
                    // Consumes one DeathProtectionEffect and restores exactly 1 health through
                    // AddHealth, so the bar updates and the enemy stays in place.
                    Effects.RemoveEffect(typeof(DeathProtectionEffect));
                    Health = 0;
                    AddHealth(1);
                    isAlive = true;
                    // Each save costs 15% damage, rounded with Mathf.Round: 10 becomes 8 (8.5
                    // rounds to even) and 7 becomes 6.
                    Damage = (int)Mathf.Round(Damage * 0.85f);
                    EventManager.AddEvent(new UIRefreshTabPanelsEvent());
                }
                else if (Effects.CheckEffect(typeof(ReviveEffect)))
                {
                    // Revive replaces this object: the trigger is pointed at this cell and level
                    // and queued, and this enemy is killed and removed from the grid. isAlive
                    // stays false, so the post-hit checks below are skipped.
                    Health = 0;

                    ReviveEffect reviveEffect = (ReviveEffect)Effects.GetEffectInstance(typeof(ReviveEffect));
                    reviveEffect.reviveTrigger.gridX = gridPosX;
                    reviveEffect.reviveTrigger.gridY = gridPosY;
                    reviveEffect.reviveTrigger.parentLevel = parentLevel;

                    // The animation is only queued when the enemy's level is the one currently
                    // shown.
                    if(parentLevel == GameManager.gridManager.CurrentGrid)
                    {
                        EventManager.AddEvent(new AnimLevelUpEvent(gridPosX, gridPosY, 0.1f));
                    }                    
                    EventManager.AddEvent(reviveEffect.reviveTrigger);

                    if (parentLevel.IsRevealed(gridPosX, gridPosY))
                    {
                        EventManager.AddEvent(new RevealEvent(parentLevel, gridPosX, gridPosY, false, false));
                    }

                    EventManager.AddEvent(new MouseOverGridEvent(new GridPos(GridPosX, GridPosY)));
                    Kill();
                    parentLevel.RemoveEnemy(GridPosX, GridPosY);
                    GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
                    EventManager.AddEvent(new EnemyReviveEvent(this));
                    // If this enemy was the remembered selection, selection is cleared and
                    // re-queued at the same cell so it lands on whatever occupies it after the
                    // revive.
                    LastEnemySelectionHandler lastEnemySelectionHandler = (LastEnemySelectionHandler)EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));
                    if (lastEnemySelectionHandler != null && lastEnemySelectionHandler.Enemy == this)
                    {
                        lastEnemySelectionHandler.UnselectEnemy();
                        EventManager.AddEvent(new SelectEnemyAtPosEvent(new GridPos(gridPosX, gridPosY)));
                    }
                }
                else
                {
                    // On a real death both events credit GameManager.player, and the death
                    // animation receives the final hit's damage.
                    EventManager.AddEvent(new EnemyDeathEvent(GameManager.player, this));
                    EventManager.AddEvent(new AnimEnemyDeathEvent(this, GameManager.player, new GridPos(gridPosX, gridPosY), _damage, 0.1f));
                }
            }
            
            // Runs for surviving hits and for death-protection saves, not for revives or deaths.
            if (isAlive)
            {
                //Recreate Regen Handler
                AddRegenHandler();

                //Check for Separate Split
                if (Effects.CheckEffect(typeof(SpawnEffect)))
                {
                    // Every surviving hit queues a spawn of spawnType at this enemy's level and
                    // cell.
                    SpawnEffect spawnEffect = (SpawnEffect)Effects.GetEffectInstance(typeof(SpawnEffect));
                    EventManager.AddEvent(new EnemySpawnEvent(spawnEffect.spawnType, level, parentLevel, new GridPos(gridPosX, gridPosY), null));
                    if(parentLevel == GameManager.gridManager.CurrentGrid)
                    {
                        EventManager.AddEvent(new AnimLevelUpEvent(gridPosX, gridPosY, 0.1f));
                    }
                }

                //Check for Blink (uncontrolled!)
                if (Effects.CheckEffect(typeof(BlinkEffect)))
                {
                    // The destination comes from the level's random teleport picker; the blink
                    // itself runs at the end of the queue.
                    GridPos spawnLocation = parentLevel.GetMonsterTeleportLocation(RandomType.EnemyBlink);
                    EventManager.AddEventAtEndOfQueue(new EnemyBlinkEvent(this, spawnLocation, false));
                }

                // do this before the berserk stuff, just in case they die.
                if (Effects.CheckEffect(typeof(CowardlyEffect)))
                {
                    if (ParentLevel == GameManager.gridManager.CurrentGrid) // don't check for a level change
                    {
                        // run away until you're safe!
                        int runX = GridPosX - GameManager.player.GridPosX;
                        // The run vector points away from the player: enemy at (5, 3) and player
                        // at (2, 3) give (3, 0).
                        int runY = GridPosY - GameManager.player.GridPosY;
                        EventManager.AddEventAtEndOfQueue(new EnemyRetreatEvent(this, runX, runY));
                    }
                }

                //Check for reenGae
                if (Effects.CheckEffect(typeof(BerserkerEffect)) && Health <= HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage && !Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
                {
                    // Enrage is queued only while not already enraged and once health is at or
                    // below HealthMax × berserkPercentage: with 0.5 and max 20, a hit to 10 or
                    // below triggers it.
                    EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent( this ) ); //trigger reenGae on a delay once we've returned to moving enemies.
                }
            }
        }
    }

    public virtual void TakeDamage(int _damage)
    {
        // Default hits pop poison; callers pass false to the two-argument form to keep it.
        TakeDamage(_damage, true);
    }

    /// <summary>
    /// Add Regen Handler
    /// </summary>
    public void AddRegenHandler()
    {
        // A missing handler is created and registered. If the current one is exactly an
        // EnemyPoisonHandler (GetType does not match subclasses), only its OldRegenHandler is
        // filled when empty and nothing new is registered; any other handler is left alone.
        if (regenHandler == null)
        {
            regenHandler = new EnemyRegenHandler(this);
            EventManager.AddHandler(regenHandler);
        }
        else if (regenHandler.GetType() == typeof(EnemyPoisonHandler))
        {
            if (((EnemyPoisonHandler)regenHandler).OldRegenHandler == null)
            {
                ((EnemyPoisonHandler)regenHandler).OldRegenHandler = new EnemyRegenHandler(this);
            }
        }
    }

    /// <summary>
    /// Returns if enemy is immune to Magic type damage.
    /// </summary>
    /// <returns></returns>
    public bool IsMagicImmune()
    {
        return Effects.CheckEffect(typeof(ImmuneMagicEffect));
    }

    /// <summary>
    /// Returns enemy's magic resistsance for damage calcs
    /// </summary>
    /// <returns></returns>
    public int GetMagicResist()
    {
        // Resistance is a percentage; ImmuneMagicEffect is checked last, so it forces 100
        // regardless of MagicResistEffect.
        int returnResist = 0;
        if (Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            MagicResistEffect magicResistEffect = (MagicResistEffect)Effects.GetEffectInstance(typeof(MagicResistEffect));
            returnResist = magicResistEffect.resistancePercentage;
        }
        if (Effects.CheckEffect(typeof(ImmuneMagicEffect)))
        {
            returnResist = 100;
        }

        return returnResist;
    }

    /// <summary>
    /// Returns enemy's physical resistance for damage calcs
    /// </summary>
    /// <returns></returns>
    public int GetPhysicalResist()
    {
        // 0 when no PhysicalResistEffect is present.
        int returnResist = 0;
        if (Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            PhysicalResistEffect physResistEffect = (PhysicalResistEffect)Effects.GetEffectInstance(typeof(PhysicalResistEffect));
            returnResist = physResistEffect.resistancePercentage;
        }
        return returnResist;
    }

    /// <summary>
    /// Returns true if the player is within one space of the enemy, false otherwise
    /// </summary>
    /// <returns></returns>
    public bool HasAdjacentPlayer()
    {
        PlayerObject player = PlayerObject.GetPlayer();
        // Returns false when there is no player.
        if (player != null)
        {
            // Scans the 3×3 block around the enemy, diagonals included, and the enemy's own cell
            // also counts.
            for (int i = -1; i < 2; i++)
            {
                for (int j = -1; j < 2; j++)
                {
                    if (player.GridPosX == gridPosX + i && player.GridPosY == gridPosY + j)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void Kill()
    {
        // Each teardown is null-checked, so Kill works on a partly built enemy; handler fields are
        // nulled, so a later AddRegenHandler would create a fresh one.
        isAlive = false;
        if (enemyContainer != null )
        {
            enemyContainer.Destroy();          // destructor takes care of everything
        }
        if (animObj != null )
        {
            animObj.Destroy();
        }
        if (graphic != null)
        {
            graphic.Destroy();
        }
        if (regenHandler != null)
        {
            EventManager.RemoveHandler(regenHandler);
            regenHandler = null;
        }

        if (levelIndicatorHandler != null)
        {
            EventManager.RemoveHandler(levelIndicatorHandler);
            levelIndicatorHandler = null;
        }

        if (effects != null)
        {
            // Effects themselves are kept; only the portrait is cleared.
            effects.ClearPortrait();
        }

    }

    public virtual void AddHealth(int _health)
    {
        // The amount is added first and then capped at healthMax, so healing never leaves health
        // above max.
        health += _health;
        if (health >= healthMax)
        {
            health = healthMax;

            // Reaching full health ends regeneration: a poison handler removes itself through
            // RemovePoisonHandler, any other handler is unregistered, and the field is cleared.
            if (regenHandler != null)
            {
                if (regenHandler.GetType() == typeof(EnemyPoisonHandler))
                {
                    ((EnemyPoisonHandler)regenHandler).RemovePoisonHandler();
                }
                else
                {
                    EventManager.RemoveHandler(regenHandler);
                }
                regenHandler = null;
            }
        }

        //Go ahead and check for reenGae node
        SetMiniHealthBar();
        // Healing back above HealthMax × berserkPercentage while enraged undoes the enrage.
        if (Effects.CheckEffect(typeof(BerserkerEnragedEffect)) && Health > healthMax * ((BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect))).berserkPercentage && Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
            // Damage is divided by 1.5 and rounded up: 12 becomes 8 and 13 becomes 9.
            Damage = Mathf.CeilToInt(Damage / 1.5f);

            BerserkerEnragedEffect berserkerEnragedEffect = (BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect));
            // A BerserkerEffect with the same percentage is added back before the enraged one is
            // removed, so the enemy can enrage again on a later hit.
            Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, berserkerEnragedEffect.berserkPercentage));
            Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
        }
    }

    /// <summary>
    /// Places the enemy on a level
    /// </summary>
    /// <param name="_parentLevel"></param>
    /// <param name="_gridX"></param>
    /// <param name="_gridY"></param>
    public void PlaceInGrid(GridLevel _parentLevel, int _gridX, int _gridY)
    {
        // A previous position means the enemy is already on a grid; that cell is cleared on the
        // level passed in. enemyContainer must exist, so Setup has to run first.
        if (gridPosX >= 0 && gridPosY >= 0)
        {
            _parentLevel.RemoveEnemy(gridPosX, gridPosY);
        }

        parentLevel = _parentLevel;

        // The container becomes a child of the level, at z -1 with x and y equal to the cell
        // indices.
        _parentLevel.AddChild(enemyContainer);
        enemyContainer.transform.localPosition = new Vector3(_gridX, _gridY, -1.0f);

        gridPosX = _gridX;
        gridPosY = _gridY;
        _parentLevel.PlaceEnemy(_gridX, _gridY, this);

        // Visibility is reset here and hidden again on cells whose RevealLevel is 1.
        Show();

        if (_parentLevel.terrain[_gridX, _gridY].RevealLevel == 1)
        {
            Conceal();
        }
    }

    /// <summary>
    /// Used only for moving the enemy during combat.  Computes new grid location, reveal
    /// flag and adjusting enemy local position to get close to new grid pos.
    /// </summary>
    public virtual void MoveTo(int _gridX, int _gridY)
    {
        // The old cell is cleared and its path regenerated before gridPosX/Y change; doing it
        // afterwards would clear the destination instead.
        EventManager.AddEvent(new EnemyRemoveIndicatorEvent(new GridPos(gridPosX, gridPosY)));
        parentLevel.terrain[gridPosX, gridPosY].Enemy = null;
        parentLevel.terrain[gridPosX, gridPosY].Flags &= ~GridFlags.Occupied; //clear occupied flag
        GameManager.interfaceManager.pathManager.GeneratePath(gridPosX, gridPosY);
        gridPosX = _gridX;
        gridPosY = _gridY;
        // SetOccupied marks the new cell; the Occupied flag was cleared directly on the old one.
        parentLevel.SetOccupied(new GridPos(gridPosX, gridPosY));

        //adjust enemy container position
        enemyContainer.transform.localPosition = new Vector3(gridPosX, gridPosY, -1);
        parentLevel.terrain[gridPosX, gridPosY].Enemy = this;

        Show();
        if (parentLevel.terrain[gridPosX, gridPosY].RevealLevel == 1)
        {
            Conceal();
        }
        // Indicator removal for the old cell and re-evaluation for the new one are both queued,
        // not run at once.
        EventManager.AddEvent(new EnemyEvaluateIndicatorEvent(this));
    }

    /// <summary>
    /// Examine the various reasons for extra damage (or less DR)
    /// Note: this returns a positive number for ADDITIONAL DAMAGE!!
    /// </summary>
    /// <param name="_damage"></param>
    /// <returns></returns>
    public int CheckAdditionalDamage(int _damage)
    {
        // Returns a delta to add to _damage: corrosion adds its EffectCount, and damage reduction
        // subtracts its EffectCount but never more than _damage plus corrosion. Example: 5 damage,
        // corroded 2 and reduction 10 give +2 then -7, a delta of -5 and a total of 0.
        int extra = 0;

        //corroded
        if (Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            int corrodedAmount = ((CorrodedEffect)Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
            extra += corrodedAmount;
        }

        // damage reduction (i.e. ticker tape)
        if (Effects.CheckEffect(typeof(DamageReductionEffect)))
        {
            int resistAmount = ((DamageReductionEffect)Effects.GetEffectInstance(typeof(DamageReductionEffect))).EffectCount;
            if (resistAmount > (_damage + extra))
            {
                resistAmount = (_damage + extra); // apply just the DR that would save you from damage
            }
            extra -= resistAmount;
        }
        return extra;
    }

    /// <summary>
    /// Given attack info, calculate damage to use.  Adds in the player's damage reduction
    /// and resists (Physical or Magic), and returns the resulting damage.
    /// </summary>
    /// <param name="_attackInfo"></param>
    /// <returns></returns>
    public int CalcDamage(AttackInfoObject _attackInfo, int _customDamage)
    {
        int playerResist = 0;
        // MagicDamageEffect makes this enemy's attack use the player's magic resist, otherwise
        // physical; either is capped by its matching cap.
        if (Effects.CheckEffect(typeof(MagicDamageEffect)) )
        {
            playerResist = _attackInfo.playerMagicResist;
            if (playerResist > _attackInfo.playerMagicResistCap)
            {
                playerResist = _attackInfo.playerMagicResistCap;
            }

        }
        else
        {
            playerResist = _attackInfo.playerPhysicalResist;
            if (playerResist > _attackInfo.playerPhysicalResistCap)
            {
                playerResist = _attackInfo.playerPhysicalResistCap;
            }
        }

        // A _customDamage of -1 means use the base damage. Flat reduction comes first, then the
        // percent resist, floored: 20 base, reduction 5 and resist 30 give 15, then 15 -
        // floor(4.5) = 11.
        int damage = _attackInfo.enemyBaseDamage;
        if (_customDamage != -1)
        {
            damage = _customDamage;
        }

        //Now dependant on player's reflect
        damage = Mathf.Max(0, damage - _attackInfo.playerDamageReduction);

        //Now dependant on armor
        damage = Mathf.Max(0, damage - (int)Math.Floor(damage * (playerResist / 100.0f)));

        // Extra damage is added only if something got through or a positive custom damage was
        // given, so a positive custom hit absorbed to 0 still deals the extra, while a base hit
        // absorbed to 0 deals nothing.
        if (damage > 0 || _customDamage > 0) //Only allow extra damage on lasers, etc
        {
            damage += _attackInfo.enemyExtraDamage;
        }

        return damage;
    }

    public InfoPanelBase CreateInfoPanel(bool regularEnemyPanel)
    {
        // true selects the regular EnemyInfoPanel, false the selected-enemy panel.
        if (regularEnemyPanel)
        {
            return EnemyInfoPanel.CreateNew(this);
        }
        else
        {
            return EnemySelectedInfoPanel.CreateNew(this);
        }
    }

    public void SetMiniHealthBar()
    {
        // Does nothing until SetupMiniHealthbar has created the strips.
        if (healthBar != null)
        {
            // Full health hides all strips, below max shows green over red, and above max adds the
            // yellow overflow strip. AddHealth clamps at max, so overflow only arises when Health
            // is set directly.
            if (Health == HealthMax)
            {
                healthBar.Visible = false;
                healthBarBack.Visible = false;
                healthBarOver.Visible = false;
            }
            else if (Health < HealthMax)
            {
                healthBar.Visible = true;
                healthBarBack.Visible = true;
                healthBarOver.Visible = false;
            }
            else if (health > healthMax)
            {
                healthBar.Visible = true;
                healthBarBack.Visible = true;
                healthBarOver.Visible = true;
            }
            // Heights are fractions of healthMax and are skipped when it is 0: 15 of 20 gives
            // 0.75, and negative health gives 0.
            if (healthMax > 0)
            {
                healthBar.Height = Mathf.Max((float)health, 0) / healthMax;
                if(Health > HealthMax)
                {
                    healthBar.Height = 1f;
                    // Over max, green stays full and yellow shows the excess, capped at one full
                    // bar: 25 of 20 gives 0.25, and 50 of 20 gives 1.
                    healthBarOver.Height = Mathf.Min((float)health - (float)healthMax, (float)healthMax) / healthMax;
                }
            }
        }
    }

    public Quaternion GetHitRotation(bool _recalc)
    {
		// Without _recalc the cached rotation is returned, which is a default Quaternion if none
		// was ever computed.
		if (_recalc) {
			PlayerObject player = GameManager.player;
			// Offset from the enemy to the player in grid cells.
			Vector3 hitLoc = new Vector3 ((float)(player.GridPosX - gridPosX), (float)(player.GridPosY - gridPosY), 0f);
			// Crossing with back or forward picks the perpendicular whose y is never negative:
			// (dx, dy) becomes (-dy, dx) when dx > 0 and (dy, -dx) otherwise. A player straight
			// right or left gives up, and one straight above gives (1, 0).
			if (hitLoc.x > 0) {
				hitLoc = Vector3.Cross (hitLoc, Vector3.back);
			} else {
				hitLoc = Vector3.Cross (hitLoc, Vector3.forward); 
			}
			Quaternion baseRot = Quaternion.FromToRotation (Vector3.up, hitLoc);
			float flicker = UnityEngine.Random.Range (0.0f, 1.0f);
			// Half the time the direction is turned 180° about z, then up to ±30° of random tilt
			// is added.
			if (flicker < 0.5f) {
				baseRot = baseRot * Quaternion.AngleAxis (180.0f, Vector3.forward);
			}
			float randRot = UnityEngine.Random.Range (-30.0f, 30.0f); 
			lastHitRotation = baseRot * Quaternion.AngleAxis (randRot, new Vector3(0.0f,0.0f,1.0f));
        }
		// Cleared on every call, even when the cache is reused.
		noLastHit = false;
		return lastHitRotation;
    }
}
