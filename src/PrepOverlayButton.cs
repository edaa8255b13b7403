/*
 * Builds and drives a square prep-phase button that carries an optional overlay icon drawn in
 * front of its frame. CreateNew picks one of three sprite sets by PrepType, loads five state
 * sprites at 1.4 units and puts the click collider on the current sprite. The overlay icon is
 * centred by its setter and again by Update, except while the left mouse button is held, when
 * SetDragPosition can move it with the cursor. The greyedOut flag makes LookEnabled fall back to
 * the disabled look and stops ButtonEnabled from whitening the icon.
 */
using UnityEngine;

public class PrepOverlayButton : ButtonBase
{
    protected SpriteBase overlayIcon;
    public PlayerClass classType;
    public bool greyedOut;

    /// <summary>
    /// Replacing the icon destroys the previous one first. The new one is centred: for a 1.4 button
    /// and a 1-unit icon both offsets are (1.4 - 1) / 2 = 0.2, and a z of -0.1 puts it in front of
    /// the frame sprites.
    /// </summary>
    public SpriteBase OverlayIcon
    {
        get { return overlayIcon; }
        set
        {
            if (overlayIcon != null)
            {
                overlayIcon.Destroy();
            }
            overlayIcon = value;
            if (overlayIcon != null)
            {
                AddChild(overlayIcon);
                overlayIcon.transform.localPosition = new Vector3((width - overlayIcon.Width) / 2, (height - overlayIcon.Height) / 2, -0.1f);
            }
        }
    }

    public override bool ButtonEnabled
    {
        get
        {
            return base.ButtonEnabled;
        }
        set
        {
            base.ButtonEnabled = value;

            // Only enabling touches the icon here, and its existing hue shift is kept; disabling
            // leaves the icon colour to LookDisabled.
            if (ButtonEnabled && !greyedOut && OverlayIcon != null)
            {
                OverlayIcon.SetColor(Color.white, OverlayIcon.HueShift);
            }
        }
    }

    public static PrepOverlayButton CreateNew(PrepType _prepType)
    {
        GameObject go = new GameObject("BaseButton");
        PrepOverlayButton baseButton = (PrepOverlayButton)go.AddComponent(typeof(PrepOverlayButton));
        int normalImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Normal;
        int mouseOverImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Mouseover;
        int clickedImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Clicked;
        // PrepType values other than Unlock and Race keep the char-select sprites set above.
        if (_prepType == PrepType.Unlock)
        {
            normalImageNumber = (int)SPRITES.UI_PrepPhase_Unlock_Button_Normal;
            mouseOverImageNumber = (int)SPRITES.UI_PrepPhase_Unlock_Button_Mouseover;
            clickedImageNumber = (int)SPRITES.UI_PrepPhase_Unlock_Button_Clicked;
        }
        if (_prepType == PrepType.Race)
        {
            normalImageNumber = (int)SPRITES.UI_PrepPhase_Race_Button_Normal;
            mouseOverImageNumber = (int)SPRITES.UI_PrepPhase_Race_Button_Mouseover;
            clickedImageNumber = (int)SPRITES.UI_PrepPhase_Race_Button_Clicked;
        }
        if (_prepType == PrepType.Prep)
        {
            normalImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Normal;
            mouseOverImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Mouseover;
            clickedImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Clicked;
        }
        baseButton.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalImageNumber, 1.4f, 1.4f);
        baseButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedImageNumber, 1.4f, 1.4f);
        baseButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverImageNumber, 1.4f, 1.4f);
        baseButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalImageNumber, 1.4f, 1.4f);
        // The disabled state reuses the normal image, tinted grey.
        baseButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalImageNumber, 1.4f, 1.4f);
        baseButton.disabledSprite.SetColor(Color.gray, 0);

        baseButton.AddChild(baseButton.currentSprite);
        baseButton.AddChild(baseButton.clickedSprite);
        baseButton.AddChild(baseButton.mouseOverSprite);
        baseButton.AddChild(baseButton.normalSprite);
        baseButton.AddChild(baseButton.disabledSprite);

        // Width and Height match the 1.4 sprite size, so the icon centring formula uses the same
        // dimensions the frame is drawn at.
        baseButton.Width = 1.4f;
        baseButton.Height = 1.4f;

        // ButtonAttach and the collider sit on the current sprite's object, so clicks are picked
        // up on that sprite and routed back to this button.
        ButtonAttach ba = (ButtonAttach)baseButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        BoxCollider col = (BoxCollider)baseButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));

        ba.Button = baseButton;

        baseButton.currentSprite.transform.localPosition = new Vector3((0), (0), 0);

        return baseButton;
    }

    public override void Update()
    {
        // Holding the left button suspends re-centring, so a drag placed by SetDragPosition is not
        // undone each frame; once the button is released the icon snaps back to centre.
        if (overlayIcon != null && !Input.GetMouseButton(0))
        {
            overlayIcon.transform.localPosition = new Vector3((width - overlayIcon.Width) / 2, (height - overlayIcon.Height) / 2, -0.1f);
        }
    }

    public void SetDragPosition(Vector3 mousePosition)
    {
        if (overlayIcon != null)
        {
            // Sets world position, not local: the icon follows the cursor, offset by half a unit,
            // which is half the 1-unit size that ChangeOverlayIcon creates.
            overlayIcon.transform.position = mousePosition + new Vector3(-0.5f, -0.5f, 0);
        }
    }

    public void ChangeOverlayIcon(int _spriteNum, float _hueShift = 0)
    {
        // A newly created icon goes through the OverlayIcon setter, so it is added as a child and
        // centred.
        if (overlayIcon == null)
        {
            OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNum, 1, 1, _hueShift);
        }
        else
        {
            overlayIcon.ChangeSpriteTo(_spriteNum, _hueShift);
        }
    }

    public override void LookDisabled()
    {
        base.LookDisabled();
        if (overlayIcon != null)
        {
            // Dimmed to 0.3 grey with its hue shift kept, matching the darker disabled frame.
            overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f), overlayIcon.HueShift);
        }
    }

    public override void LookEnabled()
    {
        // A greyed-out button never shows the enabled look, even when it is enabled.
        if (!greyedOut)
        {
            base.LookEnabled();
            if (overlayIcon != null)
            {
                overlayIcon.SetColor(new Color(1, 1, 1), overlayIcon.HueShift);
            }
        }
        else
        {
            LookDisabled();
        }
    }
}
