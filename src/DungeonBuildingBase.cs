/*
 * Keeps one dungeon's map button, its layer art and the player's record of runs on it.
 * SetupDungeon builds the view in order: layer flags, then the button, then the state overlay,
 * build animation and quest layout, all of which need the button. SetStateOverlay can be called
 * repeatedly, because it clears what it added before adding it again. AddDungeonRun records a run,
 * switches to the large layer art on the first run when one is named, and sets silver and gold
 * flags from a completion percentage. The building subclasses only fill these fields in their
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;


///<summary>
///This class is used to store information about a dungeon. Specifically, about its location relative to the other dungeons and whether it has yet been seen/attempted by the player.
///</summary>
public class DungeonBuildingBase
{
    /// <summary>
    /// This is either a button from the panel's layer art or one built in code. It is null until
    /// SetupButtons runs, and several methods skip their work while it is null.
    /// </summary>
    protected ToggleButton buildingButton;
    protected ToggleButtonGroup toggleButtonGroup;
    /// <summary>
    /// This particle effect sits on the button while this dungeon has the golden multiplier;
    /// SetStateOverlay destroys and recreates it.
    /// </summary>
    protected AnimBase goldMuliplierSparkle;
    /// <summary>
    /// The panel holds the button, and its LayerSet receives the flag events. It stays null when
    /// the parameterless constructor runs without a kingdom.
    /// </summary>
    protected LayerPanelBase parentPanel;

    protected string name;
    protected string description;
    protected int attempts;
    protected int wins;
    /// <summary>
    /// Holds the best completion percentage so far; AddDungeonRun only ever raises it.
    /// </summary>
    protected int totalPercentage;
    /// <summary>
    /// Holds the distinct class types from recorded runs; each one counts once toward completion.
    /// </summary>
    protected List<Type> classVictories;
    /// <summary>
    /// Holds the union of badge bits over all recorded runs.
    /// </summary>
    protected AccoladesEnum accoladeVictories;
    protected DungeonBuilderBase dungeon;
    protected Vector2 mapPos;
    protected List<DungeonRunSaveData> runs;
    /// <summary>
    /// Names the button in the panel's layer art. When it is null, SetupButtons builds a button at
    /// mapPos instead, and the build and destroy animations are skipped.
    /// </summary>
    protected string layerButtonName;
    /// <summary>
    /// An empty value means there is no large art; AddDungeonRun only switches to the large layer
    /// when this holds a name.
    /// </summary>
    protected string layerButtonName_large = string.Empty;


    /// <summary>
    /// Must be true for the build and destroy animations to be queued.
    /// </summary>
    protected bool shouldAnimate;
    /// <summary>
    /// Set by Demolish; after that, SetupDungeon does nothing.
    /// </summary>
    protected bool demolished;

    /// <summary>
    /// SetupLayers turns flagsOn on and flagsOff off. On the first run, AddDungeonRun replaces both
    /// with the _large sets.
    /// </summary>
    protected FlagsBase flagsOn;
    protected FlagsBase flagsOff;
    protected FlagsBase flagsOn_large;
    protected FlagsBase flagsOff_large;
    /// <summary>
    /// These sets are raised or cleared when the completion percentage improves past a star
    /// threshold.
    /// </summary>
    protected FlagsBase silverFlags;
    protected FlagsBase goldFlags;

    /// <summary>
    /// Local offset of the quest indicator from the button; the indicator's z is set separately.
    /// </summary>
    protected Vector2 questIndicatorOffset = new Vector2(0.5f,-0.5f);
    /// <summary>
    /// Created only for buttons that are not on the main map panel.
    /// </summary>
    protected DDGameObject questIndicator;

    #region Constructor
    /// <summary>
    /// Used when the panel is known. It reads the kingdom's dungeon toggle group without checking
    /// that a kingdom exists, unlike the parameterless constructor.
    /// </summary>
    public DungeonBuildingBase(LayerPanelBase _parentPanel)
    {
        parentPanel = _parentPanel;
        runs = new List<DungeonRunSaveData>();
        this.classVictories = new List<Type>();
        this.accoladeVictories = AccoladesEnum.None;
        this.flagsOn = new FlagsBase();
        this.flagsOff = new FlagsBase();
        this.flagsOn_large = new FlagsBase();
        this.flagsOff_large = new FlagsBase();
        this.silverFlags = new FlagsBase();
        this.goldFlags = new FlagsBase();
        toggleButtonGroup = KingdomManager.kingdom.DungeonGroup;
    }


    /// <summary>
    /// Subclass constructors call this one implicitly. It looks up the main map panel and the
    /// toggle group only when a kingdom exists, so both may stay null.
    /// </summary>
    public DungeonBuildingBase()
    {

        if (KingdomManager.KingdomExists)
        {
            parentPanel = KingdomManager.interfaceManager.MainMapPanel;
        }

        runs = new List<DungeonRunSaveData>();
        this.classVictories = new List<Type>();
        this.accoladeVictories = AccoladesEnum.None;


        // The flag sets must exist before any subclass constructor body runs, because those bodies
        // call SetFlag on them.
        this.flagsOn = new FlagsBase();
        this.flagsOff = new FlagsBase();
        this.flagsOn_large = new FlagsBase();
        this.flagsOff_large = new FlagsBase();
        this.silverFlags = new FlagsBase();
        this.goldFlags = new FlagsBase();

        if (KingdomManager.KingdomExists)
        {
            toggleButtonGroup = KingdomManager.kingdom.DungeonGroup;
        }

    }
    #endregion

    /// <summary>
    /// Returns an empty string when the building has no large layer art.
    /// </summary>
    public string LargeLayerName
    {
        get { return layerButtonName_large; }
    }

    #region Properties
    public string Name
    {
        get { return name; }
    }

    public string Description
    {
        get { return description; }
        set { description = value; }
    }

    public int Attempts
    {
        get { return attempts; }
        set { attempts = value; }
    }

    public int Wins
    {
        get { return wins; }
        set { wins = value; }
    }

    public int PercentageComplete
    {
        get { return totalPercentage; }
    }

    public AccoladesEnum AccoladeVictories
    {
        get { return accoladeVictories; }
    }

    public List<Type> ClassVictories
    {
        get { return classVictories; }
    }

    public DungeonBuilderBase Dungeon
    {
        get { return dungeon; }
    }

    /// <summary>
    /// Needs dungeon to be set; SetStateOverlay compares this type with the dungeon chosen in
    /// InfoCarrier.
    /// </summary>
    public Type DungeonType
    {
        get { return dungeon.GetType(); }
    }

    public ToggleButton BuildingButton
    {
        get { return buildingButton; }
    }

    /// <summary>
    /// Left out of XML so the runs are written only once, through XML_DungeonRuns.
    /// </summary>
    [XmlIgnore]
    public List<DungeonRunSaveData> DungeonRuns
    {
        get { return runs; }
        set { runs = value; }
    }

    /// <summary>
    /// Reading returns an array copy. Writing refills the existing list in place, so holders of
    /// DungeonRuns see the loaded runs; it does not recompute victories, badges or percentage.
    /// </summary>
    public DungeonRunSaveData[] XML_DungeonRuns
    {
        get { return runs.ToArray(); }
        set { runs.Clear(); runs.AddRange(value); }
    }

    public bool ShouldAnimate
    {
        get { return shouldAnimate; }
        set { shouldAnimate = value; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Builds the building's map presence unless it has been demolished. Layers come first and the
    /// button second, because the overlay, build animation and quest layout all read buildingButton
    /// and skip their work without it.
    /// </summary>
    public virtual void SetupDungeon()
    {
        if (!demolished)
        {
            SetupLayers();
            SetupButtons();
            SetupOverlay();

            SetStateOverlay(KingdomManager.kingdom.CurrentState);
            FireBuildAnimation();
            SetupQuestFlags();
        }
    }

    /// <summary>
    /// Queues the build animation and two sounds with zero delay. It does this only when not
    /// loading, when animation is requested, on the kingdom panel, and for a layer-art button that
    /// exists.
    /// </summary>
    protected virtual void FireBuildAnimation()
    {       
        if (!InfoCarrier.GetInfoCarrier().IsLoading && shouldAnimate && parentPanel == KingdomManager.interfaceManager.KingdomPanel && buildingButton != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingBuildEvent(0.0f, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioBuildingEvent(0.0f));
            EventManager.AddEvent(new AudioWallBreakEvent(0.0f, false));
        }
    }

    /// <summary>
    /// Uses the same guards as FireBuildAnimation and queues the destroy animation and the
    /// wall-break sound.
    /// </summary>
    protected virtual void FireDestroyAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading && shouldAnimate && parentPanel == KingdomManager.interfaceManager.KingdomPanel && buildingButton != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingDestroyEvent(0.0f, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioWallBreakEvent(0.0f, false));
        }
    }

    /// <summary>
    /// Queues events that set flagsOn true and flagsOff false on the parent panel's layer set, so
    /// parentPanel must not be null here.
    /// </summary>
    protected void SetupLayers()
    {
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOn, true));
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOff, false));
    }

    /// <summary>
    /// Gets or builds buildingButton, then attaches the tooltip, input events, toggle group and,
    /// for random-draw dungeons, registration with the kingdom. AddDungeonRun calls it again after
    /// destroying the old button.
    /// </summary>
    protected virtual void SetupButtons()
    {
        if (layerButtonName != null)
        {
            buildingButton = (ToggleButton)parentPanel.LayerSet.GetButton(layerButtonName);
            buildingButton.name = "DungeonLayerButton_" + layerButtonName;
        }
        else
        {
            //Find the building art depending on the type.
            int baseAreaFrame = 21504;
            int fullDownFrame = 21505;
            int fullOverFrame = 21510;

            // Random-draw dungeons use a different base-area frame; the hover and pressed frames
            // are the same for all.
            if (dungeon.RandomDraw)
                baseAreaFrame = 21511;


            // These eight points go to CreateClockwisePlane in order, and the result is used as
            // the button's collider.
            var dth = new List<Vector3>();
            dth.Add(new Vector3(0.6110016f, 0.078981926753246752f, 0.0f));
            dth.Add(new Vector3(0.14794755f, 0.295730740692641f, 0.0f));
            dth.Add(new Vector3(0.0592774749f, 0.6110016f, 0.0f));
            dth.Add(new Vector3(0.276026303f, 0.896715909090909f, 0.0f));
            dth.Add(new Vector3(0.561740637f, 0.975533725528322f, 0.0f));
            dth.Add(new Vector3(0.945977f, 0.8671592f, 0.0f));
            dth.Add(new Vector3(1.12331748f, 0.571592748917748f, 0.0f));
            dth.Add(new Vector3(0.9952381f, 0.236617416436252f, 0.0f));
            var buildingButtonCollider = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(dth);


            buildingButton = ToggleButton.CreateNew(1.1333333333333333f, 1.1333333333333333f, buildingButtonCollider, baseAreaFrame, fullOverFrame, fullDownFrame, fullDownFrame);
            buildingButton.name = this.name;
            parentPanel.AddChild(buildingButton);
            // A z of -1 matches the depth that MoveButton uses.
            buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1.0f);
        }

        // The easy text is the default, so any difficulty not matched below, Easy included, shows
        // it.
        string diffString = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");

        switch (dungeon.DifficultyRating)
        {
            case Difficulty.Normal:
                diffString = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
                break;
            case Difficulty.Hard:
                diffString = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
                break;
            case Difficulty.Vicious:
                diffString = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
                break;
        }

        buildingButton.ToolTip = name + "\n" + diffString;
        buildingButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
        buildingButton.ToolTipVerticalDock = ToolTipVDock.Top;

        // Buttons above local y 16 dock the tooltip at the bottom instead; for example, y 16.5
        // docks at Bottom, while y 12.1 stays at Top.
        if(buildingButton.transform.localPosition.y > 16.0f)
        {
            buildingButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
        }

        
        // Main map buttons get hover highlight events. On other panels the button carries an
        // animated quest indicator instead.
        if (parentPanel == KingdomManager.interfaceManager.MainMapPanel)
        {
            buildingButton.AddEvent(InputEventType.MouseOver, typeof(HighlightQuestEvent), this);
            buildingButton.AddEvent(InputEventType.MouseOut, typeof(HideExtraInfoEvent));

            buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowDungeonInfoEvent), this, true, false); //Popup the UI
            buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent)); //Popup the UI
        }
        else
        {
            buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowDungeonInfoEvent), this, true, false); //Popup the UI
            buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent)); //Popup the UI

            // The indicator holds two jiggle animations, each with a sprite cut from the same
            // sheet; the second sits a sixth of a unit to the right of the first.
            questIndicator = DDGameObject.CreateNew();
            buildingButton.AddChild(questIndicator);

            var outter = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            questIndicator.AddChild(outter);
            outter.transform.localPosition = new Vector3(0,0,0);

            var outterInd = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203.0f,472.0f,271.0f,540.0f), 1.13333333333f, 1.13333333333f);
            outter.AddChild(outterInd);
            outterInd.transform.localPosition = new Vector3(-0.4f, -(1.0f / 6), 0.0f);

            var inner = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            questIndicator.AddChild(inner);
            inner.transform.localPosition = new Vector3((1.0f / 6), -(1.0f / 6), 0.0f);

            var innerInd = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(416.0f, 472.0f, 484.0f, 540.0f), 1.13333333333f, 1.13333333333f);
            inner.AddChild(innerInd);
            innerInd.transform.localPosition = new Vector3(-0.4f, -(1.0f / 6), 0.01f);

            questIndicator.transform.localPosition = new Vector3(questIndicatorOffset.x, questIndicatorOffset.y, -0.1f);

            // Read after the local position is set, because the world x depends on it. World x
            // divided by 8 goes to both animations' Play, so x 4 gives 0.5.
            float timeOffset = questIndicator.transform.position.x / 8.0f;

            outter.Play(timeOffset, true);
            inner.Play(timeOffset, true);
        }

        // The group is null when no kingdom existed at construction.
        if(toggleButtonGroup != null)
            toggleButtonGroup.AddButton(buildingButton);

        // The Contains check keeps repeated SetupButtons calls, such as the one in AddDungeonRun,
        // from listing the building twice.
        if(dungeon.RandomDraw && !KingdomManager.kingdom.RandomDungeons.Contains(this))
        {
            KingdomManager.kingdom.RandomDungeons.Add(this);
        }
    }

    /// <summary>
    /// Places the existing button at a local position with the same z that SetupButtons uses;
    /// buildingButton must already exist.
    /// </summary>
    public void MoveButton(float _x, float _y)
    {
        buildingButton.transform.localPosition = new Vector3(_x, _y, -1.0f); 

    }

    /// <summary>
    /// An empty hook for subclasses; SetupDungeon calls it once the button exists.
    /// </summary>
    protected virtual void SetupOverlay()
    {
    }

    /// <summary>
    /// Marks the building so SetupDungeon no longer builds it, then destroys the button and the
    /// quest indicator if they are present.
    /// </summary>
    public virtual void Demolish()
    {
        demolished = true;
        if (buildingButton != null)
        {
            buildingButton.Destroy();
        }

        if (questIndicator != null)
        {
            questIndicator.Destroy();
        }
    }

    /// <summary>
    /// Disables the button first and re-enables it only for Map or Outpost. It destroys any earlier
    /// sparkle and removes the double-click handler before deciding whether to add it back, so
    /// repeated calls do not stack.
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
        if(buildingButton != null)
        {
            buildingButton.ButtonEnabled = false;

            if (questIndicator != null)
            {
                questIndicator.Visible = false;
            }

            if( kingdomStates == KingdomState.Map || kingdomStates == KingdomState.Outpost)
            {
                buildingButton.ButtonEnabled = true;

                if(questIndicator != null)
                {
                    questIndicator.Visible = true;
                }
            }

            if(goldMuliplierSparkle != null)
                goldMuliplierSparkle.Destroy();

            // The sparkle appears only in Map state, and only on the building whose dungeon type
            // matches InfoCarrier's golden multiplier type.
            if(kingdomStates == KingdomState.Map && InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == dungeon.GetType())
            {
                goldMuliplierSparkle = AnimParticles.CreateNew("textures/particles/fireParticle01",
                    0.5f, 1.0f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[5] { new Color(0.25f, 0.11f, 0.05f), new Color(0.50f, 0.22f, 0.11f), new Color(1.00f, 0.45f, 0.23f), new Color(0.50f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f) },
                    true, new Vector3(0.0f, 1.50f, 0.0f), new Vector3(0.50f, 1.00f, 0.0f), new Vector3(0.0f, 1.00f, 0.0f), new Vector3(0.50f, 0.50f, 0.0f),
                    false, true, 0.0f, 100.0f, ParticleShaderEnum.additive, true, 20.0f, true);

                buildingButton.AddChild(goldMuliplierSparkle);
                goldMuliplierSparkle.transform.localPosition = new Vector4(1, -buildingButton.Height + 1.0f, -0.5f);
                goldMuliplierSparkle.Play(0.1f, true);
            }


            buildingButton.RemoveEvent(InputEventType.MouseDoubleClick, typeof(SetDungeonEvent));
            // With a ForceQuest, the double-click handler is attached only when that quest type is
            // among the current quests or the completed ones. Without a ForceQuest it is always
            // attached.
            if (dungeon.ForceQuest != null)
            {
                QuestBase quest = null;
                foreach(QuestBase q in KingdomManager.questManager.CurrentQuests)
                {
                    if (q.GetType() == dungeon.ForceQuest)
                    {
                        quest = q;
                        break;
                    }
                }

                if (quest != null)
                {
                    buildingButton.AddEvent(InputEventType.MouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
                }

                foreach (Type t in KingdomManager.questManager.CompleteQuests)
                {
                    if (t == dungeon.ForceQuest)
                    {
                        buildingButton.AddEvent(InputEventType.MouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
                        break;
                    }
                }
            }
            else
            {
                buildingButton.AddEvent(InputEventType.MouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
                
            }


            // During race/class choice or preparation, layer toggle buttons look enabled, except
            // the one whose dungeon type is already chosen in InfoCarrier, which looks disabled.
            // Other button types are left unchanged.
            if(kingdomStates == KingdomState.RaceClassChoice || kingdomStates == KingdomState.Preparation)
            {
                if (BuildingButton.GetType() == typeof(LayerToggleButton))
                {
                    ((LayerToggleButton)BuildingButton).ShowDisabled = false;
                    BuildingButton.LookEnabled();

                    if (InfoCarrier.GetInfoCarrier().Dungeon == DungeonType)
                    {
                        ((LayerToggleButton)BuildingButton).ShowDisabled = true;
                        BuildingButton.LookDisabled();
                    }

                    BuildingButton.MouseOut();
                }
            }
        }
    }

    /// <summary>
    /// Records one run and updates victories, badges and completion. The large-layer switch happens
    /// only while no run has been recorded yet, and only for buildings that name a large layer.
    /// </summary>
    public void AddDungeonRun(DungeonRunSaveData _dungeonRunSaveData)
    {
        if(DungeonRuns.Count == 0 && layerButtonName_large != string.Empty)
        {
            layerButtonName = layerButtonName_large;

            flagsOn = flagsOn_large;
            flagsOff = flagsOff_large;

            //Remove top level if you have beaten dungeon
            if(buildingButton != null)
                buildingButton.Destroy();

            // Applies the switched flag sets, takes a new button from the large layer, and
            // repositions quest buttons over it.
            SetupLayers();
            SetupButtons();
            SetupQuestFlags();
        }

        DungeonRuns.Add(_dungeonRunSaveData);

        // A class counts once, however many runs use it.
        if (!classVictories.Contains(_dungeonRunSaveData.Class.Type))
        {
            classVictories.Add(_dungeonRunSaveData.Class.Type);
        }

        // Badge bits accumulate by OR, so nothing here ever clears them.
        accoladeVictories |= (AccoladesEnum)_dungeonRunSaveData.Badges;

        // classCount is the divisor for completion: 31, or 32 in the special edition.
        int classCount = 31;

        if (InfoCarrier.GetInfoCarrier().SpecialEdition)
            classCount += 1;

        bool silverStar = false;
        bool goldStar = false;
        bool goldClasses = false;

        // Each distinct class adds one, and each accolade whose flag bits are all present in
        // accoladeVictories adds one more.
        int accoladesCount = classVictories.Count;

        foreach (Type t in KingdomObject.GetFullAccoladeList())
        {
            AccoladeBase test = InstanceBuilder.Build(t) as AccoladeBase;

            if ((test.FlagEnum & accoladeVictories) == test.FlagEnum)
            {
                accoladesCount += 1;
            }
        }

        // A count of 15 gives silver, 30 gives gold, and a count exactly equal to classCount marks
        // full completion.
        if (accoladesCount >= 15)
            silverStar = true;

        if (accoladesCount >= 30)
            goldStar = true;

        if (accoladesCount == classCount)
            goldClasses = true;

        // For example, 16 of 31 gives floor(51.6) = 51.
        int percentage = Mathf.FloorToInt((((float)accoladesCount) / ((float)classCount)) * 100.0f);

        // Star flags change only when the percentage improves, so a run that does not raise it
        // changes no flags.
        if (percentage > totalPercentage)
        {
            totalPercentage = percentage;

            // Full completion sets both flag sets. Gold alone sets gold and clears silver, and
            // silver alone sets silver and clears gold. Below 15, neither set is touched.
            if (goldClasses)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, true));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, true));
            }
            else if (goldStar)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, false));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, true));
            }
            else if (silverStar)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, true));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, false));
            }

        }

    }

    /// <summary>
    /// Lays the viable quests' buildings out in a grid over this building's button, top row first,
    /// and moves each one with MoveButton. Nothing happens without a button or with no viable
    /// quests.
    /// </summary>
    public void SetupQuestFlags()
    {
        if(buildingButton != null)
        {
            List<QuestBase> viableQuests = KingdomManager.questManager.GetViableQuests(this);

            int indexOnHeight = 0;
            int indexSide = 0;

            int columns = 1;
            int rows = 1;

            int total = viableQuests.Count;

            if (total > 0)
            {
                // Counts how many 1.1333-wide cells fit across the button, rounded up; a width of
                // 2.8 gives 3.
                int maxSide = Mathf.CeilToInt(buildingButton.Width / 1.13333333f);

                columns = Mathf.Min(total, maxSide);
                // This is integer division, so four quests in three columns give one row.
                rows = Mathf.FloorToInt(total / columns);

                foreach(QuestBase q in viableQuests)
                {
                    // Cells are at least 1.1333 apart, and x is the cell centre minus half that
                    // width. With width 2.8 and three columns, the first quest sits at 0 + 0.4667
                    // - 0.5667 = -0.1.
                    float newX = (Mathf.Max(buildingButton.Width / columns, 1.13333333f) * indexSide) + ((buildingButton.Width / columns) / 2.0f) - (1.13333333f / 2.0f);
                    // y grows with the row and is subtracted from the button's y below, so later
                    // rows sit lower.
                    float newY = (buildingButton.Height / rows * indexOnHeight) + ((buildingButton.Height / rows) / 2.0f);

                    indexSide += 1;
                    total -= 1;

                    // When a row fills, the column count is recomputed from the quests left; with
                    // maxSide 3, the fourth of four quests gets a row of one.
                    if (indexSide >= columns)
                    {
                        indexSide = 0;
                        indexOnHeight += 1;
                        columns = Mathf.Min(total, maxSide);
                    }

                    q.QuestBuilding.MoveButton(buildingButton.transform.localPosition.x + newX, buildingButton.transform.localPosition.y - newY);
                }
            }

        }
    }

    #endregion
}
