/*
 * Builds the new-profile dialog: a bordered panel with a title, create and cancel buttons, an
 * optional "-- or --" login offer, a red error line and a paper backing, while Unity's
 * immediate-mode GUI draws the name entry each frame. PopulatePanel creates and lays out these
 * objects once. RefreshPanel then parks the panel off-screen unless StartupManager.CurrentState is
 * one of the two profile_create states. OnGUI keeps newProfileName in step with the text field and
 * rebinds the create button so its CreateNewProfileEvent always carries the current text; pressing
 * Return queues the same event directly. Start must run PopulatePanel before RefreshPanel, since
 * the refresh reads the objects it creates.
 */
using UnityEngine;

public class StartupNewProfilePanel : InfoPanelBase
{
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region variables

    // buttons
    protected PaperTextButton newProfileButton;
    protected PaperTextButton newProfileCancelButton;
    protected PaperTextButton newProfileLoginButton;

    // sprites / bgs
    protected SpriteBase newProfileBG;
    protected SpriteBase newProfileDecoSprite;

    // text
    protected TextMeshBase newProfileLabel;
    protected TextMeshBase newProfileError;
    protected TextMeshBase newProfileLoginSeperator;

    //new profile stuff
    protected StartupScreenStates prevState;
    /// <summary>
    /// Text typed into the GUI field. OnGUI both reads and writes it on each pass, so it keeps its
    /// value across frames and state changes.
    /// </summary>
    protected string newProfileName = string.Empty;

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
        // Awake is called explicitly before the panel is built. PopulatePanel must run before
        // RefreshPanel because the refresh dereferences newProfileError and the buttons.
        this.Awake();
        this.PopulatePanel();
        this.RefreshPanel();
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region panel creation and updating

    protected override void PopulatePanel()
    {
        Color iconColor = new Color(0.24f, 0.12f, 0f);

        //create the BG
        this.newProfileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 8, 1.8f, 12, 12, 26, 26);
        AddChild(this.newProfileBG);
        this.newProfileBG.transform.localPosition = new Vector3(0, 0, 0);

        #region new profile stuff

        this.newProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.newProfileBG.AddChild(this.newProfileLabel);
        this.newProfileLabel.Text = this.textManager.GetText("splash_header_newProfile");
        this.newProfileLabel.transform.localPosition = new Vector3(0.4f, this.newProfileBG.Height - 0.2f, -0.1f);

        this.newProfileButton = PaperTextButton.CreateNew(4f, 1f, this.textManager.GetText("Kingdom_profile_create"), PaperTextButtonStyles.MetalButton, "fonts/DDCalli_18");
        this.newProfileBG.AddChild(this.newProfileButton);
        // A negative y puts the create button below the background's origin; the cancel button
        // sits 0.2 to its right on the same row.
        this.newProfileButton.transform.localPosition = new Vector3(0.2f, -(this.newProfileButton.Height), -0.3f);

