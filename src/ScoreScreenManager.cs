using UnityEngine;

/// <summary>
/// The new ScoreScreen "Score handler" manager thingy.
/// </summary>
public class ScoreScreenManager : MonoBehaviour
{
    /// <summary>
    /// Static, so other code can reach the score screen's managers. They are replaced each time a
    /// ScoreScreenManager wakes.
    /// </summary>
    public static EventManager eventManager;
    public static AnimationManager animationManager;
    public static SoundManager soundManager;

    private ScoreData scoreData;
    private LootData lootData;
    public static InfoCarrier infoCarrier;

    private static DailyLeaderboardOverallPanel dailyleaderboardPanel;
    private static DailyLeaderboardWeekdayPanel weekdayleaderboardPanel;

    private static PaperTextButton shareButton;
    private static PaperTextButton saveButton;
    private static PaperTextButton restartButton;

    //caching it just in case we don't want it to be found by the program.
    //well otherwise originally it would've just been Find("Continue_Button").onClick... pretty
    //bold I think.
    public static PaperTextButton ContinueButton
    {
        get
        {
            return saveButton;
        }
        set
        {
            saveButton = value;
        }
    }

    public static PaperTextButton RestartButton
    {
        get
        {
            return restartButton;
        }
        set
        {
            restartButton = value;
        }
    }

    public static DailyLeaderboardOverallPanel DailyLeaderboardPanel
    {
        get { return dailyleaderboardPanel; }
    }
    public static DailyLeaderboardWeekdayPanel WeekdayLeaderboardPanel
    {
        get { return weekdayleaderboardPanel; }
    }

    /// <summary>
    /// Because this is a MonoBehaviour (a really bothersome one at that, as opposed to InfoCarrier),
    /// this can't have a constructor. We use Awake instead...
    /// Except now even Awake() will be called before the main code!
    /// </summary>
    void Awake()
    {
        // Needs a scene object named "InfoCarrier" holding an InfoCarrier component; otherwise
        // this throws.
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
        scoreData = infoCarrier.ScoreData;
        lootData = infoCarrier.LootData;

        //shouldn't actually free up too much memory since we're not using
        //a timer. still should be a bit less.
        SpriteLoader.GetSpriteLoader().UnloadGameSceneTextures();

        GameObject engine = new GameObject();
        engine.name = "RenderManager";
        // RenderManager.Awake runs inside AddComponent, so the full-scene render exists before any
        // sprites below are made.
        engine.AddComponent(typeof(RenderManager));

        //since this class is actually a MonoBehaviour,
        //it should disappear when the app reloads..

        //NOTA BENE: I know i can almost do away with all the event "serialization" stuff here since
        //much of the .../atbgh code is redundant, but this is the way it's being done atm and to
        //free up more resources one ought to make the code run as fast as possible... this might also
        //require simplification of some thing such as propagators, but we can do that later once we 
        //get this clean score screen sorted out.

        GameObject eventObject = new GameObject();
        eventObject.name = "EventManager";
        eventManager = (EventManager)eventObject.AddComponent(typeof(EventManager));

        GameObject animationObject = new GameObject();
        animationObject.name = "AnimationManager";
        // The component is added to eventObject, not animationObject. animationObject and
        // soundObject stay empty.
        animationManager = (AnimationManager)eventObject.AddComponent(typeof(AnimationManager));

        GameObject soundObject = new GameObject();
        soundObject.name = "SoundManager";
        soundManager = (SoundManager)eventObject.AddComponent(typeof(SoundManager));

        // Without victory, accolades are cleared. Without survival, gold is cleared as well.
        if (!scoreData.victory)
        {
            scoreData.accolades.Clear();
        }

        if (!scoreData.survival)
        {
            lootData.goldTotal = 0;
            scoreData.accolades.Clear();
        }

        // Outside value dungeons, gold is dropped and every remaining accolade scores zero.
        if (!InfoCarrier.GetInfoCarrier().IsValueDungeon)
        {
            lootData.goldTotal = 0;

            foreach (AccoladeBase check in scoreData.accolades)
            {
                check.Score = 0;
            }
        }

        // Check for daily dungeon gold bonus
        if (infoCarrier.DailyDungeon && infoCarrier.AwardDailyGoldBonus)
        {
            lootData.goldTotal += 750;
            infoCarrier.AwardDailyGoldBonus = false;
            infoCarrier.ShowDailyGoldBonusToast = true;
        }

        //Generate text for share button
        string shareButtonText = TextManager.Text("UI_Share_Prefix") + " ";
        if (!scoreData.survival)
        {
            shareButtonText += TextManager.Text("Score_Heading_Defeat");
        }
        else if (!scoreData.victory)
        {
            shareButtonText += TextManager.Text("Score_Heading_Retreat");
        }
        else
        {
            shareButtonText += TextManager.Text("Score_Heading_Victory");
        }
        shareButtonText += " " + InfoCarrier.GetInfoCarrier().DungeonName + " " + TextManager.Text("Score_Heading_As_A") + " ";
        // A race of a single space or an empty race leaves the race out of the share text.
        if (InfoCarrier.GetInfoCarrier().RaceName == " " || string.IsNullOrEmpty(InfoCarrier.GetInfoCarrier().RaceName))
        {
            shareButtonText += InfoCarrier.GetInfoCarrier().ClassName + "!";
        }
        else
        {
            shareButtonText += InfoCarrier.GetInfoCarrier().RaceName + " " + InfoCarrier.GetInfoCarrier().ClassName + "!";
        }

        // Handlers are registered before any panels or events are created, so the events queued
        // below have something to handle them.
        AddScoreHandlers();

        //Now add the sprites before the text!
        //Create the behind-the-scenes panel first, that basically defines overall panel properties!
        Color paperColor = new Color(0.24f, 0.12f, 0f);
        SpriteBase panelTop = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas",
            new Vector4(639, 2, 816, 102), 800f / 30f, 600f / 30f);
        panelTop.transform.localPosition = new Vector3(0f, 0f, 2f);

