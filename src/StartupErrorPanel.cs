/*
 * Shows a startup error dialog chosen by StartupManager.CurrentState: a paper background holding
 * one message and two reusable buttons. Start builds the widgets once through PopulatePanel and
 * then calls RefreshPanel. Every RefreshPanel call first parks the panel off screen. Only for the
 * nine error states it lists does it move the panel into view, set the message, rewire the buttons
 * to SetStartupStateEvent or a retry event, and right-align the buttons in use. ProfileName must
 * be set before RefreshPanel runs in a save or load error state, because its value is handed to
 * the retry events at that moment.
 */
using System.Collections.Generic;
using UnityEngine;

public class StartupErrorPanel : InfoPanelBase
{
    protected SpriteBase errorPanelBG;
    protected TextMeshBase errorMessage;
    /// <summary>
    /// After PopulatePanel this holds exactly two buttons. RefreshPanel indexes 0 and 1 directly,
    /// so no state can use more than two.
    /// </summary>
    protected List<PaperTextButton> errorOptionButtons;

    /// <summary>
    /// Read only when RefreshPanel wires the save or load retry buttons. The string held at that
    /// moment is passed to AddEvent, so assigning a new name afterwards does not change buttons
    /// already wired.
    /// </summary>
    public string ProfileName;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // RemoveOn is Never, so the same widget instances are kept and reused. RefreshPanel shows
        // or hides them by moving them rather than recreating them.
        this.RemoveOn = RemoveOnEnum.Never;
    }

    // Use this for initialization
    public override void Start()
    {
        base.Awake();
        // PopulatePanel must run before RefreshPanel, which reads errorPanelBG's size and indexes
        // errorOptionButtons.
        PopulatePanel();
        RefreshPanel();
    }

    /// <summary>
    /// Populate the panel with all the appropriate GUI Elements.
    /// </summary>
    protected override void PopulatePanel()
    {
        errorPanelBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(10, 7);
        AddChild(errorPanelBG);
        errorPanelBG.transform.localPosition = new Vector3(0, 0, 0);

        errorMessage = TextMeshBase.CreateNew("fonts/DDCalli_18");
        errorMessage.DefaultColor = new Color(0.24f, 0.12f, 0f);
        // The message wraps 1 unit narrower than the background. With the 0.4 left inset below,
        // that leaves 0.6 on the right.
        errorMessage.Width = errorPanelBG.Width - 1f;
        errorPanelBG.AddChild(errorMessage);
        // Placeholder only; every state RefreshPanel handles replaces it.
        errorMessage.Text = "temp Error";
        // The message hangs 0.2 below the background's top edge and sits slightly nearer in z than
        // the paper.
        errorMessage.transform.localPosition = new Vector3(0.4f, errorPanelBG.Height - 0.2f, -0.1f);

        errorOptionButtons = new List<PaperTextButton>();
        PaperTextButton newButton;

        // Both buttons start parked at (-100,-100). Their labels and handlers are overwritten per
        // state in RefreshPanel.
        newButton = PaperTextButton.CreateNew(4, 1, "option1", 2, "fonts/DDCalli_18");
        errorPanelBG.AddChild(newButton);
        newButton.transform.localPosition = new Vector3(-100, -100, 0);
        errorOptionButtons.Add(newButton);

        // This Cancel label is likewise replaced whenever RefreshPanel uses the second button.
        newButton = PaperTextButton.CreateNew(3, 1, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        errorPanelBG.AddChild(newButton);
        newButton.transform.localPosition = new Vector3(-100, -100, 0);
        errorOptionButtons.Add(newButton);
    }

    /// <summary>
    /// Refresh panel so it shows up properly for any given scenario.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        this.Visible = true;
        // Every refresh starts from this parked position, so any state not listed below leaves the
        // panel out of view.
        this.transform.position = new Vector3(-100, -100, 0); // Move off screen while doing UI stuff.

        if (StartupManager.CurrentState == StartupScreenStates.login_error_connection ||
            StartupManager.CurrentState == StartupScreenStates.login_error_otherlogin ||
            StartupManager.CurrentState == StartupScreenStates.login_error_db ||
            StartupManager.CurrentState == StartupScreenStates.profile_choose_errorConnection ||
            StartupManager.CurrentState == StartupScreenStates.loading_error_format ||
            StartupManager.CurrentState == StartupScreenStates.saving_error_connection ||
            StartupManager.CurrentState == StartupScreenStates.saving_error_disk ||
            StartupManager.CurrentState == StartupScreenStates.loading_error_connection ||
            StartupManager.CurrentState == StartupScreenStates.link_error_notConnected)
        {
            int buttonAmount = 0;
            // Centres the panel on x 13.333333 and puts its top edge at y 12. For example, a
            // background 10 wide and 7 high gives a position of (8.333333, 5).
            this.transform.position = new Vector3(13.333333f - errorPanelBG.Width / 2, 12 - errorPanelBG.Height, -1);
            // Parks both buttons and drops their old handlers before the switch. This way a button
            // the new state does not use stays hidden, and a reused button does not fire the
            // previous state's event as well.
            for (int i = 0; i < errorOptionButtons.Count; i++)
            {
                errorOptionButtons[i].transform.localPosition = new Vector3(-100, -100, 0);
                errorOptionButtons[i].ClearAllEvents();
            }

            // buttonAmount records how many buttons, counting from index 0, this state labels and
            // wires. The layout loop below places only that many, so it must match the buttons set
            // up in each case.
            switch (StartupManager.CurrentState)
            {
                case StartupScreenStates.login_error_connection:
                    errorMessage.Text = textManager.GetText("System_ServerConnectionError_Login");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.login);
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                case StartupScreenStates.login_error_otherlogin:
                    errorMessage.Text = textManager.GetText("System_SimultaneousLogin_Msg_Continue");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("splash_button_login");
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.login);
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                case StartupScreenStates.login_error_db:
                    errorMessage.Text = textManager.GetText("System_ServerDatabaseError_Continue");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.login);
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                case StartupScreenStates.profile_choose_errorConnection:
                    errorMessage.Text = textManager.GetText("System_ProfileListError_Continue");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    // Retry here raises UILoadProfilePanelEvent with no argument instead of
                    // changing the startup state.
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(UILoadProfilePanelEvent));
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.profile_choose);
                    break;
                case StartupScreenStates.loading_error_format:
                    errorMessage.Text = textManager.GetText("System_LoadCorruptError_Msg");
                    buttonAmount = 1;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                case StartupScreenStates.saving_error_connection:
                    errorMessage.Text = textManager.GetText("System_SaveError_Msg");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    // Retry sends the profile name and this panel's type to SaveKingdomEvent.
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SaveKingdomEvent), this.ProfileName, typeof(StartupErrorPanel));
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                case StartupScreenStates.saving_error_disk:
                    errorMessage.Text = textManager.GetText("System_SaveDiskError_Msg");
                    // Only one button: a disk error offers Retry but no Continue.
                    buttonAmount = 1;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SaveKingdomEvent), this.ProfileName, typeof(StartupErrorPanel));
                    break;
                case StartupScreenStates.link_error_notConnected:
                    errorMessage.Text = textManager.GetText("System_LinkError_Msg_Android");
                    buttonAmount = 1;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Continue");
                    // Continue in this state goes back to login rather than entry.
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.login);
                    break;
                case StartupScreenStates.loading_error_connection:
                    errorMessage.Text = textManager.GetText("System_LoadCloudError_Msg");
                    buttonAmount = 2;
                    errorOptionButtons[0].Text = textManager.GetText("System_Button_Retry");
                    // Retry reloads through LoadKingdomStartEvent with the current profile name.
                    errorOptionButtons[0].AddEvent(InputEventType.MouseRelease, typeof(LoadKingdomStartEvent), this.ProfileName);
                    errorOptionButtons[1].Text = textManager.GetText("System_Button_Continue");
                    errorOptionButtons[1].AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);
                    break;
                default:
                    break;
            }

            // Right-aligns the buttons in use, walking from the highest used index down so that
            // button sits at the right edge. Each button's x is Width - (0.2 + its own width) *
            // its position from the right. With a background width of 10 and buttons 4 and 3 wide,
            // index 1 lands at 10 - 3.2 = 6.8 and index 0 at 10 - 4.2 * 2 = 1.6. The y of 0.2
            // keeps them on the bottom edge.
            int currentButton = 0;
            for (int i = buttonAmount - 1; i >= 0; i--)
            {
                currentButton++;
                errorOptionButtons[i].transform.localPosition = new Vector3(errorPanelBG.Width - (0.2f + errorOptionButtons[i].Width) * currentButton, 0.2f, -0.3f);
            }
        }
    }
}