        this.newProfileCancelButton = PaperTextButton.CreateNew(3f, 1f, this.textManager.GetText("Kingdom_cancel_button"), PaperTextButtonStyles.MetalButton, "fonts/DDCalli_18");
        this.newProfileBG.AddChild(this.newProfileCancelButton);
        this.newProfileCancelButton.transform.localPosition = new Vector3(this.newProfileButton.transform.localPosition.x + this.newProfileButton.Width + 0.2f, -(this.newProfileCancelButton.Height), -0.3f);
        // Cancel returns the startup flow to profile_choose. RefreshPanel enables it only when
        // saved profiles exist.
        this.newProfileCancelButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), new object[] { StartupScreenStates.profile_choose });

        this.newProfileLoginSeperator = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.newProfileLoginSeperator.DefaultColor = iconColor;
        this.newProfileBG.AddChild(this.newProfileLoginSeperator);
        this.newProfileLoginSeperator.Text = "-- or --";
        // Centred horizontally on the background and placed 0.2 below the create button's row.
        this.newProfileLoginSeperator.transform.localPosition = new Vector3(this.newProfileBG.Width / 2f - this.newProfileLoginSeperator.Width / 2f, this.newProfileButton.transform.localPosition.y - 0.2f, -0.1f);

        this.newProfileLoginButton = PaperTextButton.CreateNew(8f, 2f, this.textManager.GetText("splash_loginAccount"), PaperTextButtonStyles.Paper, "fonts/DDCalli_18");
        this.newProfileBG.AddChild(this.newProfileLoginButton);
        // Stacked 0.2 below the separator and centred. It starts disabled, and RefreshPanel moves
        // it to (-100, -100) or back here depending on the profile count and the login state.
        this.newProfileLoginButton.transform.localPosition = new Vector3(this.newProfileBG.Width / 2f - this.newProfileLoginButton.Width / 2f, this.newProfileLoginSeperator.transform.localPosition.y - this.newProfileLoginSeperator.Height - this.newProfileLoginButton.Height - 0.2f, 1f);
        this.newProfileLoginButton.ButtonEnabled = false;
        this.newProfileLoginButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), new object[] { StartupScreenStates.login });

        this.newProfileError = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.newProfileError.Width = 8f;
        this.newProfileError.DefaultColor = Color.red;
        this.newProfileBG.AddChild(this.newProfileError);
        this.newProfileError.Text = string.Empty;
        // The error line starts empty. RefreshPanel clears it on every refresh and fills it only
        // in profile_create_invalidName.
        this.newProfileError.transform.localPosition = new Vector3(4, 2.2f, -0.1f);

        this.newProfileDecoSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 3.75f);
        this.newProfileBG.AddChild(this.newProfileDecoSprite);
        this.newProfileDecoSprite.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
        #endregion

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
        // The panel is parked at (-100, -100) first, so it stays out of view in every state except
        // the two create states handled below.
        this.transform.position = new Vector3(-100, -100, 0.0f);

        StartupChooseProfilePanel chooseProfilePanel;

        newProfileError.Text = string.Empty;

        if (StartupManager.CurrentState == StartupScreenStates.profile_create || StartupManager.CurrentState == StartupScreenStates.profile_create_invalidName)
        {
            if (StartupManager.CurrentState == StartupScreenStates.profile_create_invalidName)
            {
                newProfileError.Text = this.textManager.GetText("splash_invliad_name");
            }
            // 13.333333 is half of 800/30, the reference width in units that OnGUI uses, so this
            // centres the background horizontally; touch mode places it 4 units higher.
            this.transform.position = new Vector3(13.333333f - this.newProfileBG.Width / 2f, 11f - this.newProfileBG.Height, -0.2f);
            if (Controls.TouchMode)
            {
                this.transform.position = new Vector3(13.333333f - this.newProfileBG.Width / 2f, 15f - this.newProfileBG.Height, -0.2f);
            }
			// Cancel and login are disabled and the separator hidden up front, then turned back on
			// below depending on whether any profile exists.
			this.newProfileCancelButton.ButtonEnabled = false;
            this.newProfileLoginButton.ButtonEnabled = false;
            this.newProfileLoginButton.transform.localPosition = new Vector3(-100, -100, 1f);
            this.newProfileLoginSeperator.Visible = false;
            // Needs a scene object named ChooseProfilePanel that carries
            // StartupChooseProfilePanel; the count of its ProfileList decides which buttons
            // appear.
            chooseProfilePanel = GameObject.Find("ChooseProfilePanel").GetComponent<StartupChooseProfilePanel>();
            if (chooseProfilePanel.ProfileList.Count > 0)
            {
                this.newProfileCancelButton.ButtonEnabled = true;
                // A later profile gets the live-fire tutorial, whichever profile was loaded before.
                InfoCarrier.GetInfoCarrier().ForceBasicTutorial = false;
            }
            else
            {
                // With no saved profiles, the login offer appears only when InfoCarrier holds an
                // empty username.
                if (InfoCarrier.GetInfoCarrier().username == string.Empty)
                {
                    this.newProfileLoginSeperator.Visible = true;
                    this.newProfileLoginButton.ButtonEnabled = true;
                    this.newProfileLoginButton.transform.localPosition = new Vector3(this.newProfileBG.Width / 2f - this.newProfileLoginButton.Width / 2f, this.newProfileLoginSeperator.transform.localPosition.y - this.newProfileLoginSeperator.Height - this.newProfileLoginButton.Height - 0.2f, 0f);
                }
                // Creating a profile while none exist sets the basic tutorial flag.
                InfoCarrier.GetInfoCarrier().ForceBasicTutorial = true;
            }
        }

    }
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region GUI

    public void OnGUI()
    {
        if (StartupManager.CurrentState == StartupScreenStates.profile_create || StartupManager.CurrentState == StartupScreenStates.profile_create_invalidName)
        {
            // Converts world units to GUI pixels. The screen is treated as an 800x600 reference
            // area scaled to the camera's pixel height, at 30 pixels per unit, and centred by
            // indent. For example, a 1920x1200 camera gives scale 2 and indent (1920 - 1600) / 2 =
            // 160, so a world x of 5 maps to 5 * 30 * 2 + 160 = 460.
            float scale = Camera.main.pixelHeight / 600f;
            float indent = (Camera.main.pixelWidth - 800f * scale) / 2f;

            // NEW PROFILE
            float nPlabelx = newProfileLabel.transform.position.x * 30 * scale + indent;
            // GUI y grows downward while world y grows upward, so the world y is subtracted from
            // 20 units (600 / 30). This puts the field just under the label.
            float nPlabely = (20 - newProfileLabel.transform.position.y + newProfileLabel.Height + 0.1f) * 30 * scale;
            // The field spans the background width less 0.8 units and is a fixed 20 reference
            // pixels tall.
            float nPwidth = (newProfileBG.Width - 0.8f) * 30 * scale;
            float nPheight = 20f * scale;
            newProfileName = GUI.TextField(new Rect(nPlabelx, nPlabely, nPwidth, nPheight), newProfileName);
            // The click event is rebuilt on each GUI pass because its argument is the name
            // captured when the event is added; without this, a click would send stale text.
            newProfileButton.ClearAllEvents();
            newProfileButton.AddEvent(InputEventType.MouseRelease, typeof(CreateNewProfileEvent), new object[] { newProfileName });
            // Return submits on key release by queuing the event directly rather than through the
            // button, and it clears any error being shown.
            if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Return)
            {
                EventManager.AddEvent(new CreateNewProfileEvent(newProfileName));
                newProfileError.Text = string.Empty;
            }
        }

    }
    #endregion
}
