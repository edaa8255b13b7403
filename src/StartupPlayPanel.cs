/*
 * Builds the main startup menu: a stacked column of play, daily-run, edit-profile, soundtrack and
 * quit buttons on a paper backing, a box showing the current profile name, and a separate login
 * box with a sign-in or log-out button. Start builds the panel, queues an update check and a
 * daily-run check, then sets CanPlay to false and RandomSeed to -50 before the first refresh.
 * Those public fields, together with UpdateButtonText and UpdateURL, are read by RefreshPanel.
 * RefreshPanel shows and rebinds the buttons only when StartupManager.CurrentState is entry. The
 * static DebugString setter writes to an on-screen text object shared by all instances.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class StartupPlayPanel : InfoPanelBase
{
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region variables

    // sprites
    protected SpriteBase profileBG;
    protected SpriteBase loginBG;

    // variables
    protected PaperTextButton changeProfileButton;
    protected PaperTextButton entryLogButton;
    protected PaperTextButton entryPlayButton;
    protected PaperTextButton buttonOST;
    protected PaperTextButton quitButton;
    protected PaperTextButton updateButton;
    protected PaperTextButton dailyDungeonButton;


    // text
    protected TextMeshBase entryLoginStatus;
    protected TextMeshBase entryProfileName;
    protected TextMeshBase entryProfileLabel;
    protected TextMeshBase loginLabel;
    /// <summary>
    /// Static, so DebugString can reach it without an instance. It stays null, and DebugString does
    /// nothing, until PopulatePanel runs.
    /// </summary>
    protected static TextMeshBase stateTacker;

    /// <summary>
    /// Buttons in order from top to bottom; PopulatePanel lays them out starting from the last
    /// entry and working upward.
    /// </summary>
    protected List<PaperTextButton> buttonOrder;

    public string UpdateButtonText;
    public string UpdateURL;
    /// <summary>
    /// Read by RefreshPanel together with CanPlay. When CanPlay is true, 0 binds a fresh
    /// CheckDailyRunEvent and any other value is passed to DailyRunEvent. When CanPlay is false,
    /// -50, -100 and -150 each pick their own text, and any other value shows the already-done
    /// text.
    /// </summary>
    public int RandomSeed;
    public bool CanPlay;

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region accessors
    public static string DebugString
    {
        set
        {
            if (stateTacker != null)
            {
                stateTacker.Text = value;
            }
        }
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region core

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public override void Start()
    {
        this.Awake();
        this.PopulatePanel();
        // Both checks are only queued here. The field values set after them are what RefreshPanel
        // reads until something else changes them.
        EventManager.AddEvent(new CheckForUpdateEvent());
        EventManager.AddEvent(new CheckDailyRunEvent(false, false));
        // These override the CanPlay true and RandomSeed 0 that PopulatePanel sets, so the first
        // refresh shows the checking text on the daily button.
        CanPlay = false;
        RandomSeed = -50;
        this.RefreshPanel();
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region panel creation and updating

    protected override void PopulatePanel()
    {
        this.buttonOrder = new List<PaperTextButton>();
        // The same position RefreshPanel restores in the entry state.
        this.transform.position = new Vector3(18f, 0.5f, -1);

        Color iconColor = new Color(0.24f, 0.12f, 0f);
        #region foreground stuff

        #region Daily Dungeon Buttons
        this.dailyDungeonButton = PaperTextButton.CreateNew(7.7f, 1.1f, this.textManager.GetText("splash_button_getDaily"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.AddChild(this.dailyDungeonButton);
        CanPlay = true;
        this.RandomSeed = 0;

        #endregion
        #region OST Button
        this.buttonOST = PaperTextButton.CreateNew(7.7f, 1.1f, this.textManager.GetText("CodexCreditQCF_SoundTrack"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.AddChild(this.buttonOST);
        this.buttonOST.AddEvent(InputEventType.MouseRelease, typeof(FindSoundTrackEvent));
        this.buttonOST.ButtonEnabled = true;

        #endregion
        #region profile button stuff
        this.changeProfileButton = PaperTextButton.CreateNew(7.7f, 1.1f, this.textManager.GetText("splash_edit"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.AddChild(this.changeProfileButton);
        this.changeProfileButton.AddEvent(InputEventType.MouseRelease, typeof(UILoadProfilePanelEvent));
        #endregion

        #region play button stuff
        this.entryPlayButton = PaperTextButton.CreateNew(7.7f, 1.5f, this.textManager.GetText("splash_button_play"), PaperTextButtonStyles.MetalButton);
        this.AddChild(this.entryPlayButton);
        // Starts disabled; RefreshPanel enables it unless the profile name reads "default".
        this.entryPlayButton.ButtonEnabled = false;
        this.entryPlayButton.Color = new Color(0.5f, 1, 0.5f);
        // Both events fire on one release, in the order they were added: CleanInfoCarrierEvent
        // first, then the switch to KingdomScene.
        this.entryPlayButton.AddEvent(InputEventType.MouseRelease, typeof(CleanInfoCarrierEvent), new object[] { });
        this.entryPlayButton.AddEvent(InputEventType.MouseRelease, typeof(SwitchSceneEvent), new object[] { "KingdomScene" });
        #endregion

        #region quit button stuff
        this.quitButton = PaperTextButton.CreateNew(7.7f, 1.1f, this.textManager.GetText("splash_exit"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.AddChild(this.quitButton);
        this.quitButton.AddEvent(InputEventType.MouseRelease, typeof(QuitGameEvent));
        #endregion

        #region update button stuff


        this.updateButton = PaperTextButton.CreateNew(7.7f, 1.1f, this.textManager.GetText("System_Button_UpdateCheck"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.AddChild(this.updateButton);
        // Not added to buttonOrder, so it stays off-screen, although RefreshPanel still rebinds
        // its events.
        updateButton.MoveOffScreen();
        this.UpdateButtonText = this.textManager.GetText("System_Button_UpdateCheck");
        this.UpdateURL = string.Empty;
        #endregion

        //add them to the order
        this.buttonOrder.Add(this.entryPlayButton);
        this.buttonOrder.Add(this.dailyDungeonButton);
        this.buttonOrder.Add(this.changeProfileButton);
        this.buttonOrder.Add(this.buttonOST);
        this.buttonOrder.Add(this.quitButton);
        //position the buttons
        Vector3 newPosition = new Vector3(0.2f, 3.2f, 0f);
        float buttonSpacing = 0.1f;
        // Walks the list backward, placing each button at newPosition and then stepping up by its
        // height plus 0.1. If each Height equals the size passed to CreateNew, quit lands at y
        // 3.2, soundtrack at 4.4, edit at 5.6, daily at 6.8 and play at 8.0, which leaves
        // newPosition.y at 9.6.
        for (int i = this.buttonOrder.Count - 1; i >= 0; i--)
        {
            this.buttonOrder[i].transform.localPosition = newPosition;
            newPosition += new Vector3(0, this.buttonOrder[i].Height + buttonSpacing, 0);
        }

        //determine how high the left panel has to be to fit everything
        float leftGBheight = (newPosition.y - 0.8f);
        //add a sprite to hold the buttons


        SpriteBase leftGroundBack = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(8.6f, leftGBheight);
        this.AddChild(leftGroundBack);
        leftGroundBack.transform.localPosition = new Vector3(-0.25f, 2.8f, 0.05f);
        #endregion

        #region login/profile stuff

        #region profile stuff
        this.profileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 8, 1.8f, 12, 12, 26, 26);
        // The profile box is a child of the first backing, centred horizontally and 0.3 below the
        // backing's top edge.
        leftGroundBack.AddChild(this.profileBG);
        this.profileBG.transform.localPosition = new Vector3(leftGroundBack.HalfWidth - profileBG.HalfWidth, leftGroundBack.Height - profileBG.Height - 0.3f, -0.1f);

        this.entryProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.profileBG.AddChild(this.entryProfileLabel);
        this.entryProfileLabel.Text = this.textManager.GetText("splash_header_profile");
        this.entryProfileLabel.transform.localPosition = new Vector3(0.4f, this.profileBG.Height - 0.2f, -0.1f);

        this.entryProfileName = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.entryProfileName.DefaultColor = iconColor;
        this.profileBG.AddChild(this.entryProfileName);
        this.entryProfileName.Text = this.textManager.GetText("splash_loading");
        this.entryProfileName.transform.localPosition = new Vector3(0.4f, 0.2f + this.entryProfileName.Height, -0.1f);
        #endregion

        #region state tracker stuff
        // Created without a parent and placed in world space at (1, 1, -4), so it does not move
        // when the panel is parked off-screen.
        stateTacker = TextMeshBase.CreateNew();
        stateTacker.DefaultColor = Color.white;
        stateTacker.transform.position = new Vector3(1f, 1f, -4f);
        #endregion

        #region login stuff
        // The variable is reused for a second backing, 2.4 high, at the bottom of the panel to
        // hold the login box. The first backing stays parented to the panel.
        leftGroundBack = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(8.6f, 2.4f);
        this.AddChild(leftGroundBack);
        leftGroundBack.transform.localPosition = new Vector3(-0.25f, 0, 0.05f);

        this.loginBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 8, 1.8f, 12, 12, 26, 26);
        leftGroundBack.AddChild(this.loginBG);
        // Centred inside the lower backing.
        this.loginBG.transform.localPosition = new Vector3(leftGroundBack.HalfWidth - loginBG.HalfWidth, leftGroundBack.HalfHeight - loginBG.HalfHeight, -0.1f);


        this.loginLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.loginBG.AddChild(this.loginLabel);
        this.loginLabel.Text = this.textManager.GetText("splash_header_username");
        this.loginLabel.transform.localPosition = new Vector3(0.4f, this.loginBG.Height - 0.2f, -0.1f);
        this.entryLogButton = PaperTextButton.CreateNew(7.4f, 0.9f, this.textManager.GetText("splash_button_enableSync"), PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.loginBG.AddChild(this.entryLogButton);
        // Its text, tooltip and events are set in RefreshPanel according to the login state.
        this.entryLogButton.transform.localPosition = new Vector3(loginBG.HalfWidth - entryLogButton.HalfWidth, 0.2f, -0.3f);
        #endregion

        #endregion

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
        // Off-screen at (-100, -100) unless the state is entry.
        this.transform.position = new Vector3(-100, -100, 0.0f);

        if (StartupManager.CurrentState == StartupScreenStates.entry)
        {
            this.transform.position = new Vector3(18f, 0.5f, -1);
            this.entryPlayButton.ButtonEnabled = false;
            // Events and tooltip are cleared before rebinding, so repeated refreshes do not stack
            // handlers.
            this.entryLogButton.ClearAllEvents();
            this.entryLogButton.ToolTip = string.Empty;
            this.entryProfileName.Text = InfoCarrier.GetInfoCarrier().ProfileName;
            this.entryProfileName.transform.localPosition = new Vector3(this.profileBG.HalfWidth - this.entryProfileName.HalfWidth, 0.2f + this.entryProfileName.Height, -0.1f);
            // Counts as logged in only when both username and passwordHash are non-empty;
            // otherwise the button leads to the login state.
            if (InfoCarrier.GetInfoCarrier().username != string.Empty && InfoCarrier.GetInfoCarrier().passwordHash != string.Empty)
            {
                this.entryLogButton.AddEvent(InputEventType.MouseRelease, typeof(LogoutGameEvent));
                string logout = InfoCarrier.GetInfoCarrier().username;
                // Only the part before the first '@' is shown. IndexOf must be above 0, so a name
                // that starts with '@' or has none is shown whole; for "ab@cd" the label ends in
                // "ab".
                if (logout.IndexOf("@") > 0)
                {
                    logout = logout.Substring(0, logout.IndexOf("@"));
                }
                this.entryLogButton.Text = this.textManager.GetText("splash_button_logout") + " " + logout;
                this.entryLogButton.ToolTip = this.textManager.GetText("splash_tooltip_logout");
            }
            else
            {
                this.entryLogButton.Text = this.textManager.GetText("splash_button_enableSync");
                this.entryLogButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), new object[] { StartupScreenStates.login });
                this.entryLogButton.ToolTip = this.textManager.GetText("splash_tooltip_login");
            }
            bool goodToPlay = true;
            // The literal profile name "default" blocks play; any other name enables the play
            // button.
            if (this.entryProfileName.Text == "default")
            {
                goodToPlay = false;
            }

            if (goodToPlay)
            {
                this.entryPlayButton.ButtonEnabled = true;
            }
            updateButton.ClearAllEvents();
            updateButton.Text = UpdateButtonText;

            // A non-empty UpdateURL makes the button open that link; otherwise a click runs
            // another update check.
            if (UpdateURL != string.Empty)
            {
                updateButton.AddEvent(InputEventType.MouseRelease, typeof(UIOpenExternalLinkEvent), new object[] { UpdateURL });
            }
            else
            {
                updateButton.AddEvent(InputEventType.MouseRelease, typeof(CheckForUpdateEvent), new object[] { });
            }
            dailyDungeonButton.ClearAllEvents();
            // Disabled by default. Each branch below enables it only when it also binds a click
            // event.
            dailyDungeonButton.ButtonEnabled = false;
            if (CanPlay)
            {
                dailyDungeonButton.Text = this.textManager.GetText("splash_button_doDaily");
                dailyDungeonButton.ButtonEnabled = true;
                if (RandomSeed == 0)
                    dailyDungeonButton.AddEvent(InputEventType.MouseRelease, typeof(CheckDailyRunEvent), new object[] { true, false });
                else
                    dailyDungeonButton.AddEvent(InputEventType.MouseRelease, typeof(DailyRunEvent), new object[] { RandomSeed, false });

            }
            else
            {
                // The -100 and -150 cases rebind CheckDailyRunEvent with the same arguments as a
                // fresh check. The -50 case and the fallback leave the button disabled with no
                // event.
                if (RandomSeed == -50)
                    dailyDungeonButton.Text = this.textManager.GetText("splash_button_checkingDaily");
                else if (RandomSeed == -100)
                {
                    dailyDungeonButton.Text = this.textManager.GetText("splash_button_notLoggedIn");
                    dailyDungeonButton.ButtonEnabled = true;
                    dailyDungeonButton.AddEvent(InputEventType.MouseRelease, typeof(CheckDailyRunEvent), new object[] { true, false });
                }
                else if (RandomSeed == -150)
                {
                    dailyDungeonButton.Text = this.textManager.GetText("splash_button_connectionError");
                    dailyDungeonButton.ButtonEnabled = true;
                    dailyDungeonButton.AddEvent(InputEventType.MouseRelease, typeof(CheckDailyRunEvent), new object[] { true, false });
                }
                else
                    dailyDungeonButton.Text = this.textManager.GetText("splash_button_alreadyDoneDaily");
            }

            // Checked last, so a missing DD_DailiesUnlocked preference overrides every case above
            // and disables the button whatever CanPlay and RandomSeed hold. Any events bound above
            // stay attached.
            if (!PlayerPrefs.HasKey("DD_DailiesUnlocked"))
            {
                dailyDungeonButton.Text = "play to unlock";
                dailyDungeonButton.ButtonEnabled = false;
            }
        }
        // Runs outside the state check, so in demo mode every refresh queues a new
        // CreateNewProfileEvent named "demo".
        if (InfoCarrier.GetInfoCarrier().DemoMode)
        {
            EventManager.AddEvent(new CreateNewProfileEvent("demo"));
        }
    }
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////


    public void Update()
    {

    }
}
