/*
 * Builds and lays out the login screen shown for the login state and its three login error states:
 * a paper sheet holding boxed sections for account linking, login and errors, plus header and info
 * texts. PopulatePanel creates every widget once. For those states, RefreshPanel fills in the
 * error message, stacks the sections bottom-up, rebuilds the sheet to their total height and
 * centres the panel; for any other state it leaves the panel parked off screen. OnGUI draws
 * immediate-mode input fields over the login box's labels, keeps the typed username and password,
 * and sends LoginAttemptEvent through the login button or the Return key.
 */
using UnityEngine;

public class StartupLoginPanel : InfoPanelBase
{
    protected PaperTextButton loginButton;
    protected PaperTextButton loginCancelButton;
    protected SpriteBase loginErrorBG;
    protected TextMeshBase loginUserLabel;
    protected TextMeshBase loginPasswordLabel;
    protected TextMeshBase loginErrorText;
    protected TextMeshBase loginErrorHeaderText;
    protected PaperTextButton redeemKeyButton;
    protected PaperTextButton linkButton;
    protected SpriteBase paperBG;
    protected SpriteBase redeemKeyBG;
    protected SpriteBase linkBG;
    protected SpriteBase loginBG;
    protected TextMeshBase mainHeaderText;
    protected TextMeshBase infoHeaderText;
    protected TextMeshBase infoText;
    protected TextMeshBase redeemHeaderText;
    protected TextMeshBase redeemText;
    protected TextMeshBase linkHeaderText;
    protected TextMeshBase linkText;
    protected TextMeshBase haveAccountHeaderText;
    protected TextMeshBase noAccountHeaderText;

    /// <summary>
    /// Both values survive refreshes. OnGUI writes the field contents back into them on every call,
    /// and RefreshPanel seeds username only while it is still empty.
    /// </summary>
    protected string username = string.Empty;
    protected string password = string.Empty;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // RemoveOn is Never, so these widgets persist and are repositioned on each refresh rather
        // than recreated.
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public override void Start()
    {
        base.Awake();
        PopulatePanel();
        RefreshPanel();
    }

