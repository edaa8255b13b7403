/*
 * Shows a kingdom's local and online saves side by side so the player can pick one, or keeps the
 * local save without asking when the two look alike. CreateNew stores both SaveData objects.
 * PopulatePanel builds two framed columns of labels and two buttons whose click events already
 * carry values read from the saves. RefreshPanel scans each save's KingdomBuilderList for the last
 * building, quest and locker events and fills the columns, then either queues a save of the local
 * kingdom and closes, or shows the panel as a popup. A PriorityPanelHandler is registered while
 * the panel exists, and Destroy reposts its pending advisor events before removing it.
 */
using UnityEngine;

public class CompareSavesPanel : InfoPanelBase
{
    /// <summary>
    /// Each row is a Current/Online pair: the Header fields hold fixed labels in DDCalli_15, and
    /// the plain fields hold red Arial 24 values that RefreshPanel overwrites. All of them are
    /// children of the matching frame sprite below.
    /// </summary>
    protected TextMeshBase textCurrentHeader;
    protected TextMeshBase textOnlineHeader;

    protected TextMeshBase textCurrentGoldHeader;
    protected TextMeshBase textOnlineGoldHeader;

    protected TextMeshBase textCurrentGold;
    protected TextMeshBase textOnlineGold;

    protected TextMeshBase textCurrentBuildingHeader;
    protected TextMeshBase textOnlineBuildingHeader;

    protected TextMeshBase textCurrentBuilding;
    protected TextMeshBase textOnlineBuilding;

    protected TextMeshBase textCurrentQuestHeader;
    protected TextMeshBase textOnlineQuestHeader;

    protected TextMeshBase textCurrentQuest;
    protected TextMeshBase textOnlineQuest;

    protected TextMeshBase textCurrentLockerHeader;
    protected TextMeshBase textOnlineLockerHeader;

    protected TextMeshBase textCurrentLocker;
    protected TextMeshBase textOnlineLocker;

    protected SpriteBase sprCurrentFrame;
    protected SpriteBase sprOnlineFrame;

    public PaperTextButton useCurrentButton;
    public PaperTextButton loadOnlineButton;
    /// <summary>
    /// Both saves must be set before PopulatePanel runs, because it reads their orderStamp and
    /// profileName into the button events.
    /// </summary>
    public SaveData currentSave;
    public SaveData onlineSave;

    protected TextMeshBase headerText;

    /// <summary>
    /// Registered with EventManager at the end of PopulatePanel and removed again in Destroy.
    /// </summary>
    public PriorityPanelHandler handler;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static CompareSavesPanel CreateNew(SaveData _currentSave, SaveData _onlineSave)
    {
        CompareSavesPanel panel = new GameObject().AddComponent(typeof(CompareSavesPanel)) as CompareSavesPanel;

        panel.currentSave = _currentSave;
        panel.onlineSave = _onlineSave;

        // The order matters here. The saves are assigned before PopulatePanel reads them. Visible
        // is cleared before RefreshPanel, so the panel only appears if RefreshPanel's comparison
        // decides to show it. RefreshPanel also needs the text objects that PopulatePanel creates.
        panel.PopulatePanel();
        panel.Visible = false;
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        SpriteBase panelSheet = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(18, 12);
        SetBackground(panelSheet);
        // Parks the hidden panel at y -100; RefreshPanel moves it to (1, 4) only in the branch
        // that shows it.
        transform.position = new Vector3(1, -100, transform.position.z);

        headerText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        AddChild(headerText);
        headerText.DefaultColor = TextManager.DefaultTextColour;
        headerText.Width = 16.0f;
        headerText.Alignment = TextAlignment.Center;
        headerText.Text = textManager.GetText("System_CompareSaves_Header");
        // Centred horizontally one unit below the top. RefreshPanel later reformats this text with
        // the profile name and moves it to half a unit below the top.
        headerText.transform.localPosition = new Vector3(Width / 2 - headerText.Width / 2, Height - 1, -1.0f);

        // Both frames use the same sheet region and border sizes. The current frame sits one unit
        // in from the left edge and the online frame one unit in from the right edge, so the two
        // columns mirror each other.
        sprCurrentFrame = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(   1,
            484,//Y2

            28,
            538//Y
            ), 15f / 2f, 15f / 2f, 9, 9, 26, 9);
        AddChild(sprCurrentFrame);
        sprCurrentFrame.transform.localPosition = new Vector3(1, 2, -0.1f);

