/*
 * A toggle button for an enemy entry, with usable and unusable looks, an optional centered overlay
 * icon, and a charge counter drawn on that icon. CreateNew picks one of three art variants, builds
 * separate sprites for each state, and can add selection and unusable borders for drawer use.
 * Input is filtered in two places. FireEvent drops events while Clickable is false, and the Unity
 * mouse callbacks track whether the pointer left the collider after a press, so a release outside
 * is not passed on. Charges should only be set above zero after OverlayIcon, because the counter
 * is parented to the icon.
 */
using System;
using UnityEngine;

public class EnemyDrawerToggleButton : ToggleButton
{
    protected SpriteBase overlayIcon;

    protected SpriteBase chargeBG;

    protected TextMeshBase chargeNum;

    protected int charges;

    /// <summary>
    /// Set when the pointer leaves the collider and cleared on the next press. While it is set,
    /// MouseUp is ignored and dragging keeps calling MouseOut.
    /// </summary>
    protected bool movedOut;

    protected EnemyPanelInteractionType interactionType;

    protected InventoryItem interactionItem;

    /// <summary>
    /// The two normal-state looks. ShowAsUsable and ShowAsUnusable choose which one normalSprite
    /// refers to.
    /// </summary>
    protected SpriteBase notUsableNormalSprite;

    protected SpriteBase usableNormalSprite;

    /// <summary>
    /// Kept so SetColliderEnabled can switch hit testing on and off. Only CreateNew assigns it.
    /// </summary>
    protected BoxCollider collider;

    protected bool clickable = true;

    public EnemyDrawerToggleButton()
    {
    }