    /// <summary>
    /// Populate the panel with all the appropriate GUI Elements.
    /// </summary>
    protected override void PopulatePanel()
    {
        // A shared brown used for most labels; the error texts use red instead.
        Color customTextColor = new Color(0.24f, 0.12f, 0f);

        // create bg
        paperBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(18, 18, 1);
        AddChild(paperBG);
        // This first 18x18 sheet is temporary. RefreshPanel destroys it and creates one sized to
        // the stacked content, but the widths below are taken from this one.
        paperBG.transform.localPosition = new Vector3(0, 0, 0.5f);

        mainHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_24");
        mainHeaderText.DefaultColor = customTextColor;
        AddChild(mainHeaderText);
        mainHeaderText.Text = textManager.GetText("splash_login_mainHeader");

        infoHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_24");
        infoHeaderText.DefaultColor = customTextColor;
        AddChild(infoHeaderText);
        infoHeaderText.Text = textManager.GetText("splash_login_infoHeader");

        infoText = TextMeshBase.CreateNew("fonts/Arial 24");
        infoText.DefaultColor = customTextColor;
        // Info text wraps 1 unit narrower than the sheet.
        infoText.Width = paperBG.Width - 1;
        AddChild(infoText);
        infoText.Text = textManager.GetText("splash_login_info");

        noAccountHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_24");
        noAccountHeaderText.DefaultColor = customTextColor;
        AddChild(noAccountHeaderText);
        noAccountHeaderText.Text = textManager.GetText("splash_login_noAccount");

        // Redeem Key
        redeemKeyBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), paperBG.Width - 0.8f, 2.2f, 12, 12, 26, 26);
        // Each boxed section is paperBG.Width - 0.8 wide, so it depends on the sheet above already
        // existing.
        AddChild(redeemKeyBG);

        redeemHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        redeemKeyBG.AddChild(redeemHeaderText);
        redeemHeaderText.Text = textManager.GetText("splash_login_redeem_header");
        redeemHeaderText.transform.localPosition = new Vector3(0.4f, redeemKeyBG.Height - 0.2f, -0.1f);

        redeemText = TextMeshBase.CreateNew("fonts/Arial 24");
        redeemText.DefaultColor = customTextColor;
        // Box text wraps 4.5 + 0.6 units short of the box width, leaving room on the right for the
        // 4-wide button.
        redeemText.Width = redeemKeyBG.Width - 4.5f - 0.6f;
        redeemKeyBG.AddChild(redeemText);
        redeemText.Text = textManager.GetText("splash_login_redeem_info");
        redeemText.transform.localPosition = new Vector3(0.4f, redeemKeyBG.Height - 1f, -0.1f);

        redeemKeyButton = PaperTextButton.CreateNew(4, 1, textManager.GetText("splash_login_redeem_button"), 2, "fonts/DDCalli_18");
        redeemKeyBG.AddChild(redeemKeyButton);
        // The button sits 0.3 in from the box's right edge, centred vertically and nudged 0.25
        // down.
        redeemKeyButton.transform.localPosition = new Vector3(redeemKeyBG.Width - redeemKeyButton.Width - 0.3f, redeemKeyBG.HalfHeight - 0.25f - redeemKeyButton.HalfHeight, -0.3f);
        // Releasing the mouse raises UIOpenExternalLinkEvent with a fixed address.
        redeemKeyButton.AddEvent(InputEventType.MouseRelease, typeof(UIOpenExternalLinkEvent), "http://www.gamesite.example/redeemkey/");

        // Link Account
        linkBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), paperBG.Width - 0.8f, 2.2f, 12, 12, 26, 26);
        AddChild(linkBG);

        linkHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        linkBG.AddChild(linkHeaderText);
        // These texts and the button's event are overwritten in RefreshPanel for every state it
        // lays out.
        linkHeaderText.Text = textManager.GetText("splash_login_link_header_steam");
        linkHeaderText.transform.localPosition = new Vector3(0.4f, linkBG.Height - 0.2f, -0.1f);

        linkText = TextMeshBase.CreateNew("fonts/Arial 24");
        linkText.DefaultColor = customTextColor;
        linkText.Width = linkBG.Width - 4.5f - 0.6f;
        linkBG.AddChild(linkText);
        linkText.Text = textManager.GetText("splash_login_link_info_steam");
        linkText.transform.localPosition = new Vector3(0.4f, linkBG.Height - 1f, -0.1f);

        linkButton = PaperTextButton.CreateNew(4, 1, textManager.GetText("splash_login_link_button_steam"), 2, "fonts/DDCalli_18");
        linkBG.AddChild(linkButton);
        linkButton.transform.localPosition = new Vector3(linkBG.Width - linkButton.Width - 0.3f, linkBG.HalfHeight - 0.25f - linkButton.HalfHeight, -0.3f);
        linkButton.AddEvent(InputEventType.MouseRelease, typeof(UIOpenExternalLinkEvent), "http://www.gamesite.example/linksteamaccount/");

        // Login Box
        loginBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), paperBG.Width - 0.8f, 4f, 12, 12, 26, 26);
        AddChild(loginBG);

        haveAccountHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        loginBG.AddChild(haveAccountHeaderText);
        haveAccountHeaderText.Text = textManager.GetText("splash_login_box_header");
        haveAccountHeaderText.transform.localPosition = new Vector3(0.4f, loginBG.Height - 0.2f, -0.1f);

        loginUserLabel = TextMeshBase.CreateNew("fonts/Keira_16");
        loginUserLabel.DefaultColor = customTextColor;
        loginBG.AddChild(loginUserLabel);
        loginUserLabel.Text = textManager.GetText("splash_header_email");
        loginUserLabel.transform.localPosition = new Vector3(0.4f, loginBG.Height - 1f, -0.1f);

        loginPasswordLabel = TextMeshBase.CreateNew("fonts/Keira_16");
        loginPasswordLabel.DefaultColor = customTextColor;
        loginBG.AddChild(loginPasswordLabel);
        loginPasswordLabel.Text = textManager.GetText("splash_header_password");
        // The password label sits one label height plus 0.1 below the user label. OnGUI reads both
        // labels' world positions to place its input fields, so moving these labels moves the
        // fields too.
        loginPasswordLabel.transform.localPosition = new Vector3(0.4f, loginUserLabel.transform.localPosition.y - loginPasswordLabel.Height - 0.1f, -0.1f);

        loginCancelButton = PaperTextButton.CreateNew(3, 1, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        loginBG.AddChild(loginCancelButton);
        // Cancel sits 0.4 in from the box's right and bottom edges and always returns to the entry
        // state.
        loginCancelButton.transform.localPosition = new Vector3(loginBG.Width - 0.4f - loginCancelButton.Width, 0.4f, -0.3f);
        loginCancelButton.ClearAllEvents();
        loginCancelButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);

        loginButton = PaperTextButton.CreateNew(3, 1, textManager.GetText("splash_button_login"), 3, "fonts/DDCalli_18");
        loginBG.AddChild(loginButton);
        // Login sits 0.2 left of Cancel. No event is attached here; OnGUI attaches
        // LoginAttemptEvent once both fields are non-empty.
        loginButton.transform.localPosition = new Vector3(loginCancelButton.transform.localPosition.x - 0.2f - loginButton.Width, 0.4f, -0.3f);

        // Error Bg
        loginErrorBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), paperBG.Width - 0.8f, 2.2f, 12, 12, 26, 26);
        AddChild(loginErrorBG);

        loginErrorHeaderText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        loginErrorHeaderText.DefaultColor = Color.red;
        loginErrorBG.AddChild(loginErrorHeaderText);
        loginErrorHeaderText.Text = textManager.GetText("splash_login_error_header");
        loginErrorHeaderText.transform.localPosition = new Vector3(0.4f, loginErrorBG.Height - 0.2f, -0.1f);

        loginErrorText = TextMeshBase.CreateNew("fonts/Arial 24");
        loginErrorText.DefaultColor = Color.red;
        // Wraps to the redeem box's width less 0.6. That equals the error box's width, since both
        // boxes are created with the same size.
        loginErrorText.Width = redeemKeyBG.Width - 0.6f;
        loginErrorBG.AddChild(loginErrorText);
        // Starts empty. RefreshPanel fills it in the three error states, and a Return-key login
        // clears it.
        loginErrorText.transform.localPosition = new Vector3(0.4f, loginErrorBG.Height - 1f, -0.1f);

    }

    /// <summary>
    /// Refresh panel so it shows up properly for any given scenario.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        this.Visible = true;
        // Every refresh starts parked at (-100,-100), so states other than the four below leave
        // the panel out of view.
        this.transform.position = new Vector3(-100, -100, 0); // Move off screen while doing UI stuff.

        if (StartupManager.CurrentState == StartupScreenStates.login ||
            StartupManager.CurrentState == StartupScreenStates.login_error_expired ||
            StartupManager.CurrentState == StartupScreenStates.login_error_expiredfree ||
            StartupManager.CurrentState == StartupScreenStates.login_error_invalid)
        {
            bool hasError = false;

            // hasError is true only in the three error states, each of which picks its own message
            // key.
            if (StartupManager.CurrentState == StartupScreenStates.login_error_expired ||
                StartupManager.CurrentState == StartupScreenStates.login_error_expiredfree ||
                StartupManager.CurrentState == StartupScreenStates.login_error_invalid)
            {
                hasError = true;
                switch (StartupManager.CurrentState)
                {
                    case StartupScreenStates.login_error_expired:
                        loginErrorText.Text = textManager.GetText("System_AccountExpired_Msg");
                        break;
                    case StartupScreenStates.login_error_expiredfree:
                        loginErrorText.Text = textManager.GetText("System_AccountExpired_Free_Msg");
                        break;
                    case StartupScreenStates.login_error_invalid:
                        loginErrorText.Text = textManager.GetText("System_LoginInvalid_Msg");
                        break;
                    default:
                        break;
                }
            }

            // Layout runs bottom-up from (0.4, 0.4). Boxes are placed at the running y and then
            // add their height, so they sit on their bottom edge. Texts add their height first and
            // are placed at the new y, so they hang from their top edge.
            Vector3 cumulativePos = new Vector3(0.4f, 0.4f, -0.1f);

            // Replaces the link texts and event set in PopulatePanel with a different set of keys.
            // The link button now raises LinkAndroidAttemptEvent with a null argument.
            linkHeaderText.Text = textManager.GetText("splash_login_link_header_android");
            linkText.Text = textManager.GetText("splash_login_link_info_android");
            linkButton.Text = textManager.GetText("splash_login_link_button_android");
            linkButton.ClearAllEvents();
            linkButton.AddEvent(InputEventType.MouseRelease, typeof(LinkAndroidAttemptEvent), null);
            linkBG.transform.localPosition = cumulativePos;
            cumulativePos += new Vector3(0, linkBG.Height, 0);

            cumulativePos += new Vector3(0, noAccountHeaderText.Height, 0);
            noAccountHeaderText.transform.localPosition = cumulativePos;
            // Adds a fixed 0.5 gap above the no-account header.
            cumulativePos += new Vector3(0, 0.5f, 0); // seperation

            // The error box takes space only when there is an error. Otherwise it is moved off
            // screen, and everything above drops down by its 2.2 height.
            if (hasError)
            {
                loginErrorBG.transform.localPosition = cumulativePos;
                cumulativePos += new Vector3(0, loginErrorBG.Height, 0);
            }
            else
            {
                loginErrorBG.MoveOffScreen();
            }

            cumulativePos += new Vector3(0, infoText.Height, 0);
            // The info text is indented 0.2 further than the other sections.
            infoText.transform.localPosition = cumulativePos + new Vector3(0.2f, 0, 0);
            cumulativePos += new Vector3(0, infoHeaderText.Height, 0);
            infoHeaderText.transform.localPosition = cumulativePos;

            cumulativePos += new Vector3(0, 0.2f, 0); // seperation
            loginBG.transform.localPosition = cumulativePos;
            cumulativePos += new Vector3(0, loginBG.Height, 0);

            cumulativePos += new Vector3(0, mainHeaderText.Height, 0);
            // Centres the main header by offsetting it by half the sheet width minus half its own
            // width, less 0.2.
            mainHeaderText.transform.localPosition = cumulativePos + new Vector3(paperBG.HalfWidth - mainHeaderText.HalfWidth - 0.2f, 0, 0);

            if (paperBG != null)
            {
                paperBG.Destroy();
            }

            // The sheet is rebuilt on each refresh so its height follows the stacked content. For
            // example, if cumulativePos.y ends at 14.6, the new sheet is 18 by 15.0.
            paperBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(18, cumulativePos.y + 0.4f, 2);
            AddChild(paperBG);
            paperBG.transform.localPosition = new Vector3(0, 0, 0.05f);

            // Centres the panel on (13.333333, 10) using the new sheet's half sizes.
            this.transform.position = new Vector3(13.333333f - paperBG.HalfWidth, 10 - paperBG.HalfHeight, -0.4f);

            if (username == string.Empty)
            {
                // The stored username is used only when nothing has been typed yet, so typed text
                // is kept across refreshes.
                username = InfoCarrier.GetInfoCarrier().username;
            }

            loginCancelButton.ButtonEnabled = true;
        }
    }

    public void OnGUI()
    {
        // Runs only in the same four states RefreshPanel lays out; otherwise no fields are drawn.
        if (StartupManager.CurrentState == StartupScreenStates.login ||
            StartupManager.CurrentState == StartupScreenStates.login_error_expired ||
            StartupManager.CurrentState == StartupScreenStates.login_error_expiredfree ||
            StartupManager.CurrentState == StartupScreenStates.login_error_invalid)
        {
            // Converts world units to screen pixels on an 800x600 reference at 30 pixels per unit,
            // scaled by screen height and centred horizontally. At 1920x1080, scaleFactor is 1.8
            // and inputOffset is (1920 - 1440) / 2 = 240.
            float scaleFactor = (float)Camera.main.pixelHeight / 600;
            float inputOffset = ((float)Camera.main.pixelWidth - 800 * scaleFactor) / 2;
            // The fields start 1 unit right of the password label's right edge, so both fields
            // line up in one column.
            float xPos = (loginPasswordLabel.transform.position.x + loginPasswordLabel.Width + 1) * 30 * scaleFactor + inputOffset;

            // GUI y counts down from the top, while world y counts up. The reference screen is 20
            // units high (600 / 30), so 20 minus a label's world y gives its distance from the
            // top.
            float yu = (20 - loginUserLabel.transform.position.y - 0.1f) * 30 * scaleFactor;
            float yp = (20 - loginPasswordLabel.transform.position.y - 0.1f) * 30 * scaleFactor;

            float tw = 399 * scaleFactor;
            float th = 20 * scaleFactor;

            username = GUI.TextField(new Rect(xPos, yu, tw, th), username);
            // Characters are masked with '*'.
            password = GUI.PasswordField(new Rect(xPos, yp, tw, th), password, "*"[0]);

            // The button is disabled on every call and re-enabled only when both fields are
            // non-empty. Its event is rebuilt each time, so it always carries the text currently
            // typed.
            loginButton.ButtonEnabled = false;

            if (username != string.Empty && password != string.Empty)
            {
                loginButton.ButtonEnabled = true;
                loginButton.ClearAllEvents();
                // The password goes through md5.MD5 before it is placed in the event.
                loginButton.AddEvent(InputEventType.MouseRelease, typeof(LoginAttemptEvent), username, md5.MD5(password), true);

                // Pressing Return with both fields filled queues the login attempt directly,
                // bypassing the button.
                if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Return)
                {
                    EventManager.AddEvent(new LoginAttemptEvent(username, md5.MD5(password), true));
                    // Clears any earlier error message once a new attempt is queued.
                    loginErrorText.Text = string.Empty;
                }
            }
        }
    }
}
