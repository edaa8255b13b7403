/*
 * Builds a text toggle button for the prep phase from four bordered frame sprites and a text mesh,
 * optionally tied to an OccupiedSlot held in child. Clicks count only while the kingdom is in the
 * Preparation state. With a child set, a click triggers the slot, and the reported toggle state is
 * taken from the slot. On mouse-out the button asks for the hover display to be hidden and
 * recolours the overlay icon to match whether it is enabled.
 */
using UnityEngine;

public class PrepToggleButton : TextToggleButton
{
    public SpriteBase overlayIcon;
    public OccupiedSlot child;

    public SpriteBase OverlayIcon
    {
        get
        {
            return overlayIcon;
        }
        set
        {
            if (overlayIcon != null)
                overlayIcon.Destroy();
            overlayIcon = value;
            AddChild(overlayIcon);
            // The icon is placed at the button's local origin, not centred, and drawn in front at
            // z -0.1.
            overlayIcon.transform.localPosition = new Vector3(0, 0, -0.1f);
        }
    }

    public static PrepToggleButton CreateNew(float _width, float _height, string _text)
    {
        // Delegates to the full overload with a null toggle icon.
        return CreateNew(_width, _height, _text, null);
    }

    public static PrepToggleButton CreateNew(float _width, float _height, string _text, string _toggleIcon)
    {
        GameObject go = new GameObject("TextToggleButton");
        PrepToggleButton baseButton = (PrepToggleButton)go.AddComponent(typeof(PrepToggleButton));

        baseButton.normalTexture = "textures/UI/buttons/buttonFrame";
        baseButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
        baseButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
        baseButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
                
        // Each frame state is cut from a 32x32 texture region with 8-unit borders and stretched to
        // the given size; all four start hidden at z 0.2, behind the text.
        baseButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(baseButton.normalTexture, new Vector4(0,0,32,32), _width, _height, 8, 8, true);
        baseButton.AddChild(baseButton.normalSprite);
        baseButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
        baseButton.normalSprite.Visible = false;

        baseButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(baseButton.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
        baseButton.AddChild(baseButton.mouseOverSprite);
        baseButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
        baseButton.mouseOverSprite.Visible = false;

        baseButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(baseButton.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
        baseButton.AddChild(baseButton.clickedSprite);
        baseButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
        baseButton.clickedSprite.Visible = false;

        baseButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(baseButton.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
        baseButton.AddChild(baseButton.disabledSprite);
        baseButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
        baseButton.disabledSprite.Visible = false;

        // The normal frame starts as the current sprite and carries the click collider and
        // ButtonAttach.
        baseButton.currentSprite = baseButton.normalSprite;

        ButtonAttach ba = (ButtonAttach)baseButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        BoxCollider col = (BoxCollider)baseButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        ba.Button = baseButton;

        baseButton.textMesh = TextMeshBase.CreateNew();
        baseButton.AddChild(baseButton.textMesh);

        baseButton.Text = _text;
        // The fields are set directly before PositionText, so the text is laid out against the
        // requested size.
        baseButton.width = _width;
        baseButton.height = _height;
        baseButton.PositionText();
        return baseButton;
    }

    public override void FireEvent(MouseEventToggles _mouseEvent)
    {
        // With no kingdom, or outside the Preparation state, the event is dropped and the base
        // handler never runs.
        if (KingdomManager.kingdom != null && KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
        {
            if (child != null)
            {
                child.Trigger();
                // The incoming event is replaced by the slot's state after triggering, so the
                // button reports on or off according to the slot's new state.
                _mouseEvent = MouseEventToggles.toggledOff;
                if (child.Toggle)
                {
                    _mouseEvent = MouseEventToggles.toggledOn;
                }
            }
            base.FireEvent(_mouseEvent);
        }
    }

    public override void MouseOut()
    {
        base.MouseOut();
        EventManager.AddEvent(new HideMouseOverButtonEvent());
        if (OverlayIcon != null)
        {
            if (!buttonEnabled)
            {
                // A disabled button gets a dark 0.2 grey icon and the disabled frame; an enabled
                // one has its icon reset to white.
                overlayIcon.SetColor(new Color(0.2f, 0.2f, 0.2f), 0);
                LookDisabled();
            }
            else
            {
                overlayIcon.SetColor(Color.white, 0);                    
            }
        }
    }
}
