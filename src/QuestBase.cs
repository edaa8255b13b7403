using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A quest. Its constructor says what it asks (a dungeon, runs, a set piece, an item...), its
/// reward, and the events its completion fires (AddCompletionEvent). QuestAddEvent makes it
/// current with a handler of questHandlerType that sets Complete; QuestCompleteEvent then calls
/// DoCompletion.
/// </summary>
public class QuestBase
{
    protected string name;
    protected string description;
    protected bool hidden;
    protected bool active;
    protected bool complete;
    protected bool lockCompletion;
    protected Type questHandlerType;

    protected int reward;
    protected InventoryItem rewardItem;
    protected Type accolade;
    protected Type dungeonType;
    protected Dictionary<Type, int> dungeonGoal;
    protected Type regionType;
    protected Type setPiece;
    protected Type item;
    protected string hint;
    protected bool forceMale;
    protected Vector2 buildingPos;

    protected string questInfoHeader;
    protected string questInfoTooltip;
    protected int questInfoSpriteNum;
    protected int customRewardSpriteNum;
    protected string customRewardTooltip;
    protected float customRewardHueShift;

    public List<Type> classList;
    public List<Type> raceList;
    public List<Type> prepList;
    /// <summary>
    /// True when prepList lists the preparations the quest forbids, false when it lists the only
    /// ones allowed.
    /// </summary>
    public bool prepListBan;

    // The events completion fires, with their constructor arguments.
    protected List<Type> completionEventTypes;
    protected List<object[]> completionEventArgs;

    protected QuestBuildingBase questBuilding;
    protected GameEventHandler handler;

    public QuestBase()
    {
        name = string.Empty;
        description = string.Empty;
        hidden = false;
        active = false;
        complete = false;
        lockCompletion = false;
        questHandlerType = null;

        reward = 0;
        rewardItem = null;
        accolade = null;
        dungeonType = null;
        dungeonGoal = new Dictionary<Type, int>();
        regionType = null;
        setPiece = null;
        item = null;
        hint = string.Empty;
        forceMale = false;
        buildingPos = new Vector2(0f, 0f);

        questInfoHeader = "NONE";
        questInfoTooltip = string.Empty;
        questInfoSpriteNum = -1;
        // 0: no custom reward row (QuestPanel_Reward).
        customRewardSpriteNum = 0;
        customRewardTooltip = string.Empty;
        customRewardHueShift = 0f;

        classList = new List<Type>();
        raceList = new List<Type>();
        prepList = new List<Type>();
        prepListBan = true;

        completionEventTypes = new List<Type>();
        completionEventArgs = new List<object[]>();
    }

    #region accessors
    public string Name
    {
        get { return name; }
    }

    public string Description
    {
        get { return description; }
    }

    public bool Hidden
    {
        get { return hidden; }
    }

    public bool Active
    {
        get { return active; }
        set { active = value; }
    }

    /// <summary>
    /// Set by the quest's handler. Once LockCompletion is set it can no longer be cleared.
    /// </summary>
    public bool Complete
    {
        get { return complete; }
        set
        {
            if (lockCompletion && !value)
                return;
            complete = value;
        }
    }

    public bool LockCompletion
    {
        get { return lockCompletion; }
        set { lockCompletion = value; }
    }

    public Type QuestHandlerType
    {
        get { return questHandlerType; }
    }

    public int Reward
    {
        get { return reward; }
    }

    public InventoryItem RewardItem
    {
        get { return rewardItem; }
    }

    public Type Accolade
    {
        get { return accolade; }
    }

    public Type Dungeon
    {
        get { return dungeonType; }
    }

    /// <summary>
    /// Dungeon types and the number of wins asked of each.
    /// </summary>
    public Dictionary<Type, int> DungeonList
    {
        get { return dungeonGoal; }
    }

    public Type RegionType
    {
        get { return regionType; }
    }

    public Type SetPiece
    {
        get { return setPiece; }
    }

    public Type Item
    {
        get { return item; }
    }

    public string Hint
    {
        get { return hint; }
    }

    public bool ForceMale
    {
        get { return forceMale; }
    }

    public Vector2 BuildingPos
    {
        get { return buildingPos; }
    }

    public string InfoHeader
    {
        get { return questInfoHeader; }
    }

    public string InfoTooltip
    {
        get { return questInfoTooltip; }
    }

    public int InfoSpriteNum
    {
        get { return questInfoSpriteNum; }
    }

    public int CustomRewardSpriteNum
    {
        get { return customRewardSpriteNum; }
    }

    public string CustomRewardTooltip
    {
        get { return customRewardTooltip; }
    }

    public float CustomRewardHueShift
    {
        get { return customRewardHueShift; }
    }

    public QuestBuildingBase QuestBuilding
    {
        get { return questBuilding; }
        set { questBuilding = value; }
    }

    /// <summary>
    /// The handler made for this quest while it is current.
    /// </summary>
    public GameEventHandler Handler
    {
        get { return handler; }
        set { handler = value; }
    }
    #endregion

    #region completion
    public void AddCompletionEvent(Type _eventType, object[] _args)
    {
        completionEventTypes.Add(_eventType);
        completionEventArgs.Add(_args);
    }

    /// <summary>
    /// Shorthand for a completion event that takes one type.
    /// </summary>
    public void AddCompletionEvent(Type _eventType, Type _argType)
    {
        AddCompletionEvent(_eventType, new object[] { _argType });
    }

    /// <summary>
    /// Drops the stored completion events: the quest then completes without its consequences.
    /// </summary>
    public void ClearCompletionEvents()
    {
        completionEventTypes.Clear();
        completionEventArgs.Clear();
    }

    /// <summary>
    /// Fires every stored completion event, in the order they were added.
    /// </summary>
    public virtual void DoCompletion()
    {
        for (int i = 0; i < completionEventTypes.Count; i++)
        {
            GameEvent completionEvent = (GameEvent)InstanceBuilder.Build(completionEventTypes[i], completionEventArgs[i]);
            if (completionEvent != null)
                EventManager.AddEvent(completionEvent);
        }
    }

    /// <summary>
    /// The toast shown when the quest completes; quests with a story override it.
    /// </summary>
    public virtual void DoCompletionToast()
    {
        if (hidden)
            return;

        List<ToastInfoPanelBase> pages = new List<ToastInfoPanelBase>();
        pages.Add(ToastInfoTextPanel.CreateNew(description));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, pages)));
    }

    /// <summary>
    /// The toast shown when the quest is added.
    /// </summary>
    public virtual void DoAdditionToast()
    {
        if (hidden)
            return;

        List<ToastInfoPanelBase> pages = new List<ToastInfoPanelBase>();
        pages.Add(ToastInfoTextPanel.CreateNew(description));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, pages)));
    }
    #endregion
}
