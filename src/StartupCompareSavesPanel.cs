/*
 * Compares a local and an online save in the manualSaveCompare startup state and lets the player
 * pick one. PopulatePanel builds, once, a header, two framed columns (local on the left, online on
 * the right) with labelled rows for gold, newest building, newest completed quest and newest
 * locker item, and two buttons below. RefreshPanel parks the panel off screen and, when both
 * LocalSave and OnlineSave are set, scans each save's KingdomBuilderList to fill those rows and
 * rewires the buttons. If the two saves match on all four values, the online save has no Tavern
 * spawn, or their UniqueSaveID values differ, it queues a write of the local save and leaves the
 * panel hidden. Otherwise it shows the panel, and missing saves send the state back to entry.
 */
using System;
using System.Linq;
using UnityEngine;
 
public class StartupCompareSavesPanel : InfoPanelBase
{
	protected TextMeshBase headerText;
	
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

    public PriorityPanelHandler handler;
	
	/// <summary>
	/// Both must be assigned before RefreshPanel runs in manualSaveCompare; if either is null,
	/// RefreshPanel returns the startup state to entry instead of comparing.
	/// </summary>
	public SaveData LocalSave;
	public SaveData OnlineSave;
	
	//----------------------------------------------------------------------------------------------
    //SetupDDGameObject()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Sets up the object so that it is never removed
    /// </summary>
    //----------------------------------------------------------------------------------------------
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    //----------------------------------------------------------------------------------------------
    //Start()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Abstract initializer, called after Awake()
    /// </summary>
    //----------------------------------------------------------------------------------------------
    public override void Start()
    {

        base.Awake();
        PopulatePanel();
        RefreshPanel();
	}
	