        sprOnlineFrame = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(  1,
            484,//Y2

            28,
            538//Y
            ), 15f / 2f, 15f / 2f, 9, 9, 26, 9);
        AddChild(sprOnlineFrame);
        sprOnlineFrame.transform.localPosition = new Vector3(Width - sprOnlineFrame.Width - 1, 2, -0.1f);

        // Labels stack at 1, 2.5, 4 and 5.5 units below the frame top, with the column title at
        // 0.3. Each value sits 0.3 further right and 0.6 lower than its label; for example, the
        // gold label is at Height - 1 and the gold value at Height - 1.6.
        textCurrentHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        sprCurrentFrame.AddChild(textCurrentHeader);
        textCurrentHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 0.3f, -0.1f);
        textCurrentHeader.Width = 7.6f;
        textCurrentHeader.Text = "Local: (On this device)";

        textCurrentGoldHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textCurrentGoldHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentGoldHeader);
        textCurrentGoldHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 1f, -0.1f);
        textCurrentGoldHeader.Width = 7.6f;
        textCurrentGoldHeader.Text = "Gold:";

        textCurrentBuildingHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textCurrentBuildingHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentBuildingHeader);
        textCurrentBuildingHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 2.5f, -0.1f);
        textCurrentBuildingHeader.Width = 7.6f;
        textCurrentBuildingHeader.Text = "Newest Building:";

        textCurrentQuestHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textCurrentQuestHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentQuestHeader);
        textCurrentQuestHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 4.0f, -0.1f);
        textCurrentQuestHeader.Width = 7.6f;
        textCurrentQuestHeader.Text = "Newest Complete Quest:";

        textCurrentLockerHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textCurrentLockerHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentLockerHeader);
        textCurrentLockerHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 5.5f, -0.1f);
        textCurrentLockerHeader.Width = 7.6f;
        textCurrentLockerHeader.Text = "Newest Locker Item:";

        // The Text given to value fields here is only a placeholder until RefreshPanel writes the
        // gold count and names.
        textCurrentGold = TextMeshBase.CreateNew("fonts/Arial 24");
        textCurrentGold.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentGold);
        textCurrentGold.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 1f - 0.6f, -0.1f);
        textCurrentGold.Width = 7.6f;
        textCurrentGold.Text = "Gold:";

        textCurrentBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
        textCurrentBuilding.DefaultColor = Color.red; 
        sprCurrentFrame.AddChild(textCurrentBuilding);
        textCurrentBuilding.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 2.5f - 0.6f, -0.1f);
        textCurrentBuilding.Width = 7.6f;
        textCurrentBuilding.Text = "Newest Building:";

        textCurrentQuest = TextMeshBase.CreateNew("fonts/Arial 24");
        textCurrentQuest.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentQuest);
        textCurrentQuest.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 4.0f - 0.6f, -0.1f);
        textCurrentQuest.Width = 7.6f;
        textCurrentQuest.Text = "Newest Complete Quest:";

        textCurrentLocker = TextMeshBase.CreateNew("fonts/Arial 24");
        textCurrentLocker.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentLocker);
        textCurrentLocker.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 5.5f - 0.6f, -0.1f);
        textCurrentLocker.Width = 7.6f;
        textCurrentLocker.Text = "Newest Locker Item:";

        textOnlineHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        sprOnlineFrame.AddChild(textOnlineHeader);
        textOnlineHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 0.3f, -0.1f);
        textOnlineHeader.Width = 7.6f;
        textOnlineHeader.Text = "Online: (from the web)";

        textOnlineGoldHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textOnlineGoldHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineGoldHeader);
        textOnlineGoldHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 1f, -0.1f);
        textOnlineGoldHeader.Width = 7.6f;
        textOnlineGoldHeader.Text = "Gold:";

        textOnlineBuildingHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textOnlineBuildingHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineBuildingHeader);
        textOnlineBuildingHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 2.5f, -0.1f);
        textOnlineBuildingHeader.Width = 7.6f;
        textOnlineBuildingHeader.Text = "Newest Building:";

        textOnlineQuestHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textOnlineQuestHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineQuestHeader);
        textOnlineQuestHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 4.0f, -0.1f);
        textOnlineQuestHeader.Width = 7.6f;
        textOnlineQuestHeader.Text = "Newest Complete Quest:";

        textOnlineLockerHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        textOnlineLockerHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineLockerHeader);
        textOnlineLockerHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 5.5f, -0.1f);
        textOnlineLockerHeader.Width = 7.6f;
        textOnlineLockerHeader.Text = "Newest Locker Item:";

        textOnlineGold = TextMeshBase.CreateNew("fonts/Arial 24");
        textOnlineGold.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineGold);
        textOnlineGold.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 1f - 0.6f, -0.1f);
        textOnlineGold.Width = 7.6f;
        textOnlineGold.Text = "Gold:";

        textOnlineBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
        textOnlineBuilding.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineBuilding);
        textOnlineBuilding.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 2.5f - 0.6f, -0.1f);
        textOnlineBuilding.Width = 7.6f;
        textOnlineBuilding.Text = "Newest Building:";

        textOnlineQuest = TextMeshBase.CreateNew("fonts/Arial 24");
        textOnlineQuest.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineQuest);
        textOnlineQuest.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 4.0f - 0.6f, -0.1f);
        textOnlineQuest.Width = 7.6f;
        textOnlineQuest.Text = "Newest Complete Quest:";

        textOnlineLocker = TextMeshBase.CreateNew("fonts/Arial 24");
        textOnlineLocker.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineLocker);
        textOnlineLocker.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 5.5f - 0.6f, -0.1f);
        textOnlineLocker.Width = 7.6f;
        textOnlineLocker.Text = "Newest Locker Item:";

        useCurrentButton = PaperTextButton.CreateNew(6, 1, textManager.GetText("System_CompareSaves_Local"));
        AddChild(useCurrentButton);
        useCurrentButton.transform.localPosition = new Vector3(1.5f, 0.6f, -1);
        // The stamp passed on is two above the larger orderStamp of the two saves, so it exceeds
        // both: with stamps 5 and 7 the local save is written with 9. A click saves the local
        // kingdom with that stamp and then closes the panel, the same pair RefreshPanel queues
        // when it skips the choice.
        int mostid = Mathf.Max(currentSave.orderStamp, onlineSave.orderStamp);
        useCurrentButton.AddEvent(InputEventType.MouseClick, typeof(SaveKingdomOutOfOrderEvent), new object[] { currentSave.profileName, mostid + 2});
        useCurrentButton.AddEvent(InputEventType.MouseClick, typeof(UIClosePanelEvent), new object[] { this });

        loadOnlineButton = PaperTextButton.CreateNew(6, 1, textManager.GetText("System_CompareSaves_Online"));
        AddChild(loadOnlineButton);
        loadOnlineButton.transform.localPosition = new Vector3(Width - loadOnlineButton.Width - 1.5f, 0.6f, -1f);
        // A click loads the online SaveData object itself under its profile name, then closes the
        // panel.
        loadOnlineButton.AddEvent(InputEventType.MouseClick, typeof(LoadAlternateSaveEvent), new object[] { onlineSave.profileName, onlineSave});
        loadOnlineButton.AddEvent(InputEventType.MouseClick, typeof(UIClosePanelEvent), new object[] { this });

        handler = new PriorityPanelHandler(this);
        EventManager.AddHandler(handler);

    }

    public override void Destroy()
    {
        base.Destroy();
        if (handler != null)
        {
            // Events the handler collected in pendingAdvisorEvents are posted back to EventManager
            // before the list is cleared and the handler removed, so they are not lost along with
            // the panel.
            if (handler.pendingAdvisorEvents.Count > 0)
            {
                foreach (GameEvent g in handler.pendingAdvisorEvents)
                {
                    EventManager.AddEvent(g);
                }
            }

            handler.pendingAdvisorEvents.Clear();
            EventManager.RemoveHandler(handler);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The header key is used as a format string filled with the local profile name, replacing
        // the unformatted text set in PopulatePanel.
        headerText.Text = string.Format(textManager.GetText("System_CompareSaves_Header"), currentSave.ProfileName);
        headerText.transform.localPosition = new Vector3(Width / 2 - headerText.Width / 2, Height - 0.5f, -1);

        int currentGold = currentSave.KingdomGold;
        int onlineGold = onlineSave.KingdomGold;

        // The wrappers start empty, so a null Type further down means the save had no event of
        // that kind. The names start at the None text for the same case.
        TypeWrapper currentBuilding = new TypeWrapper();
        TypeWrapper currentQuest = new TypeWrapper();
        TypeWrapper currentLocker = new TypeWrapper();

        TypeWrapper onlineBuilding = new TypeWrapper();
        TypeWrapper onlineQuest = new TypeWrapper();
        TypeWrapper onlineLocker = new TypeWrapper();


        string currentBuildingName = textManager.GetText("System_CompareSaves_None");
        string currentQuestName = textManager.GetText("System_CompareSaves_None");
        string currentLockerName = textManager.GetText("System_CompareSaves_None");
        string onlineBuildingName = textManager.GetText("System_CompareSaves_None");
        string onlineQuestName = textManager.GetText("System_CompareSaves_None");
        string onlineLockerName = textManager.GetText("System_CompareSaves_None");

        // Each matching event overwrites the previous one, so the last event of each kind in the
        // list wins. A quest only changes the shown name when InstanceBuilder yields a quest that
        // is not Hidden. If the last quest is hidden, the name of the latest visible quest stays,
        // or None.
        foreach (GameEvent current in currentSave.KingdomBuilderList)
        {
            if (current.GetType() == typeof(BuildingSpawnEvent))
            {
                currentBuilding = ((BuildingSpawnEvent)current).BuildingType;
            }

            if (current.GetType() == typeof(QuestCompleteEvent))
            {
                currentQuest = ((QuestCompleteEvent)current).QuestType;

                QuestBase activeQuest = (QuestBase)InstanceBuilder.Build(currentQuest.Type);

                if (activeQuest != null)
                {
                    if (!activeQuest.Hidden)
                    {
                        currentQuestName = activeQuest.Name;
                    }
                }
            }

            if (current.GetType() == typeof(LockerAddEvent))
            {
                currentLocker = ((LockerAddEvent)current).NewItemType;
            }
        }

        // Set when any building spawned in the online save is a Tavern. Without one, the online
        // save is never offered as a choice.
        bool hasConnectedSave = false;

        foreach (GameEvent online in onlineSave.KingdomBuilderList)
        {
            if (online.GetType() == typeof(BuildingSpawnEvent))
            {
                onlineBuilding = ((BuildingSpawnEvent)online).BuildingType;
                if (((BuildingSpawnEvent)online).BuildingType.Type == typeof(Tavern))
                    hasConnectedSave = true;
            }

            if (online.GetType() == typeof(QuestCompleteEvent))
            {
                onlineQuest = ((QuestCompleteEvent)online).QuestType;

                QuestBase activeQuest = (QuestBase)InstanceBuilder.Build(onlineQuest.Type);

                if (activeQuest != null)
                {
                    if (!activeQuest.Hidden)
                    {
                        onlineQuestName = activeQuest.Name;
                    }
                }
            }

            if (online.GetType() == typeof(LockerAddEvent))
            {
                onlineLocker = ((LockerAddEvent)online).NewItemType;
            }
        }

        // A temporary building is built only to read its Name, which is looked up with a _Title
        // suffix, and is then demolished. Locker items take the instance's Name directly, with no
        // lookup.
        if (currentBuilding.Type != null)
        {
            BuildingBase buildingBase = (BuildingBase)InstanceBuilder.Build(currentBuilding.Type);
            currentBuildingName = textManager.GetText(buildingBase.Name + "_Title");
            buildingBase.Demolish();
        }

        if (onlineBuilding.Type != null)
        {
            BuildingBase buildingBase2 = (BuildingBase)InstanceBuilder.Build(onlineBuilding.Type);
            onlineBuildingName = textManager.GetText(buildingBase2.Name + "_Title");
            buildingBase2.Demolish();
        }

        if (currentLocker.Type != null)
        {
            InventoryItem item = (InventoryItem)InstanceBuilder.Build(currentLocker.Type);
            currentLockerName = item.Name;
        }

        if (onlineLocker.Type != null)
        {
            InventoryItem item = (InventoryItem)InstanceBuilder.Build(onlineLocker.Type);
            onlineLockerName = item.Name;
        }

        textCurrentGold.Text = currentGold.ToString();
        textCurrentBuilding.Text = currentBuildingName;
        textCurrentQuest.Text = currentQuestName;
        textCurrentLocker.Text = currentLockerName;

        textOnlineGold.Text = onlineGold.ToString();
        textOnlineBuilding.Text = onlineBuildingName;
        textOnlineQuest.Text = onlineQuestName;
        textOnlineLocker.Text = onlineLockerName;
        
        // && binds tighter than ||, so the local save is kept without asking in three cases: all
        // four shown values match, the online save has no Tavern, or the saves carry different
        // UniqueSaveID values. Names are compared as displayed strings. Example: with gold 120
        // against 150, equal IDs and a Tavern online, every test fails and the panel is shown.
        if (currentGold == onlineGold && currentLockerName == onlineLockerName && currentQuestName == onlineQuestName 
            && currentBuildingName == onlineBuildingName || !hasConnectedSave || currentSave.UniqueSaveID != onlineSave.UniqueSaveID)
        {
            // Queues the same save-and-close pair as the local button, with the stamp two above
            // the larger orderStamp, followed by UIAnimationEndedEvent, all at the end of the
            // queue.
            int mostid = Mathf.Max(currentSave.orderStamp, onlineSave.orderStamp);
            EventManager.AddEventAtEndOfQueue(new SaveKingdomOutOfOrderEvent(currentSave.profileName, mostid + 2));
            EventManager.AddEventAtEndOfQueue(new UIClosePanelEvent(this));
            EventManager.AddEventAtEndOfQueue(new UIAnimationEndedEvent());
        }
        else
        {
            // Moves the panel from its parked spot to (1, 4) and four units lower on z, then
            // registers it through UIRegisterPopupPanelEvent.
            Visible = true;
            transform.position = new Vector3(1, 4, transform.position.z - 4);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
        }
    }

    /// <summary>
    /// Only makes the panel visible again; it neither reruns the comparison nor moves it.
    /// </summary>
    public void Refocus()
    {
        Visible = true;
    }
}
