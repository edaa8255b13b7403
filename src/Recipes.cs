/*
 * Lets each RandomType draw from either its own seeded System.Random or from UnityEngine.Random.
 * Recipes holds preset arrays of types, and Recipe.Set flattens any mix of them into the set of
 * seeded types. Recipe.SetSeed rebuilds one generator per enum value from a master seed. Every
 * draw goes through the lazily created singleton, which checks the type's flag and picks the
 * generator. Because each type has its own generator, a seeded type's sequence depends only on the
 * seed and on how often that type itself was drawn.
 */
using System.Collections.Generic;

public static class Recipes {
    /// <summary>
    /// Passing this to Recipe.Set clears every flag, so all draws fall back to UnityEngine.Random.
    /// </summary>
    public static readonly RandomType[] NOTHING_SEEDED = {};

    /// <summary>
    /// This holds exactly the union of SEEDED_DUNGEONS, SEEDED_PLAYER, SEEDED_ENEMIES,
    /// SEEDED_PLANTS, SEEDED_BOSSES, SEEDED_ITEMS, SEEDED_SHOPS, SEEDED_PICKUPS, SEEDED_GOLD,
    /// SEEDED_POTIONS, SEEDED_GLYPHS and SEEDED_ALTARS. The combat, Jehora, goat-man and
    /// daily-choice types are left out. Keep it in step when one of those arrays changes.
    /// </summary>
    public static readonly RandomType[] ALL_PLACEMENTS_SEEDED = {
        RandomType.RegionSubDungeonChoice,
        RandomType.SecretRegionSubDungeonChoice,
        RandomType.DungeonLayout,
        RandomType.DungeonTiling,
        RandomType.StairPlacement,
        RandomType.QuestPlacement,
        RandomType.LoreSignChoice,

        RandomType.PlayerPlacement,

        RandomType.EnemyChoice,
        RandomType.EnemyEffectChoice,
        RandomType.EnemyPlacement,
        RandomType.EnemyStats,

        RandomType.PlantChoice,
        RandomType.PlantPlacement,

        RandomType.BossChoice,
        RandomType.BossEffectChoice,
        RandomType.BossPlacement,
        RandomType.BossStats,

        RandomType.ItemChoice,
        RandomType.ItemPlacement,

        RandomType.ShopItemChoice,
        RandomType.PotionShopPlacement,
        RandomType.ShopPlacement,

        RandomType.PickupChoice,
        RandomType.PickupPlacement,
        RandomType.HealthPickupPlacement,
        RandomType.ManaPickupPlacement,
        RandomType.AttackPickupPlacement,

        RandomType.GoldPickupAmount,
        RandomType.GoldPickupPlacement,

        RandomType.ManaPotionPlacement,
        RandomType.HealthPotionPlacement,

        RandomType.GlyphChoice,
        RandomType.GlyphPlacement,

        RandomType.AltarChoice,
        RandomType.AltarPlacement
    };

    /// <summary>
    /// These are the seven layout and structure types, which also open the two lists above and
    /// below.
    /// </summary>
    public static readonly RandomType[] SEEDED_DUNGEONS = {
        RandomType.RegionSubDungeonChoice,
        RandomType.SecretRegionSubDungeonChoice,
        RandomType.DungeonLayout,
        RandomType.DungeonTiling,
        RandomType.StairPlacement,
        RandomType.QuestPlacement,
        RandomType.LoreSignChoice,
    };

    /// <summary>
    /// This is SEEDED_DUNGEONS plus EnemyChoice and PickupChoice only. Which enemies and pickups
    /// appear is seeded, but where they go is not.
    /// </summary>
    public static readonly RandomType[] BLOG = {
        RandomType.RegionSubDungeonChoice,
        RandomType.SecretRegionSubDungeonChoice,
        RandomType.DungeonLayout,
        RandomType.DungeonTiling,
        RandomType.StairPlacement,
        RandomType.QuestPlacement,
        RandomType.LoreSignChoice,

        RandomType.EnemyChoice,
        RandomType.PickupChoice,
    };