    //----------------------------------------------------------------------------------------------
    //PopulatePanel()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Adds child DDGameObject instances to itself.  Call this after Awake() but before
    /// RefreshPanel() but only call PopulatePanel() once.  
    /// </summary>
    //----------------------------------------------------------------------------------------------
    protected override void PopulatePanel()
    {
		//background
		SpriteBase lBkg = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(18f, 12f);
		SetBackground(lBkg);
		
		//general header text
		headerText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(headerText);
		headerText.Width = 16f;
		headerText.DefaultColor = TextManager.DefaultTextColour;
		headerText.Alignment = TextAlignment.Center;
		headerText.Text = textManager.GetText("System_CompareSaves_Header");
		// Centres the header horizontally: with Width 16, x is Width / 2 - 8, one unit below the
		// top edge.
		headerText.transform.localPosition = new Vector3(Width / 2f - headerText.Width / 2f, Height - 1f, -1f);
		
	
        // frames
        sprCurrentFrame = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f, 484f, 28f, 538f), 7.5f, 7.5f, 9, 9, 26, 9);
		AddChild(sprCurrentFrame);
		sprCurrentFrame.transform.localPosition = new Vector3(1f, 2f, -0.1f);
		
		sprOnlineFrame = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f, 484f, 28f, 538f), 7.5f, 7.5f, 9, 9, 26, 9);
		AddChild(sprOnlineFrame);
		// Right-aligns the online frame with a margin of 1, mirroring the local frame's x of 1.
		sprOnlineFrame.transform.localPosition = new Vector3(Width - sprOnlineFrame.Width - 1f, 2f, -0.1f);
		
		//local title
		textCurrentHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        sprCurrentFrame.AddChild(textCurrentHeader);
        textCurrentHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 0.3f, -0.1f);
        textCurrentHeader.Width = 7.6f;
        // Column titles are literal strings, while the header and buttons go through textManager.
        textCurrentHeader.Text = "Local: (On this device)";
		
		//online title
		textOnlineHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
        sprOnlineFrame.AddChild(textOnlineHeader);
        textOnlineHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 0.3f, -0.1f);
        textOnlineHeader.Width = 7.6f;
        textOnlineHeader.Text = "Online: (from the web)";
		
		//--------------------
		// gold
		//--------------------
		
		//local gold header
		textCurrentGoldHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		// Row layout in both frames: the four label rows sit at Height - 1, - 2.5, - 4 and - 5.5,
		// so they are 1.5 apart, and each value line sits 0.6 below its label, indented to x 0.6.
		textCurrentGoldHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentGoldHeader);
        textCurrentGoldHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 1f, -0.1f);
        textCurrentGoldHeader.Width = 7.6f;
        textCurrentGoldHeader.Text = "Gold:";
		
		//online gold header
		textOnlineGoldHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textOnlineGoldHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineGoldHeader);
        textOnlineGoldHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 1f, -0.1f);
        textOnlineGoldHeader.Width = 7.6f;
        textOnlineGoldHeader.Text = "Gold:";
		
		//--------------------
		// building
		//--------------------
		
		//local title
		textCurrentBuildingHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textCurrentBuildingHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentBuildingHeader);
        textCurrentBuildingHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 2.5f, -0.1f);
        textCurrentBuildingHeader.Width = 7.6f;
        textCurrentBuildingHeader.Text = "Newest Building:";
		
		//online title
		textOnlineBuildingHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textOnlineBuildingHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineBuildingHeader);
        textOnlineBuildingHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 2.5f, -0.1f);
        textOnlineBuildingHeader.Width = 7.6f;
        textOnlineBuildingHeader.Text = "Newest Building:";
		
		//--------------------
		// quest
		//--------------------
		
		//local title
		textCurrentQuestHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textCurrentQuestHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentQuestHeader);
        textCurrentQuestHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 4f, -0.1f);
        textCurrentQuestHeader.Width = 7.6f;
        textCurrentQuestHeader.Text = "Newest Complete Quest:";
		
		//online title
		textOnlineQuestHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textOnlineQuestHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineQuestHeader);
        textOnlineQuestHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 4f, -0.1f);
        textOnlineQuestHeader.Width = 7.6f;
        textOnlineQuestHeader.Text = "Newest Complete Quest:";
		
		//--------------------
		// locker
		//--------------------
		
		//local title
		textCurrentLockerHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textCurrentLockerHeader.DefaultColor = TextManager.DefaultTextColour;
        sprCurrentFrame.AddChild(textCurrentLockerHeader);
        textCurrentLockerHeader.transform.localPosition = new Vector3(0.3f, sprCurrentFrame.Height - 5.5f, -0.1f);
        textCurrentLockerHeader.Width = 7.6f;
        textCurrentLockerHeader.Text = "Newest Locker Item:";
		
		//online title
		textOnlineLockerHeader = TextMeshBase.CreateNew("fonts/DDCalli_15");
		textOnlineLockerHeader.DefaultColor = TextManager.DefaultTextColour;
        sprOnlineFrame.AddChild(textOnlineLockerHeader);
        textOnlineLockerHeader.transform.localPosition = new Vector3(0.3f, sprOnlineFrame.Height - 5.5f, -0.1f);
        textOnlineLockerHeader.Width = 7.6f;
        textOnlineLockerHeader.Text = "Newest Locker Item:";
		
		//--------------------
		// current saves
		//--------------------
		
		//current save gold
		textCurrentGold = TextMeshBase.CreateNew("fonts/Arial 24");
		// Value lines are drawn in red, and RefreshPanel overwrites their text once both saves are
		// present.
		textCurrentGold.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentGold);
        textCurrentGold.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 1f - 0.6f, -0.1f);
        textCurrentGold.Width = 7.6f;
        textCurrentGold.Text = "Gold:";
		
		//current save building
		textCurrentBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
		textCurrentBuilding.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentBuilding);
        textCurrentBuilding.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 2.5f - 0.6f, -0.1f);
        textCurrentBuilding.Width = 7.6f;
        textCurrentBuilding.Text = "Newest Building:";
		
		//current save quest
		textCurrentQuest = TextMeshBase.CreateNew("fonts/Arial 24");
		textCurrentQuest.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentQuest);
        textCurrentQuest.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 4f  - 0.6f, -0.1f);
        textCurrentQuest.Width = 7.6f;
        textCurrentQuest.Text = "Newest Complete Quest:";
		
		//current save locker
		textCurrentLocker = TextMeshBase.CreateNew("fonts/Arial 24");
		textCurrentLocker.DefaultColor = Color.red;
        sprCurrentFrame.AddChild(textCurrentLocker);
        textCurrentLocker.transform.localPosition = new Vector3(0.6f, sprCurrentFrame.Height - 5.5f - 0.6f, -0.1f);
        textCurrentLocker.Width = 7.6f;
        textCurrentLocker.Text = "Newest Locker Item:";
		
		//--------------------
		// online saves
		//--------------------
		
		//online save gold
		textOnlineGold = TextMeshBase.CreateNew("fonts/Arial 24");
		textOnlineGold.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineGold);
        textOnlineGold.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 1f - 0.6f, -0.1f);
        textOnlineGold.Width = 7.6f;
        textOnlineGold.Text = "Gold:";
		
		//online save building
		textOnlineBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
		textOnlineBuilding.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineBuilding);
        textOnlineBuilding.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 2.5f - 0.6f, -0.1f);
        textOnlineBuilding.Width = 7.6f;
        textOnlineBuilding.Text = "Newest Building:";
		
		//online save quest
		textOnlineQuest = TextMeshBase.CreateNew("fonts/Arial 24");
		textOnlineQuest.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineQuest);
        textOnlineQuest.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 4f  - 0.6f, -0.1f);
        textOnlineQuest.Width = 7.6f;
        textOnlineQuest.Text = "Newest Complete Quest:";
		
		//online save locker
		textOnlineLocker = TextMeshBase.CreateNew("fonts/Arial 24");
		textOnlineLocker.DefaultColor = Color.red;
        sprOnlineFrame.AddChild(textOnlineLocker);
        textOnlineLocker.transform.localPosition = new Vector3(0.6f, sprOnlineFrame.Height - 5.5f - 0.6f, -0.1f);
        textOnlineLocker.Width = 7.6f;
        textOnlineLocker.Text = "Newest Locker Item:";
        
        //--------------------
		// buttons
		//--------------------
		
		//current save button - left
        useCurrentButton = PaperTextButton.CreateNew(6f, 1f, textManager.GetText("System_CompareSaves_Local"), 0);
        AddChild(useCurrentButton);
        useCurrentButton.transform.localPosition = new Vector3(1.5f, 0.6f, -1f);
        
        //online save button - right
		loadOnlineButton = PaperTextButton.CreateNew(6f, 1f, textManager.GetText("System_CompareSaves_Online"), 0);
        AddChild(loadOnlineButton);
		// Mirrors the left button: right edge 1.5 in from the panel's right side.
		loadOnlineButton.transform.localPosition = new Vector3(Width - loadOnlineButton.Width - 1.5f, 0.6f, -1f);
    }

    public override void RefreshPanel()
    {
		base.RefreshPanel();
        // Off screen by default; the panel only moves back into view in the branch that shows the
        // comparison.
        transform.position = new Vector3(-100f, -100f, 0f);

        if (StartupManager.CurrentState == StartupScreenStates.manualSaveCompare)
        {
			Debug.Log("We're comparing saves");
			if (LocalSave != null && OnlineSave != null)
			{
				//fill in header
				headerText.Text = string.Format(textManager.GetText("System_CompareSaves_Header"), LocalSave.ProfileName);
				headerText.transform.localPosition = new Vector3(Width / 2f - headerText.Width / 2f, Height - 0.5f, -1f);
				
				//clear button events
				loadOnlineButton.ClearAllEvents();
				useCurrentButton.ClearAllEvents();
				
				// targeted valid order stamp
				int lValidOrder = Mathf.Max(LocalSave.orderStamp, OnlineSave.orderStamp);
				
				/* set up the buttons on how to handle this */
				//current save
				useCurrentButton.AddEvent(InputEventType.MouseRelease, typeof(SaveKingdomOutOfOrderEvent), LocalSave.profileName, lValidOrder + 2);
				//online save
				loadOnlineButton.AddEvent(InputEventType.MouseRelease, typeof(LoadAlternateSaveEvent), OnlineSave.profileName, OnlineSave);
				
				//compared gold
				int lCurrentGold = LocalSave.KingdomGold;
				int lOnlineGold = OnlineSave.KingdomGold;

                //newest building, quest and locker item
                TypeWrapper lCurrentBuilding = new TypeWrapper();
                TypeWrapper lOnlineBuilding = new TypeWrapper();
                TypeWrapper lCurrentQuest = new TypeWrapper();
                TypeWrapper lOnlineQuest = new TypeWrapper();
                TypeWrapper lCurrentItem = new TypeWrapper();
                TypeWrapper lOnlineItem = new TypeWrapper();
                
                // The localized "none" text stays in place for any category that has no matching
                // event.
                string lCurrentBuildingText = textManager.GetText("System_CompareSaves_None");
                string lCurrentQuestText = textManager.GetText("System_CompareSaves_None");
                string lCurrentItemText = textManager.GetText("System_CompareSaves_None");
                string lOnlineBuildingText = textManager.GetText("System_CompareSaves_None");
                string lOnlineQuestText = textManager.GetText("System_CompareSaves_None");
                string lOnlineItemText = textManager.GetText("System_CompareSaves_None");
                
				//events for processing
				foreach (GameEvent lEvent in LocalSave.KingdomBuilderList)
				{
					if (lEvent.GetType() == typeof(BuildingSpawnEvent))
					{
						lCurrentBuilding = ((BuildingSpawnEvent)lEvent).BuildingType;
					}
					if (lEvent.GetType() == typeof(QuestCompleteEvent))
					{
						lCurrentQuest = ((QuestCompleteEvent)lEvent).QuestType;
                        // The quest is built only to read its name. A hidden quest, or a build
                        // that returns null, leaves the text at its previous value, so the text
                        // can show an earlier visible quest while lCurrentQuest holds a later one.
                        var lQuest = (QuestBase)InstanceBuilder.Build(lCurrentQuest.Type);
                        if (lQuest != null && !lQuest.Hidden)
                        {
                            lCurrentQuestText = lQuest.Name;
                        }
					}
					if (lEvent.GetType() == typeof(LockerAddEvent))
					{
						lCurrentItem = ((LockerAddEvent)lEvent).NewItemType;
					}
				}
				
				
                // Set when any building spawn in the online list is exactly a Tavern; it stays
                // false for an online save with no such spawn.
                bool lTavern = false;
				foreach (GameEvent lEvent in OnlineSave.KingdomBuilderList)
				{
					if (lEvent.GetType() == typeof(BuildingSpawnEvent))
					{
						lOnlineBuilding = ((BuildingSpawnEvent)lEvent).BuildingType;
                        if (((BuildingSpawnEvent)lEvent).BuildingType.Type == typeof(Tavern))
                        { lTavern = true; }
					}
					if (lEvent.GetType() == typeof(QuestCompleteEvent))
					{
						lOnlineQuest = ((QuestCompleteEvent)lEvent).QuestType;
                        var lQuest = (QuestBase)InstanceBuilder.Build(lOnlineQuest.Type);
                        if (lQuest != null && !lQuest.Hidden)
                        {
                            lOnlineQuestText = lQuest.Name;
                        }
					}
					if (lEvent.GetType() == typeof(LockerAddEvent))
					{
						lOnlineItem = ((LockerAddEvent)lEvent).NewItemType;
					}
				}
				
				
				if (lCurrentBuilding.Type != null)
				{
                    // Buildings show their TypeString, while quests and locker items show the Name
                    // of a built instance.
                    lCurrentBuildingText = lCurrentBuilding.TypeString;
				}
				if (lOnlineBuilding.Type != null)
				{
                    lOnlineBuildingText = lOnlineBuilding.TypeString;
				}
                if (lCurrentItem.Type != null)
                {
                    // Builds an instance of the last locker item type to read its display name.
                    InventoryItem item = (InventoryItem)InstanceBuilder.Build(lCurrentItem.Type);
                    lCurrentItemText = item.Name;
                }
                if (lOnlineItem.Type != null)
                {
                    InventoryItem item = (InventoryItem)InstanceBuilder.Build(lOnlineItem.Type);
                    lOnlineItemText = item.Name;
                }

				//set strings
				textCurrentGold.Text = lCurrentGold.ToString();
				textCurrentBuilding.Text = lCurrentBuildingText;
				textCurrentQuest.Text = lCurrentQuestText;
				textCurrentLocker.Text = lCurrentItemText;
				
				textOnlineGold.Text = lOnlineGold.ToString();
				textOnlineBuilding.Text = lOnlineBuildingText;
				textOnlineQuest.Text = lOnlineQuestText;
				textOnlineLocker.Text = lOnlineItemText;
				
				
				/* automatically keep the local save if both saves show the same values,
				 * if the online save has no tavern,
				 * or if the two saves are not the same save
				 */
				if(lCurrentGold == lOnlineGold &&
				lCurrentItemText == lOnlineItemText &&
				lCurrentQuestText == lOnlineQuestText &&
				lCurrentBuildingText == lOnlineBuildingText ||
				
				!lTavern ||
				LocalSave.UniqueSaveID != OnlineSave.UniqueSaveID)
				{
					lValidOrder = Mathf.Max(LocalSave.orderStamp, OnlineSave.orderStamp);
					// Queued at the end of the event queue, so the write runs after events already
					// waiting; the panel stays parked off screen.
					EventManager.AddEventAtEndOfQueue(new SaveKingdomOutOfOrderEvent(LocalSave.profileName, lValidOrder + 2));
				}
				else
				{
					//show panel
					Visible = true;
					transform.position = new Vector3(1f, 4f, -1f);
				}
				
				
			}
			else
			{
				// Without both saves, nothing can be compared, so the startup flow returns to the
				// entry state.
				StartupManager.SetState(StartupScreenStates.entry);
			}
		}
	}
}
