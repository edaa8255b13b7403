/*
 * Builds a popup whose only control is an OK button that closes it, drawn on a background and
 * offset on screen by textureType. CreateNew is the entry point: it sets textureType, builds and
 * refreshes the panel, and registers it as a popup.
 */
using UnityEngine;
public class TestPanel : InfoPanelBase
{
    public ButtonBase okButton;
    public SlideSelector mySlider;
    public int textureType;
    public int width;

    ///////////////////////////////////////////////////////////////////////////////////////////////////
    #region core

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static TestPanel CreateNew(int _textureType)
    {
        GameObject panelInstance = new GameObject();
        TestPanel retVal = (TestPanel)panelInstance.AddComponent(typeof(TestPanel));
        // Must be set before RefreshPanel, which adds it to both position coordinates.
        retVal.textureType = _textureType;
        retVal.PopulatePanel();
        retVal.RefreshPanel();
        retVal.Visible = true;
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(retVal, 0.3f));
        return retVal;

    }
    #endregion
    ///////////////////////////////////////////////////////////////////////////////////////////////////

    protected override void PopulatePanel()
    {
        this.transform.position = new Vector3(5.5f, 5f, -15);

        okButton = TextButton.CreateNew(3, 1, "OK");
        this.AddChild(okButton);
        okButton.transform.localPosition = new Vector3(8, 6.5f, -2);
        // Passes the panel itself, so the click closes this instance.
        okButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();
        // PlayerInteract triggers OK's release event, and so the close, only while the button is
        // enabled.
        if (okButton.ButtonEnabled)
        {
            okButton.FireEvent(InputEventType.MouseRelease);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // A new 10x10 bordered background is built on every refresh.
        SpriteBase backGround = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 10, 10, 3, 3, 3, 3);
        SetBackground(backGround);
        // Centred vertically on y 10 using the panel Height, then shifted right and up by
        // textureType, keeping z. For example, textureType 2 with Height 10 gives (7.5, 7).
        this.transform.position = new Vector3(5.5f + textureType, 10 - Height / 2 + textureType, this.transform.position.z);

        // OK sits at the bottom edge, 4 units in from the right side of the panel.
        okButton.transform.localPosition = new Vector3(Width - 4f, 0f, -2);
    }
}