    /// <summary>
    /// None of these combat types appear in ALL_PLACEMENTS_SEEDED, so they must be passed to Set
    /// separately.
    /// </summary>
    public static readonly RandomType[] SEEDED_COMBAT = { RandomType.EnemyBlink, RandomType.GlyphEffects, RandomType.DodgeChance,
        RandomType.ItemEffects };

    public static readonly RandomType[] SEEDED_PLAYER = { RandomType.PlayerPlacement };
    public static readonly RandomType[] SEEDED_ENEMIES = { RandomType.EnemyChoice, RandomType.EnemyEffectChoice, RandomType.EnemyPlacement, RandomType.EnemyStats };
    public static readonly RandomType[] SEEDED_PLANTS = { RandomType.PlantChoice, RandomType.PlantPlacement };
    public static readonly RandomType[] SEEDED_BOSSES = { RandomType.BossChoice, RandomType.BossEffectChoice, RandomType.BossPlacement, RandomType.BossStats };
    public static readonly RandomType[] SEEDED_ITEMS = { RandomType.ItemChoice, RandomType.ItemPlacement };
    public static readonly RandomType[] SEEDED_SHOPS = { RandomType.ShopItemChoice, RandomType.PotionShopPlacement, RandomType.ShopPlacement };
    public static readonly RandomType[] SEEDED_PICKUPS = { RandomType.PickupChoice, RandomType.PickupPlacement, RandomType.HealthPickupPlacement, RandomType.ManaPickupPlacement, RandomType.AttackPickupPlacement };
    public static readonly RandomType[] SEEDED_GOLD = { RandomType.GoldPickupAmount, RandomType.GoldPickupPlacement };
    public static readonly RandomType[] SEEDED_POTIONS = { RandomType.ManaPotionPlacement, RandomType.HealthPotionPlacement };
    public static readonly RandomType[] SEEDED_GLYPHS = { RandomType.GlyphChoice, RandomType.GlyphPlacement };
    public static readonly RandomType[] SEEDED_ALTARS = { RandomType.AltarChoice, RandomType.AltarPlacement };
    public static readonly RandomType[] SEEDED_JEHORA = { RandomType.JehoraBoon, RandomType.JehoraPiety, RandomType.JehoraPunishment };
    public static readonly RandomType[] SEEDED_GOATMAN = { RandomType.GoatManGodChoice };
    public static readonly RandomType[] SEEDED_DAILY_CHOICES =  { RandomType.DailyClassChoice, RandomType.DailyRaceChoice, RandomType.DailyDungeonChoice, RandomType.DailyPrepChoice };
}

/// <summary>
/// Each enum value has a matching slot in both arrays. Indexing casts the RandomType to int, so
/// enum values must run from 0 to count minus 1 without gaps. A value outside that range throws
/// IndexOutOfRangeException.
/// </summary>
public class Recipe {
    // Singleton Instance being maintained at all times. Always call it through Instance.
    private static Recipe instance;

    /// <summary>
    /// Holds one generator per RandomType, indexed by the enum's integer value. SetSeed replaces
    /// all of them.
    /// </summary>
    private System.Random[] generators;
    /// <summary>
    /// A true entry means draws for that type use its generator; false means UnityEngine.Random.
    /// The array starts all false, so nothing is seeded until Set is called.
    /// </summary>
    private bool[] seededTypes;
    private int numRandomTypes;

    /// <summary>
    /// The first access seeds the generators from Unity's current seed. Until SetSeed is called,
    /// seeded types therefore follow whatever seed Unity held at that moment.
    /// </summary>
    private Recipe() {
        numRandomTypes = System.Enum.GetValues(typeof(RandomType)).Length;
        generators = new System.Random[numRandomTypes];
        seededTypes = new bool[numRandomTypes];
        CreateGenerators(UnityEngine.Random.seed);
    }

    // gettery thing to keep instance set up correctly
    private static Recipe Instance {
        get {
            if (instance == null) {
                instance = new Recipe();
            }
            return instance;
        }
    }

