/*
 * Holds the player's stats, grid position and on-board sprites, and turns most stat changes into
 * queued EventManager events that drive the UI, stat animations and recorded statistics.
 * SetupPlayer is the entry point. It creates the effect manager and inventory, sets default stats
 * and then race and class adjustments, registers the gameplay event handlers, builds the mini
 * health bar and level indicator, attaches the animated sprite, and logs run and preparation
 * statistics. Combat code calls CalcDamage, CheckAdditionalDamage, CheckReducedDamage and
 * CalcManaCost to derive numbers, and TakeDamage, AddHealth, AddMana and AddConversionAmount to
 * apply them. The Level setter and the health methods depend on sprites created during setup.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PlayerObject : DDGameObject, ActorBase
{
	// Base Stats
	private int health;
	private int healthMax;
	private int healthBonus;
	private int mana;
	private int manaMax;
	private int manaRegen;
	private int healthRegenBonus;
	private int healthPotionPower;
	private int manaPotionPower;
	private float healthRegen;
	private float hitDelay; //delays when the player will deal damage to the enemy, default of 0 delay
	private int stoneSkinValue;
	private int maxResistance; //The maximum resistance value on the player object to use when resisting damage on enemies
	
	private int level;
	private int experience;
	private int expNextLevel;
	private int totalExperience;
    private int piety;
    private int pietyMax;
	private int gridPosX;
	private int gridPosY;
	private int baseDamage;
	private int bonusDamagePercentage;
    private int onceOffBonusDamagePercentage;
    private int baseDamageIncrease;
	/// <summary>
	/// Number of times conversionAmount has reached conversionThreshold; it is sent with each
	/// PlayerConvertBonusEvent and is reset only in SetupStats.
	/// </summary>
	private int conversions;
	/// <summary>
	/// Progress toward the next conversion. It resets to zero, not to the overflow, when the
	/// threshold is reached.
	/// </summary>
	private int conversionAmount;
	private int conversionThreshold;
    private int gold;
    private int goldMax;
    private int manaCostModifier;
	private DamageTypeEnum damageType;
	
	//Health Bar
	private SpriteBase healthBar;
	private SpriteBase healthBarBack;
	private SpriteBase levelIndicator;
	/// <summary>
	/// Fraction of the tile width used by both mini health bar sprites. It also sets their x
	/// offset, so they sit against the tile's right edge.
	/// </summary>
	private float miniHealthBarWidth = 0.06f;
	
	protected PlayerRace playerRace;
	protected PlayerClass playerClass;
	protected string playerName;
	protected Inventory inventory;
    protected SpriteBase playerSprite;
	protected EffectManager effectManager;
	protected InterfaceAnchor anchor;
	
	/// <summary>
	/// Flags a grid cell needs for a path to succeed. It is exposed read-only through
	/// SuccessPathFlags and is not changed in this class.
	/// </summary>
	private GridFlags successPathFlags = GridFlags.Passable;
    /// <summary>
    /// Rotation from the last GetHitRotation(true) call. It is returned unchanged when a caller
    /// asks not to recalculate.
    /// </summary>
    protected Quaternion lastHitRotation;
	
	//Animation Things
    private bool isFemale;
    public AnimMultiCurve animMove;

    public GridPos GridPos
    {
        // Built fresh on each read from the two coordinates. Both coordinates are -1 from
        // SetupPlayer until moveToGridPos first runs.
        get { return new GridPos(gridPosX, gridPosY); }
    }

    public bool HasTakenPact
    {
        // True when any one of the six pact effects is active on the player's effect manager.
        get
        {
            if(effectManager.CheckEffect(typeof(AlchemistPactEffect))) return true;
            if(effectManager.CheckEffect(typeof(BodyPactEffect))) return true;
            if(effectManager.CheckEffect(typeof(MindPactEffect))) return true;
            if(effectManager.CheckEffect(typeof(ScholarPactEffect))) return true;
            if(effectManager.CheckEffect(typeof(SpiritPactEffect))) return true;
            if(effectManager.CheckEffect(typeof(WarriorPactEffect))) return true;
            return false;
        }
    }

    public int Gold
    {
        get { return gold; }
        set
        {
            // diff holds the old gold value, and the animation event receives the signed change:
            // going from 30 to 45 sends 15. Nothing is queued when the value is unchanged, and no
            // clamp against GoldMax happens here.
            int diff = gold;
            gold = value;
            if(gold != diff)
            {
                EventManager.AddEvent(new AnimGoldStatUpdateEvent(gold - diff, 0f));
            }
        }
    }

    public int GoldMax
    {
        get { return goldMax; }
        set { goldMax = value; }
    }

    public SpriteBase PlayerSprite
    {
		get { return playerSprite; }
    }
	
	public int StoneSkinValue{
		get {return stoneSkinValue;}
		set {stoneSkinValue = value;}
	}
	
	public int MaxResistance{
		get {return maxResistance;}
		set {maxResistance = value;}
	}
	
	public int HealthPotionPower{
		get {return healthPotionPower;}
		set {healthPotionPower = value;}
	}
	
	public int ManaPotionPower{
		get {return manaPotionPower;}
		set {manaPotionPower = value;}
	}
	
	public int HealthRegenBonus{
		get {return healthRegenBonus;}
		set {healthRegenBonus = value;}
	}
	
	public float HealthRegen{
		get {return healthRegen;}
		set {healthRegen = value;}
	}
	
	public int ManaRegen{
		get {return manaRegen;}
		set {manaRegen = value;}
	}

    public int Health
    {
        get { return health; }
        set
        {
            // The UI event is queued before the assignment, with the old value and the raw
            // requested value, which may be negative. Only the stored field is then clamped at
            // zero.
            EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this, health, value));
            health = value;
            if (health < 0) health = 0;
        }
    }

    public int HealthMax
    {
        get { return healthMax; }
        set
        {
            // If health was above the old maximum (an overheal), health may stay up to 1.5 times
            // the new maximum; otherwise it is clamped to the new maximum. Example: with max 10
            // and health 12, a new max of 8 gives a cap of 12, so health stays 12; with health 9
            // the cap would be 8. The maximum itself never drops below 1.
            int diff = healthMax;
            bool overheal = false;
            if(health > healthMax) overheal = true;

            healthMax = value;
            if (healthMax < 1)  healthMax = 1;
            int max = healthMax;
            if(overheal) max = (int)(healthMax*1.5f);
            if (health > max) health = max;
            EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this, health, health)); 
            if(diff != healthMax)
            {
                EventManager.AddEvent(new AnimHealthStatUpdateEvent(healthMax - diff, 0f));

                    //Check if the new max health went beyond 200
                if(diff < 200 && healthMax >= 200)
                {
                    EventManager.AddEvent(new RecordAchieveHealthEvent());  
                }
            }
        }
    }

    public int HealthBonus
    {
        get { return healthBonus; }
        set { healthBonus = value; }
    }

    public int Mana
    {
        get { return mana; }
        set
        {
            // There is no clamping here, so mana can exceed ManaMax or go negative through this
            // setter; AddMana applies the upper cap.
            EventManager.AddEvent(new UIUpdatePlayerManaEvent(this, mana, value));
            mana = value;
        }
    }

    public int ManaMax
    {
        get { return manaMax; }
        set
        {
            // The UI event is sent with the current mana before the maximum changes. The maximum
            // is floored at zero and the animation receives the signed difference.
            // RecordAchieveManaEvent fires only when the value crosses from below 25 to 25 or
            // more.
            int diff = manaMax;
            EventManager.AddEvent(new UIUpdatePlayerManaEvent(this, mana, mana));
            manaMax = value;
            if (manaMax < 0) manaMax = 0;

            if(manaMax != diff)
            {
                EventManager.AddEvent(new AnimManaStatUpdateEvent(manaMax - diff, 0f));

                    //Check if the new max mana went beyond 25
                if(diff < 25 && manaMax >= 25)
                {
                    EventManager.AddEvent(new RecordAchieveManaEvent());  
                }
            }
        }
    }
    
    public int ManaCostModifier
    {
        get { return manaCostModifier; }
        set { manaCostModifier = value; }
    }

    public int Piety
    {
        get { return piety; }
        set
        {
            // An animation event is queued only when four things hold: piety changed, the old
            // value was below pietyMax, the new value is not exactly pietyMax, and the value
            // either fell or is still positive. Example with max 100: 40 to 60 animates +20, 40 to
            // 100 sends nothing, and 20 to 0 animates -20.
            int diff = piety;
            piety = value;
            if(piety != diff && diff < pietyMax && piety != pietyMax && (diff > piety || piety > 0))
            {
                EventManager.AddEvent(new AnimPietyStatUpdateEvent(piety - diff, 0f));
            }
        }
    }

    public int PietyMax
    {
        get { return pietyMax; }
        set { pietyMax = value; }
    }
	
	public int GridPosX{
		get {return gridPosX;}
	}
	
	public int GridPosY{
		get {return gridPosY;}
	}

	public float Damage
	{
		get {
            // Applies the bonus percentage to the weakened-adjusted base, rounding the bonus down,
            // then floors the total at zero. Example: an adjusted base of 7 with 50 percent gives
            // 7 + floor(3.5) = 10.
            int damage = AdjustedBaseDamage + (int)Math.Floor(AdjustedBaseDamage * (bonusDamagePercentage/100f));
            if(damage < 0) damage = 0;
            return damage;
            }
	}

    public int BaseDamage
    {
        get { return baseDamage; }
        set
        {
            // The UI damage event is queued before the new value is stored, even when the value
            // does not change. The animation event carries only the signed change, with false as
            // its last argument where BonusDamagePercentage passes true.
            int oldBaseDamage = baseDamage;
            EventManager.AddEvent(new UIPlayerDamageEvent(this));

            baseDamage = value;
            if(baseDamage != oldBaseDamage)
            {
                EventManager.AddEvent(new AnimAttackStatUpdateEvent(baseDamage - oldBaseDamage, 0f, false));
            }
        }
    }
    
    public int BaseDamageIncrease
    {
        get { return baseDamageIncrease; }
        set
        {
            baseDamageIncrease = value;
        }
    }

    public int AdjustedBaseDamage
    {
        get
        {
            // A WeakenedEffect subtracts its weakenAmount, truncated to int, from base damage with
            // a floor of 1. Without the effect, base damage is returned as is, even if it is zero.
            // Example: base 5 with a weaken amount of 6 gives 1.
            int damage = baseDamage;
            if(Effects.CheckEffect(typeof(WeakenedEffect)))
            {
                WeakenedEffect weakenEnc = (WeakenedEffect)Effects.GetEffectInstance(typeof(WeakenedEffect));
                damage -= (int)weakenEnc.weakenAmount;
                if(damage < 1) damage = 1;
            }

            return damage;
        }
    }

    public int BonusDamagePercentage
    {
        get { return bonusDamagePercentage; }
        set
        {
            // Follows the same pattern as BaseDamage, but passes true instead of false as the
            // animation event's last argument.
            int oldBonusDamagePercentage = bonusDamagePercentage;
            EventManager.AddEvent(new UIPlayerDamageEvent(this));

            bonusDamagePercentage = value;
            if(bonusDamagePercentage != oldBonusDamagePercentage)
            {
                EventManager.AddEvent(new AnimAttackStatUpdateEvent(bonusDamagePercentage - oldBonusDamagePercentage, 0f, true));
            }
        }
    }

    public DamageTypeEnum DamageType
    {
        get { return damageType; }
        set { damageType = value; }
    }

    public int Level
    {
        get { return level; }
        set
        {
            // Rebuilds the level indicator sprite for the new level, so SetupLevelIndicator must
            // already have run. SetupStats writes the level field directly and does not pass
            // through here.
            level = value;
			
			levelIndicator.Destroy();
			SetupLevelIndicator();
        }
    }
    
    public EffectManager Effects
    {
        get { return effectManager; }
    }

    public int Experience
    {
        get { return experience; }
        set
        {
            // Sends the old and new values to the UI. No level-up or ExpNextLevel logic happens in
            // this setter.
            EventManager.AddEvent(new UIPlayerXPEvent(experience, value));
            experience = value;
        }
    }

    public int ExpNextLevel
    {
        get { return expNextLevel; }
        set { expNextLevel = value; }
    }

    public int TotalExperience
    {
        get { return totalExperience; }
        set { totalExperience = value; }
    }

    public PlayerRace Race
    {
        get { return playerRace; }
        set { playerRace = value; }
    }

    public PlayerClass Class
    {
        get { return playerClass; }
        set { playerClass = value; }
    }

    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }

    public Inventory Inventory
    {
        get { return inventory; }
        set { inventory = value; }
    }

    public int ConversionAmount
    {
        get { return conversionAmount; }
    }

    public int ConversionThreshold
    {
        get { return conversionThreshold; }
        set
        {
            // Re-runs the threshold check with a zero amount, so if the current progress already
            // meets a lowered threshold, a conversion happens at once. This also queues a
            // zero-change animation and a UI update.
            conversionThreshold = value;
            AddConversionAmount(0);
        }
    }
    
    public GridFlags SuccessPathFlags{
		get {return successPathFlags;}
    }

    public bool IsFemale
    {
        get { return isFemale; }
        set
        {
            isFemale = value;
        }
    }

    public InterfaceAnchor Anchor{
		get {return anchor;}
	}

	public float HitDelay {
		get {return hitDelay;}
		set {hitDelay = value;}
	}

	public override void Awake()
	{
		this.SetupDDGameObject();
        // Random.Range with float bounds returns a value from 0 to 10, so isFemale is true only
        // for values strictly above 5, about half the time. SetupPlayer later uses it to pick the
        // character name.
        isFemale = (UnityEngine.Random.Range(0f, 10f) > 5f);
	}

	public void SetupPlayer(PlayerRace _race, PlayerClass _class)
	{
		playerRace = _race;
		playerClass = _class;
		playerName = TextManager.getTextManager().GetCharacterName(_class, _race, isFemale);
		
		// Created before any of the setup calls below, because later code such as
		// AdjustedBaseDamage, TakeDamage and AddHealth reads it.
		effectManager = new EffectManager(Affects.Player);
		
		// -1 marks the player as not yet placed on a grid.
		gridPosX = -1;
		gridPosY = -1;
		
		// Order matters. SetupStats runs before SetupMiniHealthbar, whose SetMiniHealthBar call
		// reads the health values that SetupStats sets. The level indicator is built last, from
		// the level SetupStats stored.
		SetupInventory();
		SetupStats();
		SetupHandlers();
		SetupMiniHealthbar();
		SetupLevelIndicator();

		animMove = AnimMultiCurve.CreateNew(new List<string>() { "AnimationClips/playerMove", "AnimationClips/LeerLeft", "AnimationClips/LeerRight", "AnimationClips/LeerUp", "AnimationClips/LeerDown", "AnimationClips/CowerLeft", "AnimationClips/CowerRight", "AnimationClips/CowerUp", "AnimationClips/CowerDown" });
        AddChild(animMove);
		// The animation holder is offset by half a tile and the sprite inside it by minus half a
		// tile, so the sprite lines up with the player's origin while the animation is positioned
		// at the tile centre.
		animMove.transform.localPosition = new Vector3 (0.5f, 0.5f, 0f);
		
		playerSprite = this.playerClass.GetSprite(false);
		animMove.AddChild (playerSprite);
		playerSprite.transform.localPosition = new Vector3(-0.5f, -0.5f, 0f);
		playerSprite.Visible = true;

		anchor = InterfaceAnchor.CreateNew ("PlayerAnchor", 1f, 1f);
		this.AddChild(anchor);
		anchor.transform.localPosition = new Vector3 (0f, 0f, 0f);

		// Recorded as the race name, class name and dungeon name, joined by '|'.
		string runInfo = playerRace.Name + "|" + playerClass.Name + "|" + InfoCarrier.GetInfoCarrier().DungeonName;
		EventManager.AddEvent(new SaveStatEvent("RunStart", runInfo));
		EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonStart", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));

		string prepInfo = string.Empty;
		// Builds a '|'-joined list of every preparation's type name and also counts individual
		// preparations. A LockerSlot always counts. A PotionSlot counts only if it holds a potion
		// other than the plain health or mana potion. A ViciousToken never counts, and any other
		// slot always counts. Example: a PotionSlot holding only health and mana potions appears
		// in Preparations but queues no Preparation accumulator.
		foreach(BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
		{
			if(prepInfo != string.Empty) prepInfo += "|";
			prepInfo += prep.GetType().ToString();

			bool statUpdate = false;
			if(prep.GetType() == typeof(LockerSlot))
			{
				//item prep
				EventManager.AddEvent(new SaveStatAccumulatorEvent("LockerPrep", prep.Item.GetType().ToString(), 1));
				statUpdate = true;
			}
			else if(prep.GetType() == typeof(PotionSlot))
			{
				//potion prep
				foreach(PotionBaseItem potion in ((PotionSlot)prep).PotionList)
				{
					if(potion.GetType() != typeof(HealthPotionItem) && potion.GetType() != typeof(ManaPotionItem))
					{
						EventManager.AddEvent(new SaveStatAccumulatorEvent("PotionPrep", potion.GetType().ToString(), 1));
						statUpdate = true;
					}
				}
			}
			else if(prep.GetType() != typeof(ViciousToken))
			{
				//effect prep
				statUpdate = true;
			}
			if(statUpdate) EventManager.AddEvent(new SaveStatAccumulatorEvent("Preparation", prep.GetType().ToString(), 1));
		}
		EventManager.AddEvent(new SaveStatEvent("Preparations", prepInfo));
	}

	protected virtual void SetupStats()
	{		
		//No animation on setting up these stats.
		EventManager.AddEvent(new AnimAllowStatUpdatesEvent(false));
		
		// Health, HealthMax, ManaMax and Mana go through setters that queue UI and stat events.
		// From maxResistance on, fields are written directly, so no events fire for them.
		Health = 10;
		HealthMax = 10;
		HealthBonus = 0;
		HealthRegen = 1.0f;
        HealthRegenBonus = 0;
        ManaMax = 10;
        Mana = 10;
        ManaRegen = 1;
        maxResistance = 65;

        piety = 0;
        pietyMax = 100;

        level = 1;
        baseDamage = 5;
        baseDamageIncrease = 5;
        bonusDamagePercentage = 0;
        damageType = DamageTypeEnum.Physical;

        expNextLevel = 5;
        experience = 0;
        totalExperience = 0;
		conversions = 0;
		conversionAmount = 0;
        conversionThreshold = 100;
        manaCostModifier = 0;
        gold = 0;
        goldMax = 100;

        // Race and then class adjust the defaults above, so a class setting overrides a race
        // setting for the same stat.
        if(playerRace != null) playerRace.SetupStats(this);
        if(playerClass != null) playerClass.SetupStats(this);

		// Each preparation slot runs its inventory generation after the race and class stats are
		// in place.
		foreach(BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
		{
			slot.InventoryGeneration();
		}
		
		//Turn animations back on.
		EventManager.AddEvent(new AnimAllowStatUpdatesEvent(true));
	}
	
	protected virtual void SetupInventory(){
		inventory = new Inventory(this);
	}
	
	protected virtual void SetupHandlers(){
        // Core handlers are registered first; race and class add their own at the end.
        EventManager.AddHandler(new SystemHandler());
        EventManager.AddHandler(new PlayerRegenHandler());
        EventManager.AddHandler(new PlayerHealthRegenHandler());
        EventManager.AddHandler(new PlayerManaRegenHandler());
        EventManager.AddHandler(new PlayerCorrosionHandler());
        EventManager.AddHandler(new PlayerCurseHandler());
		EventManager.AddHandler(new AttackHandler());
		EventManager.AddHandler(new AnimationHandler());
		EventManager.AddHandler(new SoundHandler());

		// AttackSelectMode is set to Classic just before it is read, so this method registers
		// ClickHandler.
		InfoCarrier.GetInfoCarrier().AttackSelectMode = SelectModeEnum.Classic;
		if(InfoCarrier.GetInfoCarrier().AttackSelectMode == SelectModeEnum.Classic)
		{
			EventManager.AddHandler(new ClickHandler());
		}
		else
		{
			EventManager.AddHandler(new SelectionClickHandler());
		}
		EventManager.AddHandler(new MovementHandler(this));
		EventManager.AddHandler(new RevealHandler());
		EventManager.AddHandler(new EnemyDamageHandler());
        EventManager.AddHandler(new EnemyBossHandler());
		EventManager.AddHandler(new ExperienceHandler());
		EventManager.AddHandler(new PlayerDamageHandler());
		EventManager.AddHandler(new PlayerDeathHandler());
		EventManager.AddHandler(new InventoryHandler());
		EventManager.AddHandler(new InventoryTryUseItemHandler());
		EventManager.AddHandler(new HealthPotionHandler());
		EventManager.AddHandler(new ManaPotionHandler());
		EventManager.AddHandler(new ItemConversionHandler(this));
		EventManager.AddHandler(new GoldHandler());
        EventManager.AddHandler(new SpendManaHandler());
        EventManager.AddHandler(new GlyphCastHandler());
        EventManager.AddHandler(new FireItemAtGridHandler());
		EventManager.AddHandler(new BurnDamageHandler());
		EventManager.AddHandler(new PlayerDeathGazeHandler());		
		EventManager.AddHandler(new PlayerPoisonedHandler());		
		EventManager.AddHandler(new PlayerManaBurnedHandler());		
		EventManager.AddHandler(new PlayerLifeStolenHandler());		
		EventManager.AddHandler(new PlayerLifeStealHandler());		
		EventManager.AddHandler(new PlayerKnockBackHandler());		
		EventManager.AddHandler(new PlayerStoneSkinHandler());
		if(playerRace != null) playerRace.SetupHandlers(this);
		if(playerClass != null) playerClass.SetupHandlers(this);
	}
	
	protected virtual void SetupMiniHealthbar()
	{
		// Both bars are blank sprites of the same size: the green bar sits at z -0.4 and the red
		// back at z -0.2. Only the green bar's height is changed later by SetMiniHealthBar.
		healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		AddChild(healthBar);
		healthBar.SetColor(Color.green, 0f);
		healthBar.Height = 1f;
		healthBar.Width = miniHealthBarWidth;
		healthBar.transform.localPosition = new Vector3(1f-miniHealthBarWidth, 0f, -0.4f);
		
		//health Bar back
		healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		AddChild(healthBarBack);
		healthBarBack.SetColor(Color.red, 0f);
		healthBarBack.Height = 1f;
		healthBarBack.Width = miniHealthBarWidth;
		healthBarBack.transform.localPosition = new Vector3(1f-miniHealthBarWidth, 0f, -0.2f);
		
		// Sets the initial visibility and height from the stats already in place.
		SetMiniHealthBar();
	}

	public void SetupLevelIndicator()
	{
		// The sprite number combines a fixed base with Level - 1 by bitwise OR. The sprite is
		// recreated by the Level setter on each level change.
		levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x1C00 | (Level-1), 0.5f, 0.5f);
		AddChild(levelIndicator);
		levelIndicator.transform.localPosition = new Vector3(0.0f, 0f, -0.3f);
	}

	public override void Update()
	{}
	
	public static PlayerObject GetPlayer()
	{
		// Returns the shared GameManager.player reference, which is not necessarily this instance.
		return GameManager.player;
	}
	
	public void SetPortrait(SpriteBase _portraitSprite){
		effectManager.SetPortrait(_portraitSprite, false);
	}
	
	public void moveToGridPos(int _xGridPos, int _yGridPos){
		// Grid coordinates are stored even when no grid is loaded; in that case the world position
		// stays unchanged and a warning stat is recorded instead. With a grid loaded, the player
		// sits at the grid's position plus the coordinates, at z -1. A path regeneration with -1,
		// -1 follows each move.
		gridPosX = _xGridPos;
		gridPosY = _yGridPos;
		if(GameManager.gridManager.CurrentGrid != null)
		{
			transform.position = new Vector3(_xGridPos, _yGridPos, -1f) + GameManager.gridManager.CurrentGrid.transform.position;
		}
		else
		{
			string s = "MoveEvent (moveToGridPos) CurrentGrid is null! ";
			s += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName;
			EventManager.AddEvent(new SaveStatEvent("Warning", s));
		}

        if (GameManager.interfaceManager.pathManager != null)
        {
            GameManager.interfaceManager.pathManager.GeneratePath(-1, -1);
        }
        else
        {
            string s = "MoveEvent (moveToGridPos) pathManager is null! ";
            s += "| Dungeon = " + InfoCarrier.GetInfoCarrier().DungeonName;
            EventManager.AddEvent(new SaveStatEvent("Warning", s));
        }
	}

    /// <summary>
    /// Check for additional damage that may apply on attack. Can be negative.
    /// </summary>
    /// <param name="_damage">This is currently unused</param>
    public int CheckAdditionalDamage(int _damage)
    {
        // Adds one point per CorrodedEffect stack; with no corrosion the result is 0.
        int additional = 0;
        if (Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            int corrodedCount = ((CorrodedEffect) Effects.GetEffectInstance(typeof (CorrodedEffect))).EffectCount;
            additional += corrodedCount;
        }

        return additional;
    }

    public int CheckReducedDamage(int _damage)
    {
        // Returns zero or a negative value: the DamageReductionEffect count, capped at the
        // incoming damage, with its sign flipped. Example: a count of 5 against damage 3 returns
        // -3, and a count of 2 against damage 3 returns -2. Damage of zero or less returns 0.
        int reducedAmount = 0;
        if (Effects.CheckEffect(typeof(DamageReductionEffect)) && _damage > 0)
        {
            int potentialEffectCount = ((DamageReductionEffect) Effects.GetEffectInstance(typeof (DamageReductionEffect))).EffectCount;
            if (potentialEffectCount > _damage + reducedAmount) potentialEffectCount = _damage + reducedAmount;
            reducedAmount -= potentialEffectCount;
        }

        return reducedAmount;
    }

    public int CalcDamage(EnemyBase _enemy, AttackInfoObject _attackInfo, int _customDamage)
    {
        // Keeps magic attacks as magic. Pass -1 as _customDamage to compute damage from the attack
        // info.
        return CalcDamage(_enemy, _attackInfo, _customDamage, false);
    }
	
	public int CalcDamage(EnemyBase _enemy, AttackInfoObject _attackInfo, int _customDamage, bool _forcePhysicalDamage){
		float damage = 0;
		// -1 marks derived damage. Any other value, including 0, is used directly as the damage
		// before resistance.
		if(_customDamage == -1){
			// The class bonus is added to the attack info only for this calculation and subtracted
			// again below, so _attackInfo ends unchanged. Both steps truncate the same float, so
			// they cancel out exactly.
			float bonusDamage = playerClass.CalcSpecificDamageBonus(this, _enemy, _attackInfo);
			_attackInfo.playerBonusDamage += (int) bonusDamage;
			
			//Calculate base damage
			damage = _attackInfo.playerBaseDamage + (int)Math.Floor(_attackInfo.playerBaseDamage * (_attackInfo.playerBonusDamage/100f));
			if(damage < 0) damage = 0;
			
			//add on damage from race
			damage += playerRace.CalcDamage(this, _enemy);
			damage = Mathf.Floor(damage);
			
			_attackInfo.playerBonusDamage -= (int) bonusDamage;
		}
		else{
			damage = _customDamage;
		}

		// Magic attacks are reduced by the enemy's magic resistance; physical attacks, and magic
		// attacks forced to physical, are reduced by physical resistance. Each reduction rounds
		// down. Extra damage is added after resistance, and only if the enemy is not immune to
		// that kind. Example: 12 physical damage against 25 percent resistance loses floor(3),
		// leaving 9.
		if(_attackInfo.playerMagicAttack && !_forcePhysicalDamage){
            int enemyMagicResist = _attackInfo.enemyMagicResist;

            damage -= Mathf.Floor(damage * (enemyMagicResist/100f));

            if(!_enemy.IsMagicImmune())
            {
                damage += _attackInfo.playerExtraDamage;
            }
		}
		else{
            damage -= Mathf.Floor(damage * (_attackInfo.enemyPhysicalResist / 100f));

            if(!_enemy.Effects.CheckEffect(typeof(ImmunePhysicalEffect)))
            {
                damage += _attackInfo.playerExtraDamage;
            }
		}
		
		// Burning stacks add damage in both branches, reduced by magic resistance. Example: 4
		// stacks at 50 percent magic resistance add 4 - 2 = 2.
		damage += _attackInfo.enemyBurningStacks - Mathf.Floor(_attackInfo.enemyBurningStacks * (_attackInfo.enemyMagicResist/100f));

        // Clamped between zero and the enemy's remaining health, so the result never exceeds what
        // the enemy can lose.
        if (damage < 0) damage = 0;
        if (damage > _enemy.Health) damage = _enemy.Health;

        // Crushing Blow means we cant do damage if this is the first hit of the round
        if(Effects.CheckEffect(typeof(CrushingBlowEffect)) && _attackInfo.attackCount == 0)
        {
            damage = 0;
        }

        return (int)damage;
	}

    public int CalcManaCost(int _manaCost)
    {
        // A zero cost stays zero. Otherwise the modifier is added. Under MysticBalanceEffect the
        // result is pulled toward 5: above 6 it drops by 2, below 4 it rises by 2, and 4 through 6
        // become 5. Example: 8 gives 6, 2 gives 4, and 6 gives 5.
        if(_manaCost != 0)
        {
            if(GameManager.player.Effects.CheckEffect(typeof(MysticBalanceEffect)))
            {
                int newCost = _manaCost+manaCostModifier;
                if(newCost > 6)
                {
                    return newCost - 2;
                } 
                else if(newCost < 4)
                {
                    return newCost + 2;
                }
                return 5;
            } else return _manaCost+manaCostModifier;
        }else return _manaCost;
    }

    /// <summary>
    /// Damage here is positive and capped so at least 1 health remains; it is negated for
    /// TakeDamage, which adds it to Health.
    /// </summary>
    public void TakeNonLethalDamage(int _damage)
    {
        // Example: with health 10, damage 15 is capped at 9, leaving health at 1.
        int hitstopPotentialDamage = _damage;
        if(hitstopPotentialDamage > Health-1) hitstopPotentialDamage = Health - 1;
        TakeDamage(-hitstopPotentialDamage);
    }

	public void TakeDamage(int _damage){
		// Adds _damage to Health, so a negative value deals damage, and the Health setter floors
		// the result at zero. The record event receives the signed amount before it is applied.
		EventManager.AddEvent(new RecordPlayerTakeDamageEvent(this, _damage));
        Health += _damage;

        // Triggers only when health is at or below HealthMax times berserkPercentage and the
        // enraged effect is not already active.
        if(Effects.CheckEffect(typeof(BerserkerEffect)) &&
           Health <= HealthMax*((BerserkerEffect) Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage &&
           !Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
                // Berserker damage boost triggered. Add this to the end of the event queue so it plays after the damage indicator
            EventManager.AddEventAtEndOfQueue(new PlayerBerserkTriggerEvent(this));
        }

		if(Health <= 0){
			EventManager.AddEvent(new PlayerDeathEvent(this));
		}
		SetMiniHealthBar();
	}
	
	public void SpendMana(int _cost){
		// Adds _cost directly, so mana falls only when _cost is negative. No clamp and no
		// CalcManaCost adjustment happens here.
		Mana += _cost;
	}
	
	public void AddConversionAmount(int _conversionValue, bool _doUIupdate = true){
		// Allows at most one conversion per call: when progress reaches the threshold it resets to
		// zero, and the overflow is passed on in PlayerAddExcessConversionEvent. Example: with
		// threshold 100 and progress 90, adding 25 gives one conversion, progress 0 and an excess
		// of 15. _doUIupdate suppresses only the animation event; the UI conversion update is
		// always queued.
		conversionAmount += _conversionValue;
		
		if(_doUIupdate) EventManager.AddEvent(new AnimConversionStatUpdateEvent(_conversionValue, 0f));
		if(conversionAmount >= conversionThreshold){
			int extra = conversionAmount - conversionThreshold;
			conversionAmount = 0;
			conversions ++;
			
			EventManager.AddEvent(new PlayerConvertBonusEvent(this, conversions));
			EventManager.AddEvent(new AudioConvertFullEvent(0f));
			EventManager.AddEvent(new PlayerAddExcessConversionEvent(this, extra));
		}
		EventManager.AddEvent(new UIUpdatePlayerConversionEvent(this));
	}
	
	public void AddHealth(int _health, bool _overheal){
		// Healing without overheal is capped at HealthMax, and any change is capped at 1.5 times
		// HealthMax, truncated. Example: with max 10 and health 8, +5 adds 2 without overheal and
		// 5 with it (the cap is 15). The second cap also pulls health down when it is already
		// above 1.5 times the maximum.
		if(_health > 0 && !_overheal && Health + _health >= HealthMax) _health = HealthMax - Health;		
        if(Health + _health >= (int)(HealthMax*1.5f)) _health = (int)(HealthMax*1.5f) - Health;
        EventManager.AddEvent(new RecordPlayerHealthEvent(this, _health));
		Health += _health;

        // Turn OFF BERSERK ENGAGING.
        if (Effects.CheckEffect(typeof(BerserkerEffect)) && 
            Health > HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage &&
            Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
            // Undoes 100 points of bonus damage percentage and clears the enraged effect once
            // health rises above the berserk fraction of HealthMax.
            BonusDamagePercentage -= 100;
            Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
        }

        // Turn OFF EXHAUST.
        if (Effects.CheckEffect(typeof(ExhaustEffect)) && Health >= HealthMax)
        {
            // Exhaust clears only at full health or above.
            Effects.RemoveEffect(typeof(ExhaustEffect));
        }

		SetMiniHealthBar();
	}
	
	public void AddMana(int _mana){
		// Caps the result at ManaMax. If mana is already above ManaMax, the adjusted amount is
		// negative and pulls mana down to ManaMax. Example: with mana at 8 of 10, adding 5 adds 2.
		if(Mana + _mana >= ManaMax) _mana = ManaMax - Mana;
		Mana += _mana;
	}
	
	public void SetMiniHealthBar()
	{
		// Both bars are hidden at full or overhealed health. Height is the health fraction, with
		// negative health treated as zero; for example, 5 of 10 gives 0.5. After the HealthMax
		// setter has run, healthMax is at least 1.
		if(Health >= HealthMax) 
		{
            healthBar.Visible = false;
            healthBarBack.Visible = false;
		}
		else 
		{
            healthBar.Visible = true;
            healthBarBack.Visible = true;
		}
		healthBar.Height = Mathf.Max(health, 0f) / healthMax;
	}
    public Quaternion GetHitRotation(bool _recalc)
    {
        // Picks a random rotation about the Z axis and caches it, so a later call with _recalc
        // false returns the same angle.
        if(!_recalc)
        {
			return lastHitRotation;
        }

        lastHitRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0f,360f), new Vector3(0f,0f,1f));
        return lastHitRotation;
    }
}
