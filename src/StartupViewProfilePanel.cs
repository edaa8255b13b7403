/*
 * Shows one saved profile's name and status in a paper dialog with Load, Delete and Cancel
 * buttons, in front of a translucent fog sprite. Callers set ProfileName and ProfileStatus.
 * RefreshPanel then copies them into the text objects and binds Load and Delete to the current
 * name, but only when StartupManager.CurrentState is profile_choose_view; in any other state the
 * panel is moved off-screen. PopulatePanel builds two equally sized header boxes stacked from the
 * top of a 12x6 background, each inset by edgeMargin.
 */
using UnityEngine;

public class StartupViewProfilePanel : InfoPanelBase
{
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region variables

    // sprites / bgs
    protected SpriteBase profileBG;
    protected SpriteBase profileNameDecoSprite;
    protected SpriteBase profileStatusDecoSprite;
    protected SpriteBase profileBlockingPanel;

    // text
    protected TextMeshBase profileNameLabel;
    protected TextMeshBase profileName;
    protected TextMeshBase profileStatusLabel;
    protected TextMeshBase profileStatus;
    // buttons
    protected PaperTextButton profileLoadButton;
    protected PaperTextButton profileDeleteButton;
    protected PaperTextButton profileCancelButton;


    /// <summary>
    /// Backing store for ProfileName. RefreshPanel reads it to bind the Load and Delete events, so
    /// it must be set before that refresh.
    /// </summary>
    protected string profileNameString;
    protected string profileStatusString;
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region fields
    protected float edgeMargin = 0.1f;
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region accessors

    public string ProfileName { get { return profileNameString; } set { profileNameString = value; } }
    public string ProfileStatus { get { return profileStatusString; } set { profileStatusString = value; } }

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
        // Builds before refreshing, because the refresh needs the buttons and text objects.
        this.Awake();
        this.PopulatePanel();
        this.RefreshPanel();
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region panel creation and updating