        SpriteBase scoreBackground = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas",
            new Vector4(278, 282, 856, 856), 578f / 30f, 574f / 30f);
        scoreBackground.transform.localPosition = new Vector3(4f, 0.7f, 1.9f);

        SpriteBase continueflap = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas",
            new Vector4(002f, 201f, 104f, 392f), 102f / 30f, 191f / 30f);
        // Anchors the flap to the top-right corner of the 26.67 x 20 unit area; the 1/30 lifts it
        // by one extra pixel.
        continueflap.transform.localPosition = new Vector3(26.666666f - continueflap.Width, 20f + (1f / 30f) - continueflap.Height, -2f);

        SpriteBase giveFlap = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas",
            new Vector4(107f, 201f, 547f, 268f), 440f / 30f, 67f / 30f);
        giveFlap.transform.localPosition = new Vector3(26.666666f - giveFlap.Width, 0f, -2f);

        TextMeshBase totalGold = TextMeshBase.CreateNew("fonts/DDcalli_32");
        totalGold.DefaultColor = Color.yellow;
        totalGold.Text = "0";
        totalGold.transform.localPosition = new Vector3(14.2f, 1.45f, -2.5f);
        dailyleaderboardPanel = DailyLeaderboardOverallPanel.CreateNew();
        weekdayleaderboardPanel = DailyLeaderboardWeekdayPanel.CreateNew();

        //Now create the monsterKilled, which has to float from off screen.
        MonsterKillStatPanel monsterKilled = MonsterKillStatPanel.CreateNew(scoreData, lootData, totalGold);

        //Create the badges.
        BadgesStatPanel badges = BadgesStatPanel.CreateNew(scoreData);

        //The main stat panel
        MainStatPanel mainStatPanel = MainStatPanel.CreateNew(scoreData);

        //Huge prep stat panel.
        PrepStatPanel prepStatPanel = PrepStatPanel.CreateNew(scoreData);

        //Okay. Let's move these panels. Now finally!
        float speed = 1.5f;
        // All four panels slide in at the same speed, from off-screen to their final spots. The z
        // values from -1.5 to -0.5 set how they overlap.
        OnceOffMover monsterKillMover = OnceOffMover.CreateNew(new Vector3(27f, 30f / 30f, -1f), new Vector3(10.533334f, 30f / 30f, -1f), speed);
        monsterKillMover.AddChild(monsterKilled);
        monsterKilled.transform.localPosition = new Vector3(0f, 0f, 0f);

        OnceOffMover badgesMover = OnceOffMover.CreateNew(new Vector3(15f / 30f, -badges.Height - (30f / 30f), -1.5f), new Vector3(15f / 30f, 3f / 30f, -1.5f), speed);
        badgesMover.AddChild(badges);
        badges.transform.localPosition = new Vector3(0f, 0f, 0f);

        //opposite ones - attack from right!
        OnceOffMover mainStatPanelMover = OnceOffMover.CreateNew(new Vector3(27f, 158f / 30f, -0.5f), new Vector3((74f) / 30f, 158f / 30f, -0.5f), speed);
        mainStatPanelMover.AddChild(mainStatPanel);
        mainStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);

        OnceOffMover prepStatPanelMover = OnceOffMover.CreateNew(new Vector3(-prepStatPanel.Width - 30f / 30f, 5.5f, -0.8f), new Vector3(-12f / 30f, 5.5f, -0.8f), speed);
        prepStatPanelMover.AddChild(prepStatPanel);
        prepStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        //Constant position buttons.
        //Put these in four different sub-methods or something that would be called
        //from the main method, sure, maybe later

        //Expand the share button if we are a daily dungeon
        string shareButtonFont = "fonts/DDCalli_24";
        if (infoCarrier.DailyDungeon)
        {
            shareButtonFont = "fonts/DDCalli_18";
        }
        // The share button has no label; its icon is centred on it below.
        shareButton = PaperTextButton.CreateNew(1.75f, 1f, string.Empty, 1, shareButtonFont);
        shareButton.Visible = true;
        shareButton.transform.position = new Vector3(24.7f, 0.5f, -2.5f);
        shareButton.AddEvent(InputEventType.MouseRelease, typeof(ShareScoreEvent), shareButtonText);
        {
            SpriteBase shareIcon = null;
            shareIcon = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas",
                956, 39, 42, 37);

            if (shareIcon != null)
            {
                shareButton.AddChild(shareIcon);
                shareIcon.LocalPosition = new Vector3(shareButton.HalfWidth - shareIcon.HalfWidth, shareButton.HalfHeight - shareIcon.HalfHeight, -0.1f);
            }
        }

        saveButton = PaperTextButton.CreateNew(3.5f, 1f, TextManager.getTextManager().GetText("UI_Continue"), 1, shareButtonFont);
        saveButton.Visible = true;
        saveButton.transform.position = new Vector3(21f, 0.5f, -2.5f);
        saveButton.AddEvent(InputEventType.MouseRelease, typeof(LeaveScoreScreenEvent));

        restartButton = PaperTextButton.CreateNew(3.5f, 1f, TextManager.getTextManager().GetText("System_RestartRun"), 0, shareButtonFont);
        restartButton.Visible = true;
        restartButton.transform.position = new Vector3(17.3f, 0.5f, -2.5f);
        // The restart handler set here is replaced below for daily dungeons.
        restartButton.AddEvent(InputEventType.MouseRelease, typeof(RestartRunEvent), true, false);

        //Check for if the player won the game, if so, disable the restart button
        if (scoreData.survival && scoreData.victory)
        {
            // A full win disables restart.
            restartButton.ButtonEnabled = false;
        }

        //Disable both buttons (eventually we can have actual sort of text loading...) :>
        if (infoCarrier.DailyDungeon)
        {
            restartButton.Text = TextManager.getTextManager().GetText("System_Uploading");
            restartButton.ClearAllEvents();
            restartButton.AddEvent(InputEventType.MouseRelease, typeof(ShowLeaderboardEvent), false, false);

            saveButton.Text = TextManager.getTextManager().GetText("System_Uploading");
            saveButton.ButtonEnabled = false;
            restartButton.ButtonEnabled = false;
            EventManager.AddEvent(new EndDailyEvent(scoreData.victory, scoreData.totalXP, scoreData.pietyGained, scoreData.totalDamageDealt));
        }

        // Construct dungeon info save data
        DungeonRunSaveData runData = new DungeonRunSaveData(infoCarrier.RunGuid, infoCarrier.SaveData.UniqueSaveID);
        // The run id is cleared on the carrier after being copied into the save data, so it is not
        // reused.
        InfoCarrier.GetInfoCarrier().RunGuid = null;
        runData.Class = new TypeWrapper(infoCarrier.ClassChoice);
        runData.Race = new TypeWrapper(infoCarrier.RaceChoice);
        runData.Escape = scoreData.survival;
        runData.Victory = scoreData.victory;
        runData.Time = scoreData.playTime;
        runData.DungeonType = new TypeWrapper(infoCarrier.Dungeon);
        AccoladesEnum badgeEnums = AccoladesEnum.None;
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            // Only accolades that are in the carrier's AvailableAccolades mask go into the saved
            // badge bits.
            if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0)
            {
                badgeEnums |= accolade.FlagEnum;
            }
        }
        runData.Badges = (int)badgeEnums;
        runData.DailyRun = infoCarrier.DailyDungeon;
        infoCarrier.DungeonRunData = runData;

        //Encouragement
        UpdateEncouragementData("totalDamageDealt", scoreData.totalDamageDealt);
        UpdateEncouragementData("totalDamageTaken", scoreData.totalDamageTaken);
        UpdateEncouragementData("totalHealthRegen", scoreData.healthRegen);
        UpdateEncouragementData("totalManaSpent", scoreData.numManaSpend);

        int monsterKillCount = 0;
        // Counts every activity entry that has an enemy, so the same monster can be counted more
        // than once.
        foreach (ActivityListStruct act in scoreData.activityList)
        {
            if (act.enemy != null)
            {
                monsterKillCount++;
            }
        }
        UpdateEncouragementData("totalMonsterKills", monsterKillCount);
        UpdateEncouragementData("totalBonusXP", scoreData.bonusXP);
        UpdateEncouragementData("totalConversionPoints", scoreData.conversionPoints);
        UpdateEncouragementData("bossDamagePercent", scoreData.bossDmgPercent);
        UpdateEncouragementData("totalLevelUps", scoreData.numLevelUps);
        UpdateEncouragementData("totalPiety", scoreData.pietyGained);
        UpdateEncouragementData("totalGoldSpent", scoreData.goldSpent);
        UpdateEncouragementData("totalItemsUsed", scoreData.itemsUsed);

        // Apply volume settings (This is really dirty but it will do the trick for now)
        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
        EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
        if (MusicManager.GetMusicManager() != null)
        {
            EventManager.AddEvent(new MusicSetGlobalVolumeEvent(MusicManager.GetMusicManager().Volume));
        }

        // Trigger paper
        EventManager.AddEvent(new AudioPaperShuffleEvent(0f));
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.3f));
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.5f));
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.8f));

        FileIO io = new FileIO();
        // Saves the run right away on entering the score screen, whatever button is pressed
        // afterwards.
        io.SaveRunInScoreScreen(infoCarrier.ProfileName, infoCarrier.DungeonRunData, infoCarrier.QuestData, infoCarrier.LootData);
    }

    private void AddScoreHandlers()
    {
        EventManager.AddHandler(new ScoreScreenHandler());
        EventManager.AddHandler(new MouseOverHandler());
        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new SystemHandler());
        EventManager.AddHandler(new AnimationHandler());
        EventManager.AddHandler(new SoundHandler());
        EventManager.AddHandler(new DungeonSaveLoadHandler());
        EventManager.AddHandler(new MusicHandler());

        // Queued at the end, so it runs after the events already waiting.
        EventManager.AddEventAtEndOfQueue(new UIHideLoadingPanelEvent());

        //this was all the way up top, and I'm afraid it's going to trigger some 
        //sort of chain reaction.

        EventManager.AddHandler(new DailyRunHandler());
        EventManager.AddHandler(new DailyLeaderboardHandler());
    }

    /// <summary>
    /// Keeps only the highest value seen per key, and ignores tutorial dungeons. A new key is
    /// stored whatever its value, even 0 or a negative number.
    /// </summary>
    public void UpdateEncouragementData(string _key, int _value)
    {
        if (infoCarrier.Dungeon != typeof(TutorialDungeonLiveFire) &&
            infoCarrier.Dungeon != typeof(TutorialDungeon01) && infoCarrier.Dungeon != typeof(TutorialDungeon02) &&
            infoCarrier.Dungeon != typeof(TutorialDungeon03) && infoCarrier.Dungeon != typeof(TutorialDungeon04))
        {
            if (infoCarrier.EncouragementValues.ContainsKey(_key))
            {
                if (_value > infoCarrier.EncouragementValues[_key])
                {
                    infoCarrier.EncouragementValues[_key] = _value;
                }
            }
            else
            {
                infoCarrier.EncouragementValues.Add(_key, _value);
            }
        }
    }

    private void Update()
    {
    }
}
