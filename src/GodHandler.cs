/*
 * Handles the game events for the player's dealings with gods: altars, the boon panels, worship
 * and conversion, piety, anger and desecration. Each type added in the constructor has a matching
 * ProcessGameEvent overload, and many of them queue further events through EventManager rather
 * than act directly. Several pieces of state are shared between the overloads. currentGod is set
 * by worship or conversion and is read by altar activation, piety trails and anger. The boon info
 * panel and the static currentBoon drive the show/hide toggle. The desecration rewards shrink with
 * each smash. Worship and conversion build a per-god handler by reflection from the event's
 * handler type and register it with EventManager.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GodHandler : GameEventHandler
{
    public GodBase currentGod;
    /// <summary>
    /// Piety paid for the next desecration. It starts at 30 and drops by 10 per smash down to a
    /// floor of 0, so successive smashes pay 30, 20, 10, then 0.
    /// </summary>
    protected int desecrateBonus;
    /// <summary>
    /// How many GodProtectionEffect stacks the next desecration grants. It starts at 3 and drops by
    /// one per smash down to a floor of 0.
    /// </summary>
    protected int indulgenceBonus;
    protected GridPos godMenuShortcutStartPos;
    /// <summary>
    /// Set when the god menu shortcut walks the player to an altar. On key release, the player is
    /// walked back to godMenuShortcutStartPos only while this is true.
    /// </summary>
    protected bool godMenuShortcut = false;
    /// <summary>
    /// Static, so it is shared by every GodHandler instance, subclasses included. Holds the boon
    /// whose info panel is open, or null when no panel is showing.
    /// </summary>
    private static BoonInfo? currentBoon = null;
    /// <summary>
    /// Kept from the spawn of a GodPactmaker altar so the piety panel can show that god when the
    /// player has a pact but worships no god.
    /// </summary>
    private GodPactmaker pactmaker;
    protected GodBoonInfoPanel boonInfoPanel;
    protected GodInfoPanel godInfoPanel;
    /// <summary>
    /// Cleared by excommunication. After that, positive piety changes are not added to the player's
    /// piety, while losses still are.
    /// </summary>
    public bool canGainPiety = true;
    /// <summary>
    /// Holds one GodBase per god type, so altars of the same god on different levels all point at a
    /// single god object.
    /// </summary>
    protected List<GodBase> createdGods = new List<GodBase>();

    public static BoonInfo? CurrentlyDisplayedBoon
    {
        get { return currentBoon; }
    }

    public GodHandler() : base(1)
    {
        // Each type listed here has a ProcessGameEvent overload below.
        this.typeList.Add(typeof(AltarSpawnEvent));
        this.typeList.Add(typeof(AltarSmashEvent));
        this.typeList.Add(typeof(AltarSmashLocationEvent));
        this.typeList.Add(typeof(UIPietyLogToggleEvent));
        this.typeList.Add(typeof(UIShowBoonInfoPanel));
        this.typeList.Add(typeof(UIHideBoonInfoPanel));
        this.typeList.Add(typeof(UIClickBoonChooseButtonEvent));
        this.typeList.Add(typeof(UIGodMenuEvent));
        this.typeList.Add(typeof(UIGodMenuEvent));
        this.typeList.Add(typeof(UISetBoonDescription));
        this.typeList.Add(typeof(UIRefreshBoonButtonEvent));
        this.typeList.Add(typeof(GodMenuShortcutEvent));
        this.typeList.Add(typeof(LogBoonTakenEvent));
        this.typeList.Add(typeof(WorshipGodEvent));
        this.typeList.Add(typeof(ConvertGodEvent));
        this.typeList.Add(typeof(PlayerPietyEvent));
        this.typeList.Add(typeof(GodAngerEvent));
        this.typeList.Add(typeof(GodCanPunishEvent));
        this.typeList.Add(typeof(PlayerExcommunicateEvent));
        this.typeList.Add(typeof(RemoveConsecrateEvent));
        this.typeList.Add(typeof(AddGodToKingdomEvent));
        this.typeList.Add(typeof(MoveEvent));

        currentGod = null;
        desecrateBonus = 30;
        indulgenceBonus = 3;
    }

    public virtual void ProcessGameEvent(AltarSpawnEvent _event)
    {
        bool addGod = false;

        GodBase god = _event.god;

        // If a god of the same runtime type was spawned before, the stored instance replaces the
        // event's god. Later handlers of the event then see the shared object rather than a fresh
        // copy.
        foreach (GodBase godTemp in this.createdGods)
        {
            if (godTemp.GetType() == _event.god.GetType())
            {
                addGod = true;
                god = godTemp;
                _event.god = god;
            }
        }

        if (!addGod)
        {
            this.createdGods.Add(god);
            // The type is compared exactly, so only an instance whose type is exactly GodPactmaker
            // is kept in pactmaker.
            if (god.GetType() == (typeof(GodPactmaker)))
            {
                pactmaker = (GodPactmaker)god;
            }
        }

        AltarInteraction altar = new AltarInteraction(_event.parentLevel, god);

        // A gridX of -1 asks for a random clear cell on the current grid rather than a fixed one.
        if (_event.gridX == -1)
        {
            GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos(RandomType.AltarPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }

        GridPos pos2 = new GridPos(_event.gridX, _event.gridY);

        // If the chosen cell cannot hold items, a suitable cell is searched for starting from that
        // position. The event's coordinates are then overwritten with the final cell, so anything
        // reading the event afterwards sees where the altar actually landed.
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            pos2 = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY), RandomType.AltarPlacement);
        }

        _event.gridX = pos2.x;
        _event.gridY = pos2.y;

        altar.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);

        // Activate the altar on spawning if we've spawned/joined a god to
        // ensure that there's only one altar spawning per level.
        if ( currentGod != null && currentGod.GetType() == altar.god.GetType() )
        {
            altar.Activate();
        }
    }

    public virtual void ProcessGameEvent(GodMenuShortcutEvent _event)
    {
        // On key down, the player heads for the first altar of the current god on this level that
        // is not on an enemy's cell and can be reached by a valid path, and then that god's menu
        // opens. On key up, the player walks back to where the shortcut started.
        if (_event.keyDown)
        {
            if (currentGod != null)
            {
                GridLevel level = GameManager.gridManager.CurrentGrid;

                foreach (AltarInteraction altar in currentGod.Altars)
                {
                    if (altar.ParentLevel == level && !GameManager.gridManager.CurrentGrid.IsEnemy(altar.gridX, altar.gridY))
                    {
                        GameManager.interfaceManager.pathManager.GeneratePath(altar.gridX, altar.gridY);
                        if (GameManager.interfaceManager.pathManager.IsValid)
                        {
                            godMenuShortcut = true;
                            godMenuShortcutStartPos = _event.playerStartLocation;
                            EventManager.AddEvent(new MoveEvent(altar.gridX, altar.gridY, false));
                            EventManager.AddEvent(new UIGodMenuEvent(altar.god));
                            // Returning after the first reachable altar queues exactly one move
                            // and one menu.
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            if (godMenuShortcut)
            {
                if (!GameManager.gridManager.CurrentGrid.IsEnemy(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y))
                {
                    GameManager.interfaceManager.pathManager.GeneratePath(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y);
                    if (GameManager.interfaceManager.pathManager.IsValid)
                    {
                        EventManager.AddEvent(new MoveEvent(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y, false));
                    }
                }
                // The flag clears even when the way back is blocked or invalid, so the next key
                // release does nothing.
                godMenuShortcut = false;
            }
        }
    }

    public virtual void ProcessGameEvent(LogBoonTakenEvent _event)
    {
        // Points the panel at the boon just taken while keeping the altar it already shows.
        boonInfoPanel.SetBoon(_event.boonInfo, boonInfoPanel.Altar);
    }

    public virtual void ProcessGameEvent(UIGodMenuEvent _event)
    {
        _event.god.CreateGodMenu();
    }

    public virtual void ProcessGameEvent(UIRefreshBoonButtonEvent _event)
    {
        _event.button.Refresh();
        boonInfoPanel.SetBoon(_event.button.boon, _event.button.altar);
        boonInfoPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(UISetBoonDescription _event)
    {
        // The description is prefixed with the localized "repeatable" label for repeatable boons,
        // and the text width is fixed at 9.
        _event.godPanel.CurrentText.Text = _event.boonInfo.description;
        if (_event.boonInfo.repeatable)
        {
            _event.godPanel.CurrentText.Text = TextManager.getTextManager().GetText("God_Boon_Repeatable") + _event.godPanel.CurrentText.Text;
        }
        _event.godPanel.CurrentText.Width = 9;
        _event.godPanel.CurrentText.Visible = true;

        DDGameObject tempPortrait = null;

        tempPortrait = _event.godPanel.Effects.Portrait;

        // This only logs; the switch below still goes ahead.
        if (_event.godPanel.Effects == _event.boonInfo.displayEffects)
        {
            Debug.Log("Switching to the same God Effects Manager! " + _event.boonInfo.name);
        }

        _event.godPanel.Effects = _event.boonInfo.displayEffects;

        // Switch the currently visible boon effect to the new one
        foreach (BoonInfo boonInfo in _event.godPanel.God.Boons)
        {
            if (boonInfo.displayEffects.Portrait != null)
            {
                boonInfo.displayEffects.Portrait.Visible = false;
            }
        }

        if ( _event.godPanel.God.WorshipBoon.displayEffects.Portrait != null )
        {
            _event.godPanel.God.WorshipBoon.displayEffects.Portrait.Visible = false;
        }


        if (_event.boonInfo.displayEffects.Portrait != null)
        {
            _event.boonInfo.displayEffects.Portrait.Visible = true;
        }

        // Example: a cost of 5 with a costIncrease of 2 shows "5 (+2)", and a cost of 5 with no
        // increase shows "5". A cost of 0 or less hides the display.
        if (_event.boonInfo.cost > 0)
        {
            _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + String.Empty;
            if (_event.boonInfo.costIncrease > 0)
            {
                _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + " (+" + _event.boonInfo.costIncrease + ")";
            }
            _event.godPanel.PietyCostDisplay.Visible = true;
        }
        else
        {
            _event.godPanel.PietyCostDisplay.Visible = false;
        }
        _event.godPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(UIShowBoonInfoPanel _event)
    {
        // Showing the boon that is already displayed works as a toggle and queues a hide. Any
        // other boon gets a newly created panel for that boon and altar.
        if (currentBoon.HasValue && currentBoon.Value.Equals(_event.boonInfo))
        {
            EventManager.AddEvent(new UIHideBoonInfoPanel());
        }
        else
        {
            currentBoon = _event.boonInfo;
            // The shared panel is reused per show and anchored by its width from x = 20.
            boonInfoPanel = GodBoonInfoPanel.CreateNew(_event.boonInfo, _event.altar);

            // Places the panel so its right edge sits at x = 20: a width of 6 gives a local x of
            // 14, at z -5.
            boonInfoPanel.transform.localPosition = new Vector3(20 - boonInfoPanel.Width, 1, -5);
            boonInfoPanel.Visible = true;
            // In touch mode the panel is registered as a blocking panel; the hide handler
            // unregisters it.
            if (Controls.TouchMode)
            {
                GameManager.interfaceManager.AddCompoundBlockingPanel(boonInfoPanel);
            }
        }

        // Refreshed in both branches so the altar panel reflects whether a boon is now selected.
        AltarInfoPanel.Instance.RefreshPanel();
    }

    public virtual void ProcessGameEvent(UIClickBoonChooseButtonEvent _event)
    {
        // A repeatable boon keeps its panel open while the player can still afford it. For
        // example, piety 4 against a cost of 5 hides the panel. A non-repeatable boon always hides
        // it.
        if (boonInfoPanel.Boon.repeatable)
        {
            if (GameManager.player.Piety < boonInfoPanel.Boon.cost)
            {
                EventManager.AddEvent(new UIHideBoonInfoPanel());
            }
            else
            {
                boonInfoPanel.RefreshPanel();
            }
        }
        else
        {
            EventManager.AddEvent(new UIHideBoonInfoPanel());
        }
    }

    public virtual void ProcessGameEvent(UIHideBoonInfoPanel _event)
    {
        // The altar panel is refreshed only when a boon was actually being shown.
        if (currentBoon.HasValue)
        {
            currentBoon = null;
            AltarInfoPanel.Instance.RefreshPanel();
        }

        // If no panel exists yet, an empty one is created, so a hide that comes before any show
        // still has a panel to move off screen.
        if (boonInfoPanel == null)
        {
            boonInfoPanel = GodBoonInfoPanel.CreateNew();
        }
        GameManager.interfaceManager.BlockClicksThisFrame();

        if (Controls.TouchMode)
        {
            GameManager.interfaceManager.RemoveCompoundBlockingPanel(boonInfoPanel, false);
        }

        boonInfoPanel.MoveOffScreen();
    }

    public virtual void ProcessGameEvent(UIPietyLogToggleEvent _event)
    {
        GodActiveInfoPanel piety = GameManager.interfaceManager.PietyPanel;

        // With no worshipped god, a player who has taken the pact sees the pactmaker in the piety
        // panel. The panel's visibility is then toggled either way.
        if (currentGod == null && GameManager.player.HasTakenPact)
        {
            piety.SetGod(pactmaker);
        }

        if (piety.Showing)
        {
            piety.Hide();
        }
        else
        {
            piety.Show();
        }
    }

    public virtual void ProcessGameEvent(WorshipGodEvent _event)
    {
        // godHandlerType must have a public constructor taking a single GodBase. Otherwise
        // GetConstructor returns null and the Invoke below throws.
        ConstructorInfo constructorInfo = _event.godHandlerType.GetConstructor(new Type[] { typeof(GodBase) });

        // Undead players and damned vampire players cannot worship; the event is dropped with no
        // state change.
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }

        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }

        // The old worship notification is removed first, then a new one is built for this god.
        GameManager.player.Effects.RemoveEffect(typeof(GodWorshipNotificationEffect));
        GameManager.player.Effects.AddEffectInstance( typeof(GodWorshipNotificationEffect),
                                new GodWorshipNotificationEffect( GameManager.player.Effects, _event.god ) );


        GameEventHandler baseGodHandler = (GameEventHandler)constructorInfo.Invoke(
                            new object[] { _event.god });
        // currentGod is set before the altar is activated and the panels are updated.
        // OnWorshipEvent is queued last, after the new handler has been added.
        currentGod = _event.god;
        currentGod.ActivateAltar();

        GameManager.interfaceManager.PietyPanel.SetGod(_event.god);
        ShowGodInfoPanel(_event.god);

        EventManager.AddHandler(baseGodHandler);
        EventManager.AddEvent(new OnWorshipEvent());
    }

    /// <summary>
    /// The god worshipped gets its panel in the stack (its button opens the god menu); a convert
    /// replaces the old god's.
    /// </summary>
    protected void ShowGodInfoPanel(GodBase _god)
    {
        // The previous god's panel is taken out first, so the stack holds only the one this
        // handler created most recently.
        if (godInfoPanel != null)
        {
            GameManager.interfaceManager.PanelStack.RemovePanel(godInfoPanel);
        }
        godInfoPanel = GodInfoPanel.CreateNew(_god);
        GameManager.interfaceManager.PanelStack.AddPanel(godInfoPanel, true);
    }

    public virtual void ProcessGameEvent(ConvertGodEvent _event)
    {
        // Paladin holy work, undead and damned vampire players cannot convert; the event is
        // dropped.
        if (GameManager.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect)))
        {
            return;
        }

        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }

        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }

        // The registered BaseGodHandler is removed before the new god's handler is built.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BaseGodHandler)));

        GameManager.player.Effects.RemoveEffect(typeof(GodWorshipNotificationEffect));
        GameManager.player.Effects.AddEffectInstance( typeof(GodWorshipNotificationEffect),
                                new GodWorshipNotificationEffect( GameManager.player.Effects, _event.god ) );

        ConstructorInfo constructorInfo = _event.godHandlerType.GetConstructor(new Type[] { typeof(GodBase) });
        GameEventHandler baseGodHandler = (GameEventHandler)constructorInfo.Invoke(
                            new object[] { _event.god });
        // Scans every cell of every level in GridStack for pickups whose exact type is
        // AltarInteraction and deactivates those belonging to the outgoing god. With no current
        // god, nothing is deactivated.
        foreach (GridLevel level in GameManager.gridManager.GridStack)
        {
            for (int i = 0; i < level.xBlocks; ++i)
            {
                for (int j = 0; j < level.yBlocks; ++j)
                {
                    if (level.HasPickups(i, j))
                    {
                        foreach (PickupBase pickup in level.GetPickupList(i, j))
                        {
                            if (pickup.GetType() == typeof(AltarInteraction))
                            {
                                AltarInteraction currentAltar = (AltarInteraction)pickup;
                                if (currentGod != null)
                                {
                                    if (currentAltar.god.GetType() == currentGod.GetType())
                                    {
                                        currentAltar.Deactivate();
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
        // currentGod is replaced only after the scan, because the scan compares altars against the
        // old god.
        currentGod = _event.god;
        currentGod.ActivateAltar();
        EventManager.AddHandler(baseGodHandler);

        GameManager.interfaceManager.PietyPanel.SetGod(_event.god);
        ShowGodInfoPanel(_event.god);

        // This cast requires godHandlerType to be BaseGodHandler or a subclass of it.
        EventManager.AddEvent(new ConvertGodMessageEvent(
            (BaseGodHandler)baseGodHandler, _event.pietyCost));

    }

    public virtual void ProcessGameEvent(PlayerPietyEvent _event)
    {
        // A GodProtectionEffect absorbs a piety loss that is not a boon cost: the effect is
        // removed and the whole change is discarded.
        if (_event.pietyChange < 0 && _event.player.Effects.CheckEffect(typeof(GodProtectionEffect)) && !_event.isBoonCost)
        {
            _event.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
            return;
        }

        // Gains are applied only while canGainPiety is true, and losses are always applied. A
        // change of zero alters nothing.
        if ( (canGainPiety && _event.pietyChange > 0) || _event.pietyChange < 0)
        {
            _event.player.Piety += _event.pietyChange;
            GameManager.interfaceManager.PanelStack.RefreshPanels();
        }
        if (_event.pietyChange > 0)
        {
            InterfaceAnchor piety_anchor;

            // The trail starts at the god info panel tab anchor, unless an altar of the current
            // god is on the current grid; the first such altar wins, at the grid's position plus
            // the altar's cell. If neither is found, the start stays at zero and no trail is
            // queued.
            Vector3 altar_line = new Vector3();
            piety_anchor = GameManager.interfaceManager.GetInterfaceAnchor("GodInfoPanelTabAnchor");
            if (piety_anchor != null)
            {
                altar_line = piety_anchor.CenterPointWorld;
            }

            if ( currentGod != null)
            {
                foreach ( AltarInteraction altar in currentGod.Altars )
                {
                    if ( altar.ParentLevel == GameManager.gridManager.CurrentGrid)
                    {
                        altar_line = GameManager.gridManager.CurrentGrid.transform.position + new Vector3(altar.gridX, altar.gridY, 0);
                        break;
                    }
                }
            }
         
            if (altar_line != Vector3.zero)
            {
                EventManager.AddEvent(new AnimPietyTrailEvent( 
                    altar_line, _event.player.Anchor, _event.pietyChange, 0.0f));
            }

            EventManager.AddEvent(new AudioPietyGainEvent(0.0f));
        }
        else if (_event.pietyChange < 0 || ( _event.isBoonCost && _event.pietyChange == 0) )
        {
            EventManager.AddEvent(new AudioPietyLossEvent(0.0f, _event.isBoonCost));
        }
        // Example: piety 3 with a change of -5 gives -2. That queues anger from the current god
        // unless paladin holy work is active, and piety is then set to 0.
        if (_event.player.Piety < 0)
        {
            if (!_event.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect))
                && currentGod != null )
            {
                EventManager.AddEvent(new GodAngerEvent(_event.player, currentGod));
            }
            _event.player.Piety = 0;
        }
        // Clamps the result to PietyMax.
        if (_event.player.Piety > _event.player.PietyMax)
        {
            _event.player.Piety = _event.player.PietyMax;
        }
    }

    public virtual void ProcessGameEvent(GodAngerEvent _event)
    {
        // Punishment is attempted now. GodCanPunishEvent goes to the end of the queue, so
        // CanPunish becomes true again only after the events already queued have run.
        _event.god.TryInvokePunishment();

        EventManager.AddEventAtEndOfQueue(new GodCanPunishEvent(_event.god));

    }

    public virtual void ProcessGameEvent(GodCanPunishEvent _event)
    {
        _event.god.CanPunish = true;
    }

    public virtual void ProcessGameEvent(AltarSmashLocationEvent _event)
    {
        AltarInteraction altar = null;
        // If a cell holds more than one altar, the last one in the pickup list is used.
        foreach (PickupBase pickup in _event.grid.GetPickupList(_event.pos.x, _event.pos.y))
        {
            if (pickup is AltarInteraction)
            {
                altar = (AltarInteraction)pickup;
            }
        }

        if (altar != null)
        {
            EventManager.AddEvent(new AltarSmashEvent(GameManager.player, altar, _event.badShitHappens));
        }
    }

    public virtual void ProcessGameEvent(AltarSmashEvent _event)
    {
        // A desecrated altar is ignored, so each altar pays its rewards at most once.
        if (_event.altar.isDesecrated)
        {
            return;
        }

        // Holding an AgnosticItem stops the punishment, but the desecration and rewards still
        // happen.
        if (_event.badShitHappens && !_event.player.Inventory.HasItemType(typeof(AgnosticItem)))
        {
            _event.altar.god.TryInvokePunishment();
        }
        _event.altar.Desecrate();

        for (int i = 0; i < indulgenceBonus; ++i)
        {
            _event.player.Effects.AddEffect(typeof(GodProtectionEffect));
        }

        // The reward is captured before the decrease below, so the first smash pays 30 and the
        // fourth pays 0.
        int tempValue = desecrateBonus;
        if( currentGod != null )
        {
            // Only a worshipped god gets the desecration piety message; the piety event is queued
            // either way.
            currentGod.AddPietyMessage(
                new DesecratePietyEffect(tempValue) );
        }
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, tempValue));
        desecrateBonus -= 10;
        indulgenceBonus--;
        if (desecrateBonus < 0)
        {
            desecrateBonus = 0;
        }
        if (indulgenceBonus < 0)
        {
            indulgenceBonus = 0;
        }

        EventManager.AddEvent(new MoveEvent(_event.player.GridPosX, _event.player.GridPosY, false));
        EventManager.AddEvent(new AudioWallBreakEvent(0.01f, false));
    }

    public virtual void ProcessGameEvent(PlayerExcommunicateEvent _event)
    {
        canGainPiety = false;
    }

    public virtual void ProcessGameEvent(RemoveConsecrateEvent _event)
    {
        if (GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
        {
            GameManager.player.Effects.RemoveEffect(typeof(BlessStrikeEffect));
        }
    }

    public virtual void ProcessGameEvent(AddGodToKingdomEvent _event)
    {
        // The god is added to the kingdom even while loading. Only outside loading are the church
        // overlay buttons rebuilt and a save queued at the end of the queue.
        KingdomManager.kingdom.Gods.Add(_event.god);

        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            BuildingBase church = null;
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                // Matches exactly Church_lvl2 or Church_lvl3, and the first match in Buildings is
                // used.
                if (building.GetType() == typeof(Church_lvl2) || building.GetType() == typeof(Church_lvl3))
                {
                    church = building;
                    break;
                }
            }
            if (church != null)
            {
                church.SetupPrepOverlayButtons();
            }

            EventManager.AddEventAtEndOfQueue(
                new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
        }
        // The accolade and codex events are queued whether or not the game is loading.
        EventManager.AddEvent(new AccoladeAvailableEvent(new FaithlessAccolade()));
        EventManager.AddEvent(new CodexAddGodMainEntryEvent(_event.god));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // On every move, the current god's panel is set to priority 10 in the panel stack.
        if ( currentGod != null && currentGod.Panel != null )
        {
            GameManager.interfaceManager.PanelStack.SetPanelPriority( currentGod.Panel, 10 );
        }

    }

}
