/*
 * Shows a quest's title and the first paragraph of its description as the top card of a quest info
 * panel, on a paper backing. One static instance is reused: the first call to either CreateNew
 * builds its parts with PopulatePanel, and later calls only reposition or refresh it. The overload
 * that takes a parent stores it before calling RefreshPanel, because RefreshPanel reads the quest
 * from parentPanel. RefreshPanel sets the panel's Height from the wrapped text. The TargetY setter
 * uses that Height, and Update snaps the children once the base movement has stopped.
 */
using System;
using UnityEngine;

public class QuestPanel_Header : QuestPanel_Base
{
    /// <summary>
    /// The title wraps at a width of 4.33. Its resulting Height decides which of the two header
    /// sprites is used.
    /// </summary>
    protected TextMeshBase titleText;
    protected TextMeshBase descText;
    protected SpriteBase headerSprite;

    /// <summary>
    /// Both header sprites are built once and kept. RefreshPanel moves the unused one off screen
    /// instead of destroying it.
    /// </summary>
    protected SpriteBase bigHeaderSprite;
    protected SpriteBase smallHeaderSprite;

    protected PaperTextButton closeButton;

    protected SpriteBase bgSprite;
    /// <summary>
    /// This instance is shared by every caller of CreateNew. All callers therefore get the same
    /// component and the same GameObject.
    /// </summary>
    private static QuestPanel_Header myPanel;

    /// <summary>
    /// The setter ignores the value it is given and stores 19 minus Height. The panel's top edge
    /// therefore lands at 19 whatever its height. For example, a Height of 3.7 gives a TargetY of
    /// 15.3.
    /// </summary>
    public override float TargetY { get => base.TargetY; set => base.TargetY = (19f - this.Height); }

    public void Update()
    {
        base.Update();
        // The children's positions are normalised only once, after the base movement reports
        // stoppedMoving. The normalisedText flag keeps later frames from repeating it.
        if (this.stoppedMoving && !this.normalisedText)
        {
            this.normalisedText = true;
            this.titleText.NormalisePosition();
            this.descText.NormalisePosition();
            this.headerSprite.NormalisePosition();
        }

    }

    public static QuestPanel_Header CreateNew()
    {
        // Only the first call builds the GameObject and its children. Later calls skip straight to
        // the shared instance.
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("QuestPanel_Header");
            myPanel = (QuestPanel_Header)gameObject.AddComponent(typeof(QuestPanel_Header));
            myPanel.PopulatePanel();
        }
        // This overload does not set a parent or refresh. It only parks the panel off screen, so
        // the content from its last refresh stays in place.
        myPanel.MoveOffScreen();
        return myPanel;
    }
    public static QuestPanel_Header CreateNew(QuestInfoPanel _parent)
    {
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("QuestPanel_Header");
            myPanel = (QuestPanel_Header)gameObject.AddComponent(typeof(QuestPanel_Header));
            myPanel.PopulatePanel();
        }
        // The parent must be assigned before RefreshPanel, because that method reads
        // parentPanel.Quest.
        myPanel.parentPanel = _parent;
        myPanel.RefreshPanel();
        return myPanel;
    }
    protected override void PopulatePanel()
    {
        this.titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        this.AddChild(this.titleText);
        this.titleText.Alignment = TextAlignment.Center;
        this.titleText.DefaultColor = Color.white;
        this.titleText.Width = 4.33333349f;
        // The small header starts as the current header. RefreshPanel swaps in the big one
        // whenever the title wraps.
        this.bigHeaderSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53249, 6.66666651f, 2.66666675f);
        this.smallHeaderSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53261, 6.66666651f, 1.29999995f);
        this.AddChild(this.bigHeaderSprite);
        this.AddChild(this.smallHeaderSprite);
        this.headerSprite = this.smallHeaderSprite;
        this.descText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(this.descText);
        this.descText.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.descText.Width = 6f;
        // The paper background is a fixed 16.5 units tall. Its attached QuestPanel_Attach and
        // BoxCollider give it a collider and a link back to this panel.
        this.bgSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.baseWidth, 16.5f, 1);
        this.AddChild(this.bgSprite);
        QuestPanel_Attach questPanel_Attach = (QuestPanel_Attach)this.bgSprite.gameObject.AddComponent(typeof(QuestPanel_Attach));
        this.bgSprite.gameObject.AddComponent(typeof(BoxCollider));
        questPanel_Attach.Panel = this;
    }
    public override void RefreshPanel()
    {
        // The title text is set before anything else, because its wrapped Height selects the
        // header sprite. If it is above 1, the big header is used and raised by 0.2667.
        this.titleText.Text = this.parentPanel.Quest.Name;
        float headerRaise = 0f;
        if (this.titleText.Height > 1f)
        {
            this.headerSprite = this.bigHeaderSprite;
            this.smallHeaderSprite.MoveOffScreen();
            headerRaise = 0.266666681f;
        }
        else
        {
            this.headerSprite = this.smallHeaderSprite;
            this.bigHeaderSprite.MoveOffScreen();
        }
        string text = this.parentPanel.Quest.Description;
        // Only the first paragraph is kept. For example, "Clear the cellar.\n\nBring proof."
        // becomes "Clear the cellar.". If the text starts with "\n\n", IndexOf returns 0, so the
        // whole text is kept, as it is when there is no blank line at all.
        if (text.IndexOf("\n\n") > 0)
        {
            text = text.Substring(0, text.IndexOf("\n\n"));
        }
        this.descText.Text = text;
        // The height is the title, a 0.5 gap, the description and a 0.4 margin. For example, a
        // title of 0.8 and a description of 2.0 give a Height of 3.7.
        this.Height = this.titleText.Height + 0.5f + this.descText.Height + 0.4f;
        this.Width = this.baseWidth;
        this.ClearBackground();
        // The paper's height stays fixed at 16.5. Its vertical offset follows Height, so it moves
        // with the content's height.
        this.bgSprite.transform.localPosition = new Vector3(0f, -16.5f + this.Height, 0f);
        this.headerSprite.transform.localPosition = new Vector3(this.Width / 2f - this.headerSprite.Width / 2f - 0.3f, this.Height - this.headerSprite.Height + headerRaise, -0.1f);
        this.titleText.transform.localPosition = new Vector3(this.Width / 2f - this.titleText.Width / 2f + 0.4f, this.Height - 0.2f, -0.15f);
        // The description starts 0.5 below the title's bottom. That is the title's y minus its
        // Height.
        this.descText.transform.localPosition = new Vector3(this.Width / 2f - this.descText.Width / 2f, this.titleText.transform.localPosition.y - this.titleText.Height - 0.5f, -0.1f);
        this.descText.NormalisePosition();
        // The title, description and header are normalised again after base.RefreshPanel. This
        // keeps their positions correct after the base class has done its own layout.
        base.RefreshPanel();
        this.titleText.NormalisePosition();
        this.descText.NormalisePosition();
        this.headerSprite.NormalisePosition();
    }
}