    public int Charges
    {
        get
        {
            return this.charges;
        }
        set
        {
            this.charges = value;
            // Any earlier counter and its backdrop are destroyed before a new one is built, so
            // repeated sets do not stack labels. Zero or a negative value leaves no counter.
            if (this.chargeNum != null)
            {
                this.chargeNum.Destroy();
                this.chargeBG.Destroy();
            }
            if (this.charges > 0)
            {
                this.chargeNum = TextMeshBase.CreateNew("fonts/Arial 24");
                // The count is appended to a fixed prefix string before display.
                this.chargeNum.Text = string.Concat("!#w#!", this.charges);
                this.overlayIcon.AddChild(this.chargeNum);
                this.chargeNum.transform.localPosition = new Vector3(0f, 0f + this.chargeNum.Height, -0.1f);
                // The backdrop is created after the text so it can take the text's measured width
                // and height. It is tinted 70% opaque black and placed at z -0.05, while the label
                // sits at -0.1.
                this.chargeBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, this.chargeNum.Width, this.chargeNum.Height);
                this.overlayIcon.AddChild(this.chargeBG);
                this.chargeBG.SetColor(new Color(0f, 0f, 0f, 0.7f), 0f);
                this.chargeBG.transform.localPosition = new Vector3(0f, 0f, -0.05f);
            }
        }
    }

    public bool Clickable
    {
        get
        {
            return this.clickable;
        }
        set
        {
            this.clickable = value;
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
            // Re-enabling restores the overlay's white tint, undoing the grey that LookDisabled
            // applies.
            if (this.ButtonEnabled && this.OverlayIcon != null)
            {
                this.OverlayIcon.SetColor(Color.white, 0f);
            }
        }
    }

    public EnemyPanelInteractionType InteractionType
    {
        get
        {
            return this.interactionType;
        }
        set
        {
            this.interactionType = value;
        }
    }

    public InventoryItem InteractionItem
    {
        get
        {
            return this.interactionItem;
        }
        set
        {
            this.interactionItem = value;
        }
    }

    public SpriteBase OverlayIcon
    {
        get
        {
            return this.overlayIcon;
        }
        set
        {
            // Destroys any previous icon, then parents and centers the new one, so the value must
            // be non-null. With the 1.633 button width and a 1.0-wide icon, x is (1.633 - 1.0) / 2
            // = 0.317.
            if (this.overlayIcon != null)
            {
                this.overlayIcon.Destroy();
            }
            this.overlayIcon = value;
            this.AddChild(this.overlayIcon);
            this.overlayIcon.transform.localPosition = new Vector3((this.width - this.overlayIcon.Width) / 2f, (this.height - this.overlayIcon.Height) / 2f, -0.1f);
        }
    }

    public static EnemyDrawerToggleButton CreateNew(int _variant = -1, bool _inDrawer = true)
    {
        GameObject gameObject = new GameObject("EnemyDrawerToggleButton");
        EnemyDrawerToggleButton button = (EnemyDrawerToggleButton)gameObject.AddComponent(typeof(EnemyDrawerToggleButton));
        int sheetBase = 79872;
        int variant = _variant;
        // A negative variant picks 0, 1 or 2 at random, since the integer Range excludes its upper
        // bound.
        if (_variant < 0)
        {
            variant = UnityEngine.Random.Range(0, 3);
        }
        // Each state's frames form a block of three variants ORed into the sheet base: normal at
        // 0, clicked at 3, hover at 6 and unusable at 9. Variant 1 gives 79873, 79876, 79879 and
        // 79882, while a variant of 3 would land on variant 0's clicked frame.
        int normalFrame = sheetBase | (0 + variant);
        int mouseOverFrame = sheetBase | (6 + variant);
        int clickedFrame = sheetBase | (3 + variant);
        int unusableFrame = sheetBase | (9 + variant);
        float width = 1.6333333f;
        float height = 1.2333333f;
        button.usableNormalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalFrame, width, height);
        button.notUsableNormalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(unusableFrame, width, height);
        button.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedFrame, width, height);
        button.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverFrame, width, height);
        button.normalSprite = button.usableNormalSprite;
        // The toggled sprites are separate instances using the clicked and hover frames, so a
        // border attached to toggleSprite does not appear on clickedSprite.
        button.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedFrame, width, height);
        button.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverFrame, width, height);
        // disabledSprite is the same object as notUsableNormalSprite. The unusable border added
        // below therefore also shows when ShowAsUnusable makes that object the normal sprite.
        button.disabledSprite = button.notUsableNormalSprite;
        button.currentSprite = button.normalSprite;
        if (_inDrawer)
        {
            float borderOffsetX = 0.033333335f;
            float borderOffsetY = 0.06666667f;
            SpriteBase selectedBorder = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel", new Vector4(54f, 443f, 106f, 495f), 1.7333333f, 1.7333333f);
            button.toggleSprite.AddChild(selectedBorder);
            // Centers the larger border on the sprite, then nudges it by the fixed offsets. With
            // the sizes above, x = 0.033 + 0.817 - 0.867 = -0.017 and y = 0.067 + 0.617 - 0.867 =
            // -0.183.
            selectedBorder.transform.localPosition = new Vector3(borderOffsetX + button.toggleSprite.HalfWidth - selectedBorder.HalfWidth, borderOffsetY + button.toggleSprite.HalfHeight - selectedBorder.HalfHeight, 0f);
            SpriteBase unusableBorder = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel", new Vector4(107f, 443f, 159f, 495f), 1.7333333f, 1.7333333f);
            button.disabledSprite.AddChild(unusableBorder);
            unusableBorder.transform.localPosition = new Vector3(borderOffsetX + button.disabledSprite.HalfWidth - unusableBorder.HalfWidth, borderOffsetY + button.disabledSprite.HalfHeight - unusableBorder.HalfHeight, 0f);
        }
        button.AddChild(button.clickedSprite);
        button.AddChild(button.mouseOverSprite);
        button.AddChild(button.normalSprite);
        button.AddChild(button.toggleSprite);
        button.AddChild(button.mouseOverToggleSprite);
        button.AddChild(button.disabledSprite);
        button.Width = width;
        button.Height = height;
        ButtonAttach buttonAttach = gameObject.AddComponent<ButtonAttach>();
        button.buttonAttachment = buttonAttach;
        // The collider spans the full sprite bounds and is shifted by the extents, so it runs from
        // the local origin to the sprite's opposite corner.
        button.collider = gameObject.AddComponent<BoxCollider>();
        button.collider.size = button.currentSprite.renderer.bounds.extents * 2f;
        BoxCollider boxCollider = button.collider;
        boxCollider.center = boxCollider.center + button.currentSprite.renderer.bounds.extents;
        buttonAttach.Button = button;
        button.currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
        return button;
    }

    public override void FireEvent(InputEventType _inputEvent)
    {
        // While Clickable is false, every input event is dropped here, but the Unity mouse
        // callbacks below still update movedOut.
        if (this.clickable)
        {
            base.FireEvent(_inputEvent);
        }
    }

    public override void LookDisabled()
    {
        base.LookDisabled();
        if (this.overlayIcon != null)
        {
            this.overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f), 0f);
        }
    }

    public override void MouseOut()
    {
        // A disabled button only reapplies its disabled look. An enabled one reverts to the normal
        // or toggled sprite depending on toggledOn.
        if (!this.buttonEnabled)
        {
            this.LookDisabled();
            return;
        }
        if (!this.toggledOn)
        {
            if (this.normalSprite != null)
            {
                this.SwitchOutSprite(this.normalSprite);
            }
        }
        else if (this.toggleSprite != null)
        {
            this.SwitchOutSprite(this.toggleSprite);
        }
    }

    public override void MouseUp()
    {
        // A release is passed on only if the pointer has not left the collider since the press.
        if (!this.movedOut)
        {
            base.MouseUp();
        }
    }

    private void OnMouseDown()
    {
        this.movedOut = false;
    }

    /// <summary>
    /// Unity calls this every frame while the mouse is held after a press on this collider. Once
    /// the pointer has left, MouseOut keeps reapplying the non-hover sprite.
    /// </summary>
    private void OnMouseDrag()
    {
        if (this.movedOut)
        {
            this.MouseOut();
        }
    }

    private void OnMouseExit()
    {
        this.movedOut = true;
    }

    public void SetColliderEnabled(bool _enabled)
    {
        this.collider.enabled = _enabled;
    }

    public override void SetGlow(bool _glow)
    {
        base.SetGlow(_glow);
    }

    public void ShowAsUnusable()
    {
        // Only replaces the reference. The shown sprite changes at the next switch to
        // normalSprite, such as in MouseOut.
        this.normalSprite = this.notUsableNormalSprite;
    }

    public void ShowAsUsable()
    {
        this.normalSprite = this.usableNormalSprite;
    }
}
