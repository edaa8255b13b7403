/*
 * Runs the daily dungeon from the start screen to the upload of the result. CheckDailyRunEvent
 * asks the server for today's seed and whether it can still be played, and can go straight on to
 * DailyRunEvent. DailyRunEvent uses the seed to fill the info carrier with the day's dungeon,
 * race, class and two extra glyphs, and opens the preparation panel with twelve preparations
 * chosen by the seed. Clicks on that panel fill chosenPreps. StartDailyEvent copies those picks
 * and fixed run settings into the carrier, seeds Unity's random generator and loads the gameplay
 * scene. EndDailyEvent posts the result and re-enables the score screen buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily dungeon: one dungeon a day, the same for everyone, chosen with race, class, glyphs
/// and the preparations on offer from the day's seed. The daily server gives the seed and takes
/// the results; it is reached only with an account, so without one the start screen shows the
/// daily run as needing a log-in.
/// </summary>
public class DailyRunHandler : GameEventHandler
{
    private const string dailyURL = "http://saves.example/DailyRun.php?junkData=";

    // Start screen seeds that stand for a state rather than a day.
    public const int SeedChecking = -50;
    /// <summary>
    /// These markers are all negative and go into the play panel's RandomSeed in place of a real
    /// seed.
    /// </summary>
    public const int SeedNotLoggedIn = -100;
    public const int SeedConnectionError = -150;

    /// <summary>
    /// The glyphs the day's dungeon adds to the pool, instead of the kingdom's.
    /// </summary>
    public static List<Type> dailyExtraGlyphTypes = new List<Type>();

    /// <summary>
    /// Order matters: Pick indexes these arrays with the seeded generator, so reordering or adding
    /// entries changes what a given seed gives, and likewise for races, classes and glyphs.
    /// </summary>
    private static readonly Type[] dailyDungeons = new Type[]
    {
        typeof(StartingDungeon01), typeof(StartingDungeon02), typeof(StartingDungeon03),
        typeof(HalflingDungeon), typeof(GnomeDungeon), typeof(RevenantDungeon), typeof(RockGardenDungeon)
    };

    private static readonly Type[] dailyRaces = new Type[]
    {
        typeof(RaceHuman), typeof(RaceDwarf), typeof(RaceElf), typeof(RaceHalfling),
        typeof(RaceGnome), typeof(RaceOrc), typeof(RaceGoblin)
    };

    private static readonly Type[] dailyClasses = new Type[]
    {
        typeof(ClassFighter), typeof(ClassBerserker), typeof(ClassWarlord), typeof(ClassThief),
        typeof(ClassRogue), typeof(ClassAssassin), typeof(ClassPriest), typeof(ClassMonk),
        typeof(ClassPaladin), typeof(ClassWizard), typeof(ClassSorcerer), typeof(ClassBloodmage),
        typeof(ClassTransmuter), typeof(ClassCrusader), typeof(ClassTinker), typeof(ClassChemist)
    };

    /// <summary>
    /// SetupDay draws two of these four each day, after the dungeon, race and class draws.
    /// </summary>
    private static readonly Type[] dailyGlyphs = new Type[]
    {
        typeof(BloodPowerGlyph), typeof(DeathProtectionGlyph), typeof(HealGlyph), typeof(PoisonGlyph)
    };

    // The four rows of the day's preparations: arms, shops, magic and carried items.
    private static readonly Type[][] prepRows = new Type[][]
    {
        new Type[] { typeof(BlackSmith_Sword), typeof(BlackSmith_Shield), typeof(BlackSmith_Whistle), typeof(BlackSmith_BearMace), typeof(BlackSmith_Badge) },
        new Type[] { typeof(Bazaar_Apothecary), typeof(Bazaar_SummonShop), typeof(Bazaar_QuestItems), typeof(Bazaar_Tier3Items) },
        new Type[] { typeof(Alchemist_CompressionSeal), typeof(Alchemist_TransmutationSeal), typeof(Church_Conjunction), typeof(Church_ChooseGod_Binlor), typeof(Church_ChooseGod_Taurog) },
        new Type[] { typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(FireHeartItem), typeof(ReallyBigSwordItem) }
    };

    /// <summary>
    /// DailyRunEvent sets seed and practice and StartDailyEvent reads them, so a run uses the
    /// values of the last permit opened.
    /// </summary>
    private int seed;
    private bool practice;
    /// <summary>
    /// Held only by this handler instance; once it is set, later ranked permits do not ask for a
    /// name.
    /// </summary>
    private string leaderboardName = string.Empty;
    // The preparation chosen in each row of the permit.
    private Dictionary<DailyPreparationPool, BuildingSlot> chosenPreps = new Dictionary<DailyPreparationPool, BuildingSlot>();

    public DailyRunHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(CheckDailyRunEvent));
        typeList.Add(typeof(DailyRunEvent));
        typeList.Add(typeof(ClickDailyPrepEvent));
        typeList.Add(typeof(PrepTooltipShowWindowDailyEvent));
        typeList.Add(typeof(SetLeaderboardNameEvent));
        typeList.Add(typeof(StartDailyEvent));
        typeList.Add(typeof(CancelDailyPrepEvent));
        typeList.Add(typeof(EndDailyEvent));
    }

    private static bool LoggedIn
    {
        // Both stored credentials must be non-empty; nothing here checks them against the server.
        get { return InfoCarrier.GetInfoCarrier().username != string.Empty && InfoCarrier.GetInfoCarrier().passwordHash != string.Empty; }
    }

    #region the day's choices
    /// <summary>
    /// The twelve preparations on offer for a day: three of each row, the same for every player of
    /// that day.
    /// </summary>
    public static List<Type> ChooseDailyPrepTypes(int _seed)
    {
        // A new generator built on the seed makes the draw repeatable: the same seed always gives
        // the same twelve types in the same order, three from each of the four rows.
        System.Random random = new System.Random(_seed);
        List<Type> preps = new List<Type>();
        foreach (Type[] row in prepRows)
        {
            List<Type> choices = new List<Type>(row);
            for (int i = 0; i < 3; i++)
            {
                // Drawn entries are removed, so no row repeats a type: in a row of five the first
                // draw takes index 0 to 4, and the next takes index 0 to 3 from what remains.
                int index = random.Next(choices.Count);
                preps.Add(choices[index]);
                choices.RemoveAt(index);
            }
        }
        return preps;
    }

    private static Type Pick(System.Random _random, Type[] _from)
    {
        // Next(n) returns 0 to n-1, so each entry is equally likely and the array must not be
        // empty.
        return _from[_random.Next(_from.Length)];
    }

    /// <summary>
    /// Fills the carrier with the day's dungeon, race, class and glyphs.
    /// </summary>
    private void SetupDay(int _seed)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        // This generator is separate from the one in ChooseDailyPrepTypes but starts from the same
        // seed; the draws must stay in this order (dungeon, race, class, then glyphs) for a seed
        // to keep giving the same day.
        System.Random random = new System.Random(_seed);

        info.Dungeon = Pick(random, dailyDungeons);
        info.RaceChoice = Pick(random, dailyRaces);
        info.ClassChoice = Pick(random, dailyClasses);

        // The built dungeon only decides whether DungeonName gets the shared daily text or stays
        // empty, while the race and class are built to read their display names.
        DungeonBuilderBase dungeon = InstanceBuilder.Build(info.Dungeon) as DungeonBuilderBase;
        info.DungeonName = dungeon != null ? TextManager.Text("Daily_Dungeon_Name") : string.Empty;
        PlayerRace race = InstanceBuilder.Build(info.RaceChoice, new object[] { false }) as PlayerRace;
        info.RaceName = race != null ? race.Name : string.Empty;
        PlayerClass playerClass = InstanceBuilder.Build(info.ClassChoice) as PlayerClass;
        info.ClassName = playerClass != null ? playerClass.Name : string.Empty;

        // The list is replaced rather than cleared, so a list handed out earlier keeps its old
        // contents.
        dailyExtraGlyphTypes = new List<Type>();
        List<Type> glyphs = new List<Type>(dailyGlyphs);
        // Draws two distinct glyphs out of the four, in the same way as the preparation rows.
        for (int i = 0; i < 2; i++)
        {
            int index = random.Next(glyphs.Count);
            dailyExtraGlyphTypes.Add(glyphs[index]);
            glyphs.RemoveAt(index);
        }
    }
    #endregion

    #region start screen
    /// <summary>
    /// Asks the daily server for today's seed; the start screen's daily button shows the answer.
    /// </summary>
    public virtual void ProcessGameEvent(CheckDailyRunEvent _event)
    {
        // Without credentials the not-logged-in marker is shown and no request is made.
        if (!LoggedIn)
        {
            SetPlayPanel(false, SeedNotLoggedIn);
            return;
        }

        // The checking marker stays up while the request runs, and startRun and practice are
        // passed along so that a successful check can open the permit at once.
        SetPlayPanel(false, SeedChecking);
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcheckDaily(_event.startRun, _event.practice));
    }

    private void SetPlayPanel(bool _canPlay, int _seed)
    {
        StartupPlayPanel panel = StartupManager.GetPlayPanel();
        if (panel == null)
            return;

        panel.CanPlay = _canPlay;
        panel.RandomSeed = _seed;
        // Setting the entry state again happens only when it is already current, which leaves
        // other screens alone.
        if (StartupManager.CurrentState == StartupScreenStates.entry)
            StartupManager.SetState(StartupScreenStates.entry);
    }

    private IEnumerator WWWcheckDaily(bool _startRun, bool _practice)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        WWWForm form = new WWWForm();
        form.AddField("user", info.username);
        form.AddField("pass", info.passwordHash);
        form.AddField("action", "check");
        WWW webConnection = new WWW(dailyURL + Guid.NewGuid().ToString(), form);

        float counter = 0;
        // Polls every 0.2 seconds and gives up after about 10 seconds.
        while (counter < 10 && !webConnection.isDone)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
        }

        // The answer is "seed|1" when today's run is still to play, "seed|0" once it is done.
        int newSeed = SeedConnectionError;
        bool canPlay = false;
        // "4815|1" gives seed 4815 with play allowed, while "4815|0" gives the seed with play off.
        // A timeout, an error or an unparsable first part keeps the connection-error marker, and
        // parts[1] is trimmed so a trailing newline still reads as 1.
        if (webConnection.isDone && !FileIO.WebConnectionError(webConnection))
        {
            string[] parts = webConnection.text.Split('|');
            int parsed;
            if (parts.Length >= 2 && int.TryParse(parts[0], out parsed))
            {
                newSeed = parsed;
                canPlay = parts[1].Trim() == "1";
            }
        }

        SetPlayPanel(canPlay, newSeed);
        // Only a day that can be played, checked with startRun set, goes on to the permit.
        if (canPlay && _startRun)
            EventManager.AddEvent(new DailyRunEvent(newSeed, _practice));
        yield break;
    }

    /// <summary>
    /// Opens the day's preparation permit.
    /// </summary>
    public virtual void ProcessGameEvent(DailyRunEvent _event)
    {
        seed = _event.seed;
        practice = _event.practice;
        // Picks from an earlier permit are dropped so that they cannot carry into this run.
        chosenPreps.Clear();

        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.DailyDungeon = true;
        // This local date is the one later posted with the result.
        info.DailyDate = DateTime.Today;
        SetupDay(seed);

        DailyPreparationPanel panel = DailyPreparationPanel.CreateNew();
        panel.SetPreparationChoices(ChooseDailyPrepTypes(seed));
        // Practice runs never ask for a name, and ranked runs ask for one until
        // SetLeaderboardNameEvent stores it.
        bool needsName = !practice && leaderboardName == string.Empty;
        panel.SetDailyStatus(!needsName, true, needsName, needsName ? TextManager.Text("Daily_Status_NeedName") : TextManager.Text("Daily_Status_Ready"));
        panel.SetState(KingdomState.DailyPreparation);
    }

    public virtual void ProcessGameEvent(ClickDailyPrepEvent _event)
    {
        // A click that carries no pool is ignored.
        if (_event.pool == null)
            return;

        // A second click on the chosen preparation takes it back.
        if (_event.pool.SelectedIndex == _event.buttonIndex)
        {
            // -1 and null mark the row as having no pick, and removing the dictionary entry keeps
            // StartDailyEvent from taking it.
            _event.pool.SelectedIndex = -1;
            _event.pool.SelectedSlot = null;
            chosenPreps.Remove(_event.pool);
        }
        else
        {
            _event.pool.SelectedIndex = _event.buttonIndex;
            _event.pool.SelectedSlot = _event.prep;
            // The indexer replaces an earlier pick in the same row, so each row holds at most one
            // preparation.
            chosenPreps[_event.pool] = _event.prep;
        }
        _event.pool.Refresh();
    }

    public virtual void ProcessGameEvent(PrepTooltipShowWindowDailyEvent _event)
    {
        // Opening the tooltip window counts as a click: it becomes a ClickDailyPrepEvent with the
        // same button, preparation and pool.
        EventManager.AddEvent(new ClickDailyPrepEvent(_event.buttonIndex, _event.prep, _event.pool));
    }

    /// <summary>
    /// The name shown on the leaderboards; sent to the daily server with the account.
    /// </summary>
    public virtual void ProcessGameEvent(SetLeaderboardNameEvent _event)
    {
        // A null name counts as empty and surrounding spaces are trimmed, so a name made only of
        // spaces is turned away.
        string name = _event.name == null ? string.Empty : _event.name.Trim();
        DailyPreparationPanel panel = DailyPreparationPanel.CreateNew();
        if (name == string.Empty || !LoggedIn)
        {
            panel.SetDailyStatus(false, true, true, TextManager.Text("Daily_Status_NeedName"));
            return;
        }

        // The name is stored and the panel marked ready before the server replies; the coroutine
        // only waits, up to about 10 seconds, and reads no reply.
        leaderboardName = name;
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsetName(name));
        panel.SetDailyStatus(true, true, false, TextManager.Text("Daily_Status_Ready"));
    }

    private IEnumerator WWWsetName(string _name)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        WWWForm form = new WWWForm();
        form.AddField("user", info.username);
        form.AddField("pass", info.passwordHash);
        form.AddField("action", "set_name");
        form.AddField("name", _name);
        WWW webConnection = new WWW(dailyURL + Guid.NewGuid().ToString(), form);

        float counter = 0;
        while (counter < 10 && !webConnection.isDone)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
        }
        yield break;
    }

    /// <summary>
    /// Plays the day: the chosen preparations go along and the dungeon loads. The profile's
    /// settings and codex are taken over by the start screen's save handler.
    /// </summary>
    public virtual void ProcessGameEvent(StartDailyEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        // A new list is made so preparations from an earlier run are not kept, and null picks are
        // skipped.
        info.Preparations = new List<BuildingSlot>();
        foreach (BuildingSlot prep in chosenPreps.Values)
        {
            if (prep != null)
                info.Preparations.Add(prep);
        }
        // A PotionSlot is always added after the chosen picks.
        info.Preparations.Add(new PotionSlot());

        // The gods, shop items, potions and shop count are the same for every daily run, and the
        // enemy and boss lists start empty.
        info.GodTypes = new List<Type> { typeof(GodBinlor), typeof(GodTaurog), typeof(GodEarthmother), typeof(GodMysteraAnnur) };
        info.EnemyTypes = new List<Type>();
        info.BossTypes = new List<Type>();
        info.ShopItemTypes = new List<Type>(info.itemTier1);
        info.PotionItemTypes = new List<Type> { typeof(HealthPotionItem), typeof(ManaPotionItem) };
        info.ShopCount = 3;
        // PrepareRun is called on each preparation in list order, the PotionSlot included, after
        // the fixed settings are written.
        foreach (BuildingSlot prep in info.Preparations)
            prep.PrepareRun();

        info.QuestData = new List<QuestBase>();
        info.ActiveQuest = null;
        info.IsPuzzleDungeon = false;
        info.IsValueDungeon = true;
        // Practice runs do not get the daily gold bonus.
        info.AwardDailyGoldBonus = !practice;
        info.RunGuid = Guid.NewGuid().ToString();
        info.LootData = new LootData();
        // Everyone's dungeon of the day is built from the day's seed.
        UnityEngine.Random.seed = seed;

        // The scene switch is queued last, after the carrier and Unity's seed are set.
        EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
    }

    public virtual void ProcessGameEvent(CancelDailyPrepEvent _event)
    {
        // Cancelling undoes the daily flag and the glyph list set when the permit opened, so
        // neither outlives the permit.
        InfoCarrier.GetInfoCarrier().DailyDungeon = false;
        dailyExtraGlyphTypes = new List<Type>();
        DailyPreparationPanel.CreateNew().Hide();
    }

    /// <summary>
    /// The score screen sends the day's result; its buttons come back once it is taken.
    /// </summary>
    public virtual void ProcessGameEvent(EndDailyEvent _event)
    {
        // Without credentials nothing is sent, and the restart button gets the not-uploaded text
        // and stays disabled.
        if (!LoggedIn)
        {
            FinishScoreScreen(TextManager.Text("Daily_Status_NotUploaded"));
            return;
        }
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsendResult(_event));
    }

    private IEnumerator WWWsendResult(EndDailyEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        WWWForm form = new WWWForm();
        form.AddField("user", info.username);
        form.AddField("pass", info.passwordHash);
        form.AddField("action", "result");
        // The date is the one fixed when the permit opened, written as year-month-day, so a run
        // that ends after midnight still reports its start day.
        form.AddField("date", info.DailyDate.ToString("yyyy-MM-dd"));
        form.AddField("victory", _event.victory ? 1 : 0);
        form.AddField("xp", _event.totalXP);
        form.AddField("piety", _event.pietyGained);
        form.AddField("damage", _event.totalDamageDealt);
        form.AddField("time", info.ScoreData.playTime);
        WWW webConnection = new WWW(dailyURL + Guid.NewGuid().ToString(), form);

        float counter = 0;
        // Waits up to about 20 seconds, longer than the other daily calls.
        while (counter < 20 && !webConnection.isDone)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
        }

        // Uploaded means the request finished in time without a connection error; the reply text
        // is not read.
        bool uploaded = webConnection.isDone && !FileIO.WebConnectionError(webConnection);
        FinishScoreScreen(uploaded ? TextManager.Text("Daily_Status_Uploaded") : TextManager.Text("Daily_Status_NotUploaded"));
        if (uploaded)
            EventManager.AddEvent(new ShowLeaderboardEvent(false, false, true));
        yield break;
    }

    private void FinishScoreScreen(string _restartText)
    {
        if (ScoreScreenManager.ContinueButton != null)
        {
            // Continue is always re-enabled.
            ScoreScreenManager.ContinueButton.Text = TextManager.Text("UI_Continue");
            ScoreScreenManager.ContinueButton.ButtonEnabled = true;
        }
        if (ScoreScreenManager.RestartButton != null)
        {
            ScoreScreenManager.RestartButton.Text = _restartText;
            // Restart is enabled only when there is an account, whatever the upload result.
            ScoreScreenManager.RestartButton.ButtonEnabled = LoggedIn;
        }
    }
    #endregion
}