    protected override void PopulatePanel()
    {
        this.profileBG = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(12f, 6f);
        this.AddChild(this.profileBG);
        this.profileBG.transform.localPosition = new Vector3(0, 0, 0);

        #region Profile Name sprite
        this.profileNameDecoSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), this.profileBG.Width - edgeMargin * 2f, 2f, 12, 12, 26, 26);
        this.profileBG.AddChild(this.profileNameDecoSprite);
        // Centred horizontally and hung edgeMargin below the background's top edge.
        this.profileNameDecoSprite.transform.localPosition = new Vector3(profileBG.HalfWidth - this.profileNameDecoSprite.HalfWidth, this.profileBG.Height - edgeMargin - this.profileNameDecoSprite.Height, -0.1f);

        this.profileNameLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.profileNameDecoSprite.AddChild(this.profileNameLabel);
        this.profileNameLabel.Text = this.textManager.GetText("Kingdom_profile_NameHeader");
        this.profileNameLabel.transform.localPosition = new Vector3(0.4f, this.profileNameDecoSprite.Height - 0.2f, -0.1f);

        this.profileName = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.profileName.DefaultColor = TextManager.DefaultTextColour;
        this.profileNameDecoSprite.AddChild(this.profileName);
        // "NONE" is shown until the first refresh in profile_choose_view replaces it.
        this.profileName.Text = "NONE";
        this.profileName.transform.localPosition = new Vector3(0.4f, 0.3f + this.profileName.Height, -0.1f);
        #endregion

        #region Profile Status stuff
        this.profileStatusDecoSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), this.profileBG.Width - edgeMargin * 2f, 2f, 12, 12, 26, 26);
        this.profileBG.AddChild(this.profileStatusDecoSprite);
        // Placed below the name box with an edgeMargin gap, measured from the name box's y
        // position.
        this.profileStatusDecoSprite.transform.localPosition = new Vector3(profileBG.HalfWidth - this.profileStatusDecoSprite.HalfWidth, this.profileNameDecoSprite.transform.localPosition.y - edgeMargin - this.profileStatusDecoSprite.Height, -0.1f);

        this.profileStatusLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.profileStatusDecoSprite.AddChild(this.profileStatusLabel);
        this.profileStatusLabel.Text = this.textManager.GetText("Kingdom_profile_StatusHeader");
        this.profileStatusLabel.transform.localPosition = new Vector3(0.4f, this.profileStatusDecoSprite.Height - 0.2f, -0.1f);

        this.profileStatus = TextMeshBase.CreateNew("fonts/DDCalli_18");
        this.profileStatus.DefaultColor = TextManager.DefaultTextColour;
        this.profileStatusDecoSprite.AddChild(this.profileStatus);
        this.profileStatus.Text = "NONE";
        this.profileStatus.transform.localPosition = new Vector3(0.4f, 0.3f + this.profileStatus.Height, -0.1f);
        #endregion

        #region buttons
        // The three buttons share a row 0.2 above the background's bottom edge: one on the left,
        // one centred, and one right-aligned with a 0.2 inset.
        this.profileLoadButton = PaperTextButton.CreateNew(3f, 1.5f, "Load",  PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.profileBG.AddChild(this.profileLoadButton);
        this.profileLoadButton.transform.localPosition = new Vector3(0.2f, 0.2f, -0.2f);

        this.profileDeleteButton = PaperTextButton.CreateNew(3f, 1.5f, "Delete",  PaperTextButtonStyles.Black, "fonts/DDCalli_18");
        this.profileBG.AddChild(this.profileDeleteButton);
        this.profileDeleteButton.transform.localPosition = new Vector3(this.profileBG.HalfWidth - this.profileDeleteButton.HalfWidth, 0.2f, -0.2f);

        this.profileCancelButton = PaperTextButton.CreateNew(3f, 1.5f, this.textManager.GetText("Kingdom_cancel_button"), PaperTextButtonStyles.MetalButton, "fonts/DDCalli_18");
        this.profileBG.AddChild(this.profileCancelButton);
        this.profileCancelButton.transform.localPosition = new Vector3(this.profileBG.Width - this.profileCancelButton.Width - 0.2f, 0.2f, -0.2f);
        // Cancel's event never changes, so it is bound once here rather than in RefreshPanel.
        this.profileCancelButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), new object[] { StartupScreenStates.profile_choose });

        #endregion

        // A fog sprite centred on the background at local z 0.5, behind the other children, which
        // all use negative z.
        this.profileBlockingPanel = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 30, 20f);
        this.profileBG.AddChild(this.profileBlockingPanel);
        this.profileBlockingPanel.transform.localPosition = new Vector3(this.profileBG.HalfWidth - this.profileBlockingPanel.HalfWidth, this.profileBG.HalfHeight - this.profileBlockingPanel.HalfHeight, 0.5f);
        // The BoxCollider gives the sprite a surface for Unity physics raycasts, and the colour
        // makes it white at 30% alpha.
        this.profileBlockingPanel.gameObject.AddComponent<BoxCollider>();
        this.profileBlockingPanel.SetColor(new Color(1f, 1f, 1f, 0.3f), 0f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
        // Off-screen by default; only profile_choose_view brings the panel back.
        this.MoveOffScreen();

        if (StartupManager.CurrentState == StartupScreenStates.profile_choose_view)
        {
            // Cleared first, so each refresh leaves exactly one handler per button, carrying the
            // name current at this refresh.
            this.profileLoadButton.ClearAllEvents();
            this.profileLoadButton.AddEvent(InputEventType.MouseRelease, typeof(LoadProfileEvent), new object[] { this.profileNameString });
            this.profileDeleteButton.ClearAllEvents();
            this.profileDeleteButton.AddEvent(InputEventType.MouseRelease, typeof(UIConfirmProfileDelete), new object[] { this.profileNameString });

            // Centred on (13.333333, 10), the same centre the new-profile panel uses, at z -3.
            this.transform.position = new Vector3(13.333333f - this.profileBG.HalfWidth, 10f - this.profileBG.HalfHeight, -3f);
            this.profileStatus.Text = this.profileStatusString;
            this.profileName.Text = profileNameString;
        }
    }
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////
}
