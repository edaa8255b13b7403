/*
 * Shows an altar's god and its boons, along with a worship-or-convert button and a desecrate
 * button, using one shared instance held in myPanel. Each CreateNew builds the panel once through
 * PopulatePanel. The altar overload then stores the altar and god and calls RefreshPanel, which
 * clears and rewires both buttons, sets their enabled state, lays out the boon buttons and picks
 * the texts and images. Destroy does not free the object: it hides boon info and parks the panel
 * at (-100, -100), so later CreateNew calls reuse it. In mouse mode the buttons show info on hover
 * and act on click; in other modes they show info on release.
 */
using System;
using UnityEngine;

public class AltarInfoPanel : InfoPanelBase
{
    public TextMeshBase godNameText;
    public TextMeshBase worshipButtonText;
    public TextMeshBase desecrateButtonText;
    public ButtonBase worshipButton;
    public ButtonBase desecrateButton;

    public SpriteBase photoBackground;
    public SpriteBase godPhoto;
    
    public AltarInteraction altar;
    public GodBase god;

    public BoonButton[] boonButtons;

    /// <summary>
    /// Shared instance; it stays set after Destroy, because Destroy only moves the panel away.
    /// </summary>
    private static AltarInfoPanel myPanel;

    public static AltarInfoPanel Instance
    {
        get
        {
            return myPanel;
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // The panel is removed on MoveEvent through the base class's RemoveOn setting.
        this.RemoveOn = InfoPanelBase.RemoveOnEnum.MoveEvent;
    }

    /// <summary>
    /// Constructs a new info panel and returns a reference
    /// </summary>
    public static AltarInfoPanel CreateNew()
    {
        // The instance is built on first use only, so PopulatePanel runs once for it.
        if (myPanel == null)
        {
            GameObject newGameOjb = new GameObject();
            AltarInfoPanel newPanel = (AltarInfoPanel)newGameOjb.AddComponent(typeof(AltarInfoPanel));
            newPanel.name = "AltarInfoPanel";
            newPanel.PopulatePanel();
            myPanel = newPanel;
        }

        // Parks the panel at (-100, -100) without setting an altar; RefreshPanel reads altar, so
        // the other overload must run before the panel is refreshed.
        myPanel.transform.position = new Vector3(-100, -100, 0);
        return myPanel;
    }

    public static AltarInfoPanel CreateNew(AltarInteraction _altar)
    {
        if (myPanel == null)
        {
            GameObject newGameOjb = new GameObject();
            AltarInfoPanel newPanel = (AltarInfoPanel)newGameOjb.AddComponent(typeof(AltarInfoPanel));
            newPanel.name = "AltarInfoPanel";
            newPanel.PopulatePanel();
            myPanel = newPanel;
        }

        // SetAltar must come before RefreshPanel, which reads altar and god.
        myPanel.SetAltar(_altar);
        myPanel.RefreshPanel();

        return myPanel;
    }

    //Create thsi panel
    protected override void PopulatePanel()
    {
        SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29698, 6.9333334f, 9.6f));

        this.spriteNumber = 2;

