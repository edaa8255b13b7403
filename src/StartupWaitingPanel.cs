/*
 * Shows a short status message for the loading, login_attempt and saving startup states, inside a
 * paper background sized to the text, and keeps the panel off-screen in every other state.
 */
using UnityEngine;

public class StartupWaitingPanel : InfoPanelBase
{

    protected TextMeshBase waitingText;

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
        this.RefreshPanel();
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region panel creation and updating

    protected override void PopulatePanel()
    {
        this.waitingText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.waitingText.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.AddChild(this.waitingText);
        this.waitingText.Text = string.Empty;

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        string setMsg = string.Empty;
        // Each refresh first parks the panel at (-100, -100); a recognised state then brings it
        // back.
        this.transform.position = new Vector3(-100, -100, 0.0f);
        switch (StartupManager.CurrentState)
        {
            case StartupScreenStates.loading: { setMsg = this.textManager.GetText("System_Loading"); break; }
            case StartupScreenStates.login_attempt: { setMsg = this.textManager.GetText("System_LoggingIn"); break; }
            case StartupScreenStates.saving: { setMsg = this.textManager.GetText("System_Saving"); break; }
            default: { setMsg = string.Empty; break; }
        }

        // For unlisted states nothing else changes: the last message and background remain but
        // off-screen, and Visible is left as it was.
        if (setMsg != string.Empty)
        {
            this.waitingText.Text = setMsg;
            float newWidth = this.waitingText.Width;
            // A new background is made on every refresh that shows a message, 0.9 wider and 1
            // taller than the text.
            SpriteBase panelBG = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(newWidth + 0.9f, this.waitingText.Height + 1f, 3);
            this.SetBackground(panelBG);
            this.transform.position = new Vector3(13f - this.Width / 2, 10 - this.Height / 2, -1);
            // Adds the text height to half the spare background height, which centres the text if
            // its position marks its top edge. For a text height of 0.6 and a background height of
            // 1.6, y = 0.6 + 0.5 = 1.1.
            this.waitingText.transform.localPosition = new Vector3(0.4f, (this.waitingText.Height) + (this.backGround.Height - this.waitingText.Height) / 2.0f, -1f);
            Visible = true;
        }

    }
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    // Update is called once per frame
    public void Update()
    {
    }
}
