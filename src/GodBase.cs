/*
 * Holds what every god shares: display numbers, localized texts, a list of purchasable boons plus
 * fixed worship, convert and desecrate boons, and the altars registered through AddAltar. Subclass
 * constructors run this constructor first, then fill the sprite numbers, glow colour, boons list
 * and the rest of the worship boon. The boon state methods find a boon by its event type and write
 * the changed entry back into the list. TryInvokePunishment fires InvokePunishment once and clears
 * canPunish. InvokePunishment speaks punishMessage at a random revealed altar of this god, so
 * overrides must set that message before calling the base.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodBase
{

    protected SpriteBase graphic;
    protected int spriteNumber;
    protected int portraitNum;
    protected int altarPanelBackgroundSpriteNumber;
    protected System.Type handlerType;
    protected bool canPunish = true;

    protected string name;
    protected string description;
    protected string lastMessage;
    protected string punishMessage;
    protected string punishCodex;

    protected List<BoonInfo> boons;
    protected List<BoonInfo> convertGods;
    protected BoonInfo worshipBoon;
    protected BoonInfo convertBoon;
    protected BoonInfo desecrateBoon;

    protected GodActiveInfoPanel panel;
    protected Color glowColor;
    /// <summary>
    /// Filled only by AddAltar. Entries may be null or belong to another god type, so each loop
    /// over it filters on null and on the runtime type of altar.god.
    /// </summary>
    protected List<AltarInteraction> altarList;

    public bool boonsReduced = false;

    /// <summary>
    /// Only the convert and desecrate boons are completed here. The worship boon gets just an event
    /// type, which the shown subclasses overwrite with null while adding its cost, effects and
    /// texts.
    /// </summary>
    public GodBase(string _name, string _description, System.Type _handlerType)
    {
        name = _name;
        description = _description;
        handlerType = _handlerType;

        boons = new List<BoonInfo>();
        convertGods = new List<BoonInfo>();
        worshipBoon = new BoonInfo();
        convertBoon = new BoonInfo();
        convertBoon.cost = 0;
        convertBoon.boonEventType = typeof(ConvertGodEvent);
        worshipBoon.boonEventType = typeof(WorshipGodEvent);
        convertBoon.displayEffects = new BoonEffectManager();
        convertBoon.name = TextManager.getTextManager().GetText("God_Convert");
        convertBoon.description = TextManager.getTextManager().GetText("God_Convert_Desc");
        convertBoon.used = false;
        glowColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        desecrateBoon = new BoonInfo();
        desecrateBoon.displayEffects = new BoonEffectManager();
        desecrateBoon.name = TextManager.getTextManager().GetText("God_Desecrate");
        desecrateBoon.description = TextManager.getTextManager().GetText("God_Desecrate_Desc");

        altarList = new List<AltarInteraction>();
    }

    public bool CanPunish
    {
        get { return canPunish; }
        set { canPunish = value; }
    }
    public int SpriteNumber
    {
        get { return spriteNumber; }
    }
    public List<AltarInteraction> Altars
    {
        // Returns a new list on each call, so changing the result leaves altarList untouched.
        get { return new List<AltarInteraction>(altarList); }
    }
    public GodActiveInfoPanel PietyPanel
    {
        get { return panel; }
    }
    public Vector3 Position
    {
        get { if (graphic != null) {
                return graphic.transform.position;
            } else {
                return new Vector3();
            }
        }
        set { if (graphic != null) {
                graphic.transform.position = value;
            }
        }
    }
    public string Name
    {
        get { return name; }
    }
    public string Description
    {
        get { return description; }
    }
    public string LastMessage
    {
        get { return lastMessage; }
        set { lastMessage = value; }
    }
    public string PunishMessage
    {
        get { return punishMessage; }
    }
    public string PunishCodex
    {
        get { return punishCodex; }
    }
    public BoonInfo WorshipBoon
    {
        get { return worshipBoon; }
    }
    public BoonInfo ConvertBoon
    {
        get { return convertBoon; }
    }
    public BoonInfo DesecrateBoon
    {
        get { return desecrateBoon; }
    }
    public int PortraitNum
    {
        get { return portraitNum; }
    }
    public int AltarPanelBackgroundSpriteNumber
    {
        get { return altarPanelBackgroundSpriteNumber; }
    }
    public System.Type HandlerType
    {
        get { return handlerType; }
    }
    public List<BoonInfo> Boons
    {
        get { return boons; }
        set { boons = value; }
    }
    public List<BoonInfo> ConvertGods
    {
        get { return convertGods; }
    }
    public GodActiveInfoPanel Panel
    {
        get { return panel; }
    }
    public Color GlowColor
    {
        get { return glowColor; }
    }

    /// <summary>
    /// The loop has no break, so if several boons share the event's type, the last one is updated.
    /// Non-repeatable boons are marked used. Every matched boon has its cost raised by
    /// costIncrease; for example, cost 10 with costIncrease 15 becomes 25. A LogBoonTakenEvent is
    /// then queued. An event whose type matches no boon changes and logs nothing.
    /// </summary>
    public void SetBoonUsed(GodBoonEvent _boonEvent)
    {
        int current = -1;
        for (int i = 0; i < boons.Count; i++)
        {
            if (boons[i].boonEventType == _boonEvent.GetType())
            {
                current = i;
            }
        }
        if (current != -1)
        {
            BoonInfo boon = boons[current];
			if(!boon.repeatable){
			   boon.used = true;
		   }

            boon.cost = boons[current].cost + boon.costIncrease;
            // Writing the local back at the same index keeps the list entry in step whether
            // BoonInfo is a class or a struct.
            boons[current] = boon;

            EventManager.AddEvent(new LogBoonTakenEvent(boon));
        }
    }
    /// <summary>
    /// Returns the first matching boon, unlike SetBoonUsed, which takes the last. Throws
    /// UnityException instead of returning a default when nothing matches.
    /// </summary>
    public BoonInfo GetBoon(System.Type _boonEventType)
    {
        for (int i = 0; i < boons.Count; i++)
        {
            if (boons[i].boonEventType == _boonEventType)
            {
                return boons[i];
            }
        }
        throw new UnityException("Boon not found: " + _boonEventType);
    }
    /// <summary>
    /// Clears the used flag of a non-repeatable boon found by event type; repeatable boons keep
    /// their flag. Unmatched events are ignored and nothing is logged.
    /// </summary>
    public void SetBoonAvailable(GodBoonEvent _boonEvent)
    {
        int current = -1;
        for (int i = 0; i < boons.Count; i++)
        {
            if (boons[i].boonEventType == _boonEvent.GetType())
            {
                current = i;
            }
        }
        if (current != -1)
        {
            BoonInfo boon = boons[current];
			if(!boon.repeatable){
			boon.used = false;
			}

            boon.cost = boons[current].cost + boon.costIncrease;

            boons[current] = boon;
        }
    }
    /// <summary>
    /// Half the player's piety rounded down, never below 25. Piety 30 gives max(15, 25) = 25; piety
    /// 81 gives floor(40.5) = 40.
    /// </summary>
    public int GetConvertCost()
    {
        return (int)Mathf.Floor(Mathf.Max(GameManager.player.Piety * 0.5f, 25));
    }
    /// <summary>
    /// Repeatable boons keep their flag, and costs are not changed.
    /// </summary>
    public void SetAllBoonsUsed()
    {
        for (int i = 0; i < boons.Count; i++)
        {
            BoonInfo boon = boons[i];
            if (!boon.repeatable) {
                boon.used = true;
            }
            boons[i] = boon;
        }
    }


    /// <summary>
    /// Matches altars whose god has exactly this runtime type, so altars of a sibling god never
    /// activate; null entries are skipped.
    /// </summary>
    public void ActivateAltar()
    {
        foreach (AltarInteraction altar in altarList)
        {
            if (altar != null && altar.god.GetType() == GetType())
            {
                altar.Activate();
            }
        }
    }

    /// <summary>
    /// Punishes at most once until CanPunish is set true again. The flag is cleared only after
    /// InvokePunishment returns.
    /// </summary>
    public virtual void TryInvokePunishment()
    {
        if (canPunish)
        {
			InvokePunishment();
			canPunish = false;
    	}
    }

	/// <summary>
	/// Picks the piety log message number by exact runtime type and falls back to 6145 for any type
	/// not listed. punishMessage is spoken as it stands when this runs. The codex entry is keyed by
	/// ToString().
	/// </summary>
	public virtual void InvokePunishment()
	{
		EventManager.AddEvent(new AnimGodAngerEvent(0.01f));
		int pietyMessageNum = 6145;
		if (GetType() == typeof(GodBinlor))
		{
			pietyMessageNum = 52247;
		}
		if (GetType() == typeof(GodDracul))
		{
			pietyMessageNum = 52259;
		}
		if (GetType() == typeof(GodEarthmother))
		{
			pietyMessageNum = 52267;
		}
		if (GetType() == typeof(GodGlowingGuardian))
		{
			pietyMessageNum = 52282;
		}
		if (GetType() == typeof(GodJehoraJeheyu))
		{
			pietyMessageNum = 52289;
		}
		if (GetType() == typeof(GodMysteraAnnur))
		{
			pietyMessageNum = 52297;
		}
		if (GetType() == typeof(GodTikkiTooki))
		{
			pietyMessageNum = 52312;
		}
		if (GetType() == typeof(GodTaurog))
		{
			pietyMessageNum = 52320;
		}
		
		AddPietyMessage(new PunishPietyEffect(pietyMessageNum));
		AddSpokenMessage(punishMessage);
		EventManager.AddEvent(new CodexAddGodPunishEntryEvent(ToString()));
	}

	/// <summary>
	/// With no eligible altar, the bubble appears at the fixed position (5, 8) with no bubble type.
	/// Otherwise it is a speech bubble at the altar's grid cell plus the level's transform
	/// position, shifted half a unit on each axis.
	/// </summary>
	public void AddSpokenMessage(string _message)
	{
		AltarInteraction altar = GetNearestAltar();
		SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1.0f, 1.0f);
		if(altar == null)
		{
			SpeechBubblePanel.CreateNew(_message, sprite, ImageAlign.left, new UnityEngine.Vector2(5,8), SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		else
		{
		SpeechBubblePanel.CreateNew(_message, sprite, ImageAlign.left, new UnityEngine.Vector2( altar.ParentLevel.transform.position.x + altar.gridX + 0.5f, altar.ParentLevel.transform.position.y + altar.gridY + 0.5f), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
    public void AddPietyMessage(PietyEffectBase _effect)
    {
        EventManager.AddEvent(new AddPietyLogMessageEvent(_effect));
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }
    public void AddAltar(AltarInteraction _altar)
    {
        altarList.Add(_altar);
    }

    /// <summary>
    /// Despite the name, this picks one altar at random, not by distance. Candidates must have this
    /// exact god type, lie on the current grid and sit on a revealed cell. Returns null when none
    /// qualify.
    /// </summary>
    protected AltarInteraction GetNearestAltar()
    {
        List<AltarInteraction> activeAltars = new List<AltarInteraction>();
        foreach (AltarInteraction altar in altarList)
        {
            if (altar != null && altar.god.GetType() == GetType() && altar.ParentLevel == GameManager.gridManager.CurrentGrid && altar.ParentLevel.IsRevealed(altar.gridX, altar.gridY))
            {
                activeAltars.Add(altar);
            }
        }
        if (activeAltars.Count > 0)
        {
            int rand = Recipe.Range(0, activeAltars.Count, RandomType.Random);
            return activeAltars [rand];
        }
        return null;
    }

    public virtual void CreateGodMenu()
    {
        GodMenuPanel godMenu = GodMenuPanel.CreateNew(this);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(godMenu, 0.3f));
    }
}