        this.photoBackground = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
                                                               new Vector4(1f, 112f, 199f, 312f), 6.6f, 6.7f);
        AddChild(photoBackground);

        this.photoBackground.transform.localPosition = new Vector3(0.5f, 0.5f);

		this.godPhoto = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(69632, 6, 5);
        AddChild(godPhoto);
        godPhoto.transform.localPosition = new Vector3(.75f, 1.75f, -0.2f);

        godNameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        // RefreshPanel replaces this text with god.Name on every call.
        godNameText.Text = "A Large Wombat";
        godNameText.DefaultColor = TextManager.DefaultTextColour;
        AddChild(godNameText);
        godNameText.transform.localPosition = new Vector3((Width / 2) - (godNameText.Width / 2), 9.2f, -1);

        worshipButton = ButtonBase.CreateNew(3.26666665f, 1.3333334f, SpriteSheets.AltarPanelButtonSheet, 0, 1, 2, 3);
        AddChild(worshipButton);
        
        worshipButtonText = TextMeshBase.CreateNew("fonts/PortCred_20");
        worshipButtonText.DefaultColor = new Color(0.24f, 0.12f, 0);
        worshipButton.AddChild(worshipButtonText);

        desecrateButton = ButtonBase.CreateNew(3.26666665f, 1.3333334f, SpriteSheets.AltarPanelButtonSheet, 0, 1, 2, 3);
        AddChild(desecrateButton);
        desecrateButtonText = TextMeshBase.CreateNew("fonts/PortCred_20");
        desecrateButtonText.Text = TextManager.getTextManager().GetText("God_Desecrate");
        desecrateButtonText.DefaultColor = new Color(0.24f, 0.12f, 0);
        desecrateButton.AddChild(desecrateButtonText);

        // Six boon buttons are made once. RefreshPanel fills one per boon of the god, so a god can
        // have at most six boons.
        boonButtons = new BoonButton[6];
        for (int i = 0; i < boonButtons.Length; i++)
        {
            boonButtons[i] = BoonButton.CreateNew(this);
            boonButtons[i].LockVisibility = true;
            boonButtons[i].Visible = true;
        }

        tabImageNum = 16385;
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();
        if (worshipButton.ButtonEnabled)
        {
            // Acts like a mouse release on the worship button, but only when it is enabled.
            // Outside mouse mode that release shows boon info instead of worshipping, since both
            // buttons are always enabled there.
            worshipButton.FireEvent(InputEventType.MouseRelease);
        }
    }

    /// <summary>
    /// Writes to myPanel, which is this same instance because SetAltar is only called through
    /// myPanel.
    /// </summary>
    private void SetAltar(AltarInteraction altar)
    {
        myPanel.altar = altar;
        myPanel.god = altar.god;
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // A desecrated altar shows a fixed photo; otherwise the god's own altar background is
        // used.
        if (altar.isDesecrated)
        {
            myPanel.tabImageNum = 16402;
            myPanel.godPhoto.ChangeSpriteTo(69641);
        }
        else
        {
            myPanel.tabImageNum = altar.SpriteNum;
            myPanel.godPhoto.ChangeSpriteTo(god.AltarPanelBackgroundSpriteNumber);
        }

        //clear the buttons first
        worshipButton.ClearAllEvents();
        // Both buttons are reused across altars and refreshes. Without this clearing, events would
        // pile up and one release could fire several of them.
        desecrateButton.ClearAllEvents();

        //worship/convert button section
        //Get info about the boon based on whether you're already worshipping or not
        //It also sets bool whether or not this panel offers the chance to convert or just worship for the first time
        BoonInfo infoPanelBoon;
        bool doConvert;
        // Returns whether worshipping or converting is allowed, and outputs the boon to preview
        // and whether the action is a conversion.
        bool altarEnabled = altar.CanConvertOrWorship(out infoPanelBoon, out doConvert);

        if (Controls.MouseMode)
        {
            //If we're using a mouse, hide the boon info when not hovering over a button
            worshipButton.AddEvent(InputEventType.MouseOut, typeof(UIHideBoonInfoPanel));
            desecrateButton.AddEvent(InputEventType.MouseOut, typeof(UIHideBoonInfoPanel));

            // The worship release is bound only when allowed; a conversion also passes the god's
            // convert cost as a third argument.
            if (altarEnabled)
            {
                //Add a event to the button based on convert boolean
                if (doConvert)
                {
                    worshipButton.AddEvent(InputEventType.MouseRelease, typeof(ConvertGodEvent),
                                           new object[] {god.HandlerType, god, god.GetConvertCost()});
                }
                else
                {
                    worshipButton.AddEvent(InputEventType.MouseRelease, typeof(WorshipGodEvent),
                                           new object[] {god.HandlerType, god});
                }
            }

            worshipButton.AddEvent(InputEventType.MouseOver, typeof(UIShowBoonInfoPanel),
                                   new object[] {infoPanelBoon, altar});
            // The desecrate release is always bound here; whether it can fire depends on
            // ButtonEnabled, which is set from CanDesecrate below.
            desecrateButton.AddEvent(InputEventType.MouseRelease, typeof(AltarSmashEvent),
                                     new object[] {GameManager.player, altar, true});
            desecrateButton.AddEvent(InputEventType.MouseOver, typeof(UIShowBoonInfoPanel),
                                     new object[] {god.DesecrateBoon, altar});
        }
        else
        {
            //Without a mouse, releasing a button shows info about its boon
            worshipButton.AddEvent(InputEventType.MouseRelease, typeof(UIShowBoonInfoPanel),
                                   new object[] {infoPanelBoon, altar});
            desecrateButton.AddEvent(InputEventType.MouseRelease, typeof(UIShowBoonInfoPanel),
                                     new object[] {god.DesecrateBoon, altar});
        }

        if (Controls.MouseMode)
        {
            desecrateButton.ButtonEnabled = altar.CanDesecrate();
            worshipButton.ButtonEnabled = altarEnabled;
        }
        else
        {
            //If in touch mode, we want to show info about boons without needing to hover them
            //which we medate by enabling both buttons all the time.
            desecrateButton.ButtonEnabled = true;
            worshipButton.ButtonEnabled = true;
        }

        //position the boons
        PositionBoonButtons();

        // Labels are centred horizontally. Vertically each is placed at the button's mid-height
        // plus half its own height, and both sit 0.1 in front of the desecrate button's z.
        worshipButtonText.Text = TextManager.getTextManager().GetText((doConvert ? "God_Convert" : "God_Worship"));
        worshipButtonText.transform.localPosition = new Vector3(worshipButton.Width * 0.5f - worshipButtonText.Width * 0.5f, worshipButton.Height * 0.5f + worshipButtonText.Height * 0.5f, this.desecrateButton.transform.localPosition.z - 0.1f);
        desecrateButtonText.transform.localPosition = new Vector3(desecrateButton.Width * 0.5f - desecrateButtonText.Width * 0.5f, desecrateButton.Height * 0.5f + desecrateButtonText.Height * 0.5f, this.desecrateButton.transform.localPosition.z - 0.1f);

        // Loops over the god's boons, not over the six buttons. For gods other than GodPactmaker
        // the layout shows only five buttons.
        for (int i = 0; i < myPanel.god.Boons.Count; i++)
        {
            boonButtons[i].SetBoon(myPanel.god.Boons[i]);

            //If desecrated, hide the boons
            if (altar.isDesecrated)
            {
                boonButtons[i].MoveOffScreen();
            }

            //If the player is using a touch style control, highlight boons when touched
            if (Controls.TouchMode)
            {
                //because disabling the highlighting of all boons involves passing null to the filled boon
                //the SetHighlit(false) method just returns if it's not currently displaying a info panel boon
                if (GodHandler.CurrentlyDisplayedBoon == null)
                {
                    boonButtons[i].SetHighlighted(false);
                }
                else
                {
                    // CurrentlyDisplayedBoon is nullable, so Value is read only after the null
                    // check; a button is highlighted when its boon equals the one on display.
                    boonButtons[i].SetHighlighted(myPanel.god.Boons[i].Equals(GodHandler.CurrentlyDisplayedBoon.Value));
                }
            }
        }

        //set god name
        godNameText.Text = god.Name;
        godNameText.transform.localPosition = new Vector3((Width / 2) - (godNameText.Width / 2), (god.GetType() == typeof(GodPactmaker) ? 8.4f : 9.2f), -1);

        //hide buttons if certain gods
        if (god.GetType() == typeof(GodPactmaker) || altar.isDesecrated)
        {
            godNameText.transform.localPosition = new Vector3((Width / 2) - (godNameText.Width / 2), 8.4f, -1);
            desecrateButton.MoveOffScreen();
            worshipButton.MoveOffScreen();
        }
        else
        {
            // Both buttons share a size, so desecrate sits at Width - worshipButton.Width, flush
            // with the right edge, and worship sits at 0.4. Example: Width 7 and a button width of
            // 3.27 put desecrate at 3.73.
            desecrateButton.transform.localPosition = new Vector3((Width - 0.4f) - worshipButton.Width + 0.4f, 7.2f, -0.5f);
            worshipButton.transform.localPosition = new Vector3(0.4f, 7.2f, -0.5f);
            godNameText.transform.localPosition = new Vector3((Width / 2) - (godNameText.Width / 2), 9.2f, -1);
        }

        tabImageNum = altar.SpriteNum;
    }

    private void PositionBoonButtons()
    {
            // width is Width + 0.6. GodPactmaker lays out six buttons in two rows of three at
            // quarter points; other gods get two buttons at third points on the top row, three at
            // quarter points below, and the sixth moved off screen. Example: Width 7 gives 7.6, so
            // after the -0.05 shift the quarter points fall at 1.85, 3.75 and 5.65 and the third
            // points at 2.48 and 5.02.
            float width = (Width + 1f) - 0.4f;

            //line them up while in kerning in mind
            if (god.GetType() == typeof(GodPactmaker))
            {
                boonButtons[0].LocalPosition = new Vector3(-0.05f + (width / 4), 5f, -1f);
                boonButtons[1].LocalPosition = new Vector3(-0.05f + (width / 4) * 2, 5f, -1f);
                boonButtons[2].LocalPosition = new Vector3(-0.05f + (width / 4) * 3, 5f, -1f);
                boonButtons[3].LocalPosition = new Vector3(-0.05f + (width / 4), 3f, -1f);
                boonButtons[4].LocalPosition = new Vector3(-0.05f + (width / 4) * 2, 3f, -1f);
                boonButtons[5].LocalPosition = new Vector3(-0.05f + (width / 4) * 3, 3f, -1f);
            }
            else
            {
                boonButtons[0].LocalPosition = new Vector3(-0.05f + (width / 3), 5f, -1f);
                boonButtons[1].LocalPosition = new Vector3(-0.05f + (width / 3) * 2, 5f, -1f);
                boonButtons[2].LocalPosition = new Vector3(-0.05f + (width / 4), 3f, -1f);
                boonButtons[3].LocalPosition = new Vector3(-0.05f + (width / 4) * 2, 3f, -1f);
                boonButtons[4].LocalPosition = new Vector3(-0.05f + (width / 4) * 3, 3f, -1f);
                boonButtons[5].MoveOffScreen();
            }
    }

    public override void Destroy()
    {
        // Replaces base.Destroy: the boon info is hidden and the panel is moved off screen, which
        // keeps myPanel valid for reuse.
        EventManager.AddEvent(new UIHideBoonInfoPanel());
        this.transform.localPosition = new Vector3(-100f, -100f);
    }
}