    // static functions designed to replicate the functionality of unity's random object.
    public static T Choose<T>(IList<T> choices, RandomType _randomType) {
        // The upper bound is exclusive in both paths, so the index runs from 0 to Count minus 1.
        // An empty list yields index 0 and the indexer throws.
        return choices[Instance.GetRange(0, choices.Count, _randomType)];
    }

    /// <summary>
    /// This non-generic overload behaves the same as Choose&lt;T&gt; for lists of Type.
    /// </summary>
    public static System.Type Choose(IList<System.Type> choices, RandomType _randomType) {
        return choices[Instance.GetRange(0, choices.Count, _randomType)];
    }

    /// <summary>
    /// The upper bound is exclusive whether the draw is seeded or not. For example, Range(1, 4,
    /// ...) returns 1, 2 or 3.
    /// </summary>
    public static int Range(int _lowerBound, int _upperBound, RandomType _randomType) {
        return Instance.GetRange(_lowerBound, _upperBound, _randomType);
    }

    public static float Range(float _lowerBound, float _upperBound, RandomType _randomType) {
        return Instance.GetRange(_lowerBound, _upperBound, _randomType);
    }


    // Used to create a new seed through the static accessor operator.
    public static void SetSeed(int _seed) {
        Instance.CreateGenerators(_seed);
    }

    // static function for setting the seeded types.
    public static void Set(params object[] _seededRandomTypeArrays) {
        List<RandomType> newSeedTypes = new List<RandomType>();
        for (int i = 0; i < _seededRandomTypeArrays.Length; i++) {
            newSeedTypes.AddRange(_seededRandomTypeArrays[i] as RandomType[]);
        }
        Instance.SetSeededTypes(newSeedTypes.ToArray());
    }

    // static function for "tossing all the coins".
    public static bool CoinToss(RandomType _randomType) {
        // A draw of exactly 0.5 counts as true.
        return Instance.GetRange(0, 1f, _randomType) <= 0.5f;
    }

    // instancial function that actually does the work..
    private void SetSeededTypes(RandomType[] _newSeededTypes) {
        // A fresh array clears any flags from an earlier Set call before the new ones are applied.
        seededTypes = new bool[numRandomTypes];
        for (int i = 0; i < _newSeededTypes.Length; i++) {
            seededTypes[((int)_newSeededTypes[i])] = true;
        }
    }

    // instancial function that creates a new array of pseudo random number generators
    private void CreateGenerators(int _seed) {
        // The master generator hands out seeds in enum order. The i-th type's generator therefore
        // depends on the seed and on its position in the enum.
        System.Random initSeedGen = new System.Random(_seed);
        for (int i=0; i<numRandomTypes; i++) {
            generators[i] = new System.Random(initSeedGen.Next(int.MinValue, int.MaxValue));
        }
    }

    // instancial function that checks if the specific type is seeded, and returns the corresponding seeded random generator
    // if it is seeded, else uses Unity's Random object.
    private int GetRange(int _lowerBound, int _upperBound, RandomType _randomType) {
        // Only this type's generator advances. Draws of other seeded types do not change its
        // sequence.
        if (seededTypes[((int)_randomType)]) {
            return generators[((int)_randomType)].Next(_lowerBound, _upperBound);
        } else {
            return UnityEngine.Random.Range(_lowerBound, _upperBound);
        }
    }

    // instancial function that checks if the specific type is seeded, and returns the corresponding seeded random generator
    // if it is seeded, else uses Unity's Random object.
    public float GetRange(float _lowerBound, float _upperBound, RandomType _randomType) {
        if (seededTypes[((int)_randomType)]) {
            // NextDouble lies in [0, 1), so the seeded path scales it into the bounds. For
            // example, bounds 2 and 4 with NextDouble 0.25 give 2 + 0.25 × 2 = 2.5.
            return _lowerBound + ((float) (generators[((int)_randomType)].NextDouble() * (_upperBound - _lowerBound)));
        } else {
            return UnityEngine.Random.Range(_lowerBound, _upperBound);
        }
    }
}
