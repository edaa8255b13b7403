/*
 * Builds a pop-up for choosing a player profile, with one button per name in profileNames held in
 * a scrolling group, a button that opens profile creation and, only when at least one name exists,
 * a cancel button. CreateNew must set profileNames before PopulatePanel, because population
 * iterates that list; it then refreshes and registers the panel as a pop-up. removeProfileListing
 * takes entries out of the group later and drops the cancel button once none remain, and numSaves
 * reports how many are left.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfilePanel : InfoPanelBase
{
    public List<string> profileNames;
    public List<PaperTextButton> profileButtons;
    public TextMeshBase label;
    public PaperTextButton loadButton;
    public PaperTextButton cancelButton;
    public ScrollingGroup scrollGroup;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // With RemoveOn set to Never, the only close paths in this file are the UIClosePanelEvent
        // sent by the create and cancel buttons.
        RemoveOn = ProfilePanel.RemoveOnEnum.Never;
    }

    public static ProfilePanel CreateNew(List<string> _profileNames)
    {
        GameObject tempGO = new GameObject();
        ProfilePanel tempPanel = (ProfilePanel)tempGO.AddComponent(typeof(ProfilePanel));

        tempPanel.profileNames = _profileNames;

        tempPanel.PopulatePanel();

        tempPanel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        return tempPanel;
    }

    protected override void PopulatePanel()
    {
        SpriteBase tempSO;
        tempSO = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(10.0f, 12.0f, 3);
        SetBackground(tempSO);
        // Subtracting half the size from 10 centres the panel on the point (10, 10); if Width is
        // 10 and Height is 12, the corner lands at (5, 4).
        transform.position = new Vector3(10f - (Width / 2f), 10f - (Height / 2f), transform.position.z);


        label = TextMeshBase.CreateNew("fonts/DDCalli_24");
        label.DefaultColor = new Color(0.24f, 0.12f, 0f);
        AddChild(label);
        label.Text = textManager.GetText("System_ProfileChange");
        // Centred horizontally, with its y 0.5 below the panel's height.
        label.transform.localPosition = new Vector3((Width / 2) - (label.Width / 2), Height - 0.5f, -0.1f);

        FileIO fileIO = new FileIO();
        int buttonCount = 0;
        scrollGroup = ScrollingGroup.CreateNew(8, 8, 8);
        AddChild(scrollGroup);
        // The group's y is taken as its bottom edge: the label's y minus the label's height, the
        // group's height and a 0.5 gap, so the group sits just under the label.
        scrollGroup.transform.localPosition = new Vector3((Width / 2f) - (scrollGroup.Width / 2), (label.transform.localPosition.y - label.Height - scrollGroup.Height - 0.5f), -0.1f);

        // Stays true only if profileNames is empty, and that decides whether a cancel button is
        // made below.
        bool firstTime = true;

        foreach (string name in profileNames)
        {
            PaperTextButton tempButton = PaperTextButton.CreateNew(7, 1f, name, 0, "fonts/DDCalli_18");
            scrollGroup.AddScrollObject(tempButton);
            // Each button passes its own name to RestartWithProfileEvent on click.
            tempButton.AddEvent(InputEventType.MouseClick, typeof(RestartWithProfileEvent), new object[] { name });

            #region add clear icon
            SpriteBase tempUp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(528, 80, 549, 101), 0.7f, 0.7f);
            SpriteBase tempOver = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(551, 80, 572, 101), 0.7f, 0.7f);
            SpriteBase tempPressed = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(574, 80, 595, 101), 0.7f, 0.7f);
            ButtonBase tempIconButton = ButtonBase.CreateNew(0.7f, 0.7f, tempUp, tempOver, tempPressed);
            tempButton.AddChild(tempIconButton);
            // The icon sits 0.1 in from the button's right edge and 0.1 up from its bottom, with z
            // -0.5 putting it in front of the button.
            tempIconButton.transform.localPosition = new Vector3(tempButton.Width - tempIconButton.Width - 0.1f, 0.1f, -0.5f);
            #endregion

            buttonCount++;
            firstTime = false;
        }

        loadButton = PaperTextButton.CreateNew(5.5f, 1f, textManager.GetText("Kingdom_profile_create"), 2, "fonts/DDCalli_18");
        AddChild(loadButton);
        loadButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.2f);
        // One click both closes this panel and asks for the create panel, in the order the events
        // are added.
        loadButton.AddEvent(InputEventType.MouseClick, typeof(UIClosePanelEvent), new object[] { this });
        loadButton.AddEvent(InputEventType.MouseClick, typeof(UIShowProfileCreatePanelEvent));

        if (!firstTime)
        {
            cancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
            AddChild(cancelButton);
            // Placed 0.5 to the right of the create button's right edge, on the same row.
            cancelButton.transform.localPosition = new Vector3(loadButton.transform.localPosition.x + loadButton.Width + 0.5f, 0.5f, -0.2f);
            cancelButton.AddEvent(InputEventType.MouseClick, typeof(UIClosePanelEvent), new object[] { this });
        }

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }

    public void removeProfileListing(DDGameObject _object)
    {
        // The listing is taken out of the group before being destroyed, so the group's Count drops
        // by one.
        scrollGroup.RemoveScrollObject(_object);
        _object.Destroy();

        // Once no listings remain, the cancel button is destroyed and only the create button is
        // left.
        if (scrollGroup.Count < 1)
        {
            cancelButton.Destroy();
        }
    }

    public int numSaves()
    {
        // Counts only entries still in the scroll group, so it falls as removeProfileListing runs.
        return scrollGroup.Count;
    }
}
