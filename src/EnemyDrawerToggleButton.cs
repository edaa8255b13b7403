using System;
using UnityEngine;

/// <summary>
/// Enemy selector button with one of three art variants, usable and unusable looks, an optional
/// charge count and an overlay icon.
/// </summary>
public class EnemyDrawerToggleButton : ToggleButton
{
    protected SpriteBase overlayIcon;

    protected SpriteBase chargeBG;

    protected TextMeshBase chargeNum;

    protected int charges;

    protected bool movedOut;

    protected EnemyPanelInteractionType interactionType;

    protected InventoryItem interactionItem;

    protected SpriteBase notUsableNormalSprite;

    protected SpriteBase usableNormalSprite;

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
            // The previous label and its backing are always created together, so both are
            // destroyed together. A count of zero or less leaves no label.
            if (this.chargeNum != null)
            {
                this.chargeNum.Destroy();
                this.chargeBG.Destroy();
            }
            if (this.charges > 0)
            {
                // OverlayIcon must be assigned before a positive count is set, because the label
                // is parented to it.
                this.chargeNum = TextMeshBase.CreateNew("fonts/Arial 24");
                this.chargeNum.Text = string.Concat("!#w#!", this.charges);
                this.overlayIcon.AddChild(this.chargeNum);
                // Raised by its own height. The backing is sized from the label's measured width
                // and height, so it must be created after the text is set.
                this.chargeNum.transform.localPosition = new Vector3(0f, 0f + this.chargeNum.Height, -0.1f);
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
            // Only the enabled case is handled here; the grey tint comes from LookDisabled.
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
            if (this.overlayIcon != null)
            {
                this.overlayIcon.Destroy();
            }
            this.overlayIcon = value;
            // Value must be non-null. The icon is centred: with width 1.633 and a 0.5-wide icon, x
            // = 0.567.
            this.AddChild(this.overlayIcon);
            this.overlayIcon.transform.localPosition = new Vector3((this.width - this.overlayIcon.Width) / 2f, (this.height - this.overlayIcon.Height) / 2f, -0.1f);
        }
    }

    public static EnemyDrawerToggleButton CreateNew(int _variant = -1, bool _inDrawer = true)
    {
        GameObject gameObject = new GameObject("EnemyDrawerToggleButton");
        EnemyDrawerToggleButton component = (EnemyDrawerToggleButton)gameObject.AddComponent(typeof(EnemyDrawerToggleButton));
        int num = 79872;
        int num1 = _variant;
        // A negative variant picks 0, 1 or 2 at random; Range excludes its int maximum.
        if (_variant < 0)
        {
            num1 = UnityEngine.Random.Range(0, 3);
        }
        // Offsets 0, 6, 3 and 9 choose the normal, mouse-over, clicked and unusable frames, and
        // the variant steps within each group of three. Variant 2 gives 79874, 79880, 79877 and
        // 79883. Variants above 2 reach the next group, e.g. variant 3 normal equals variant 0
        // clicked.
        int num2 = num | (0 + num1);
        int num3 = num | (6 + num1);
        int num4 = num | (3 + num1);
        int num5 = num | (9 + num1);
        float single = 1.6333333f;
        float single1 = 1.2333333f;
        component.usableNormalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num2, single, single1);
        component.notUsableNormalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num5, single, single1);
        component.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num4, single, single1);
        component.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num3, single, single1);
        component.normalSprite = component.usableNormalSprite;
        // These are separate instances from the clicked and mouse-over sprites, because each is
        // added as its own child.
        component.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num4, single, single1);
        component.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(num3, single, single1);
        // This is the same object as notUsableNormalSprite, so the drawer frame added below also
        // shows after ShowAsUnusable.
        component.disabledSprite = component.notUsableNormalSprite;
        component.currentSprite = component.normalSprite;
        if (_inDrawer)
        {
            float single2 = 0.033333335f;
            float single3 = 0.06666667f;
            SpriteBase spriteLoader = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel", new Vector4(54f, 443f, 106f, 495f), 1.7333333f, 1.7333333f);
            component.toggleSprite.AddChild(spriteLoader);
            spriteLoader.transform.localPosition = new Vector3(single2 + component.toggleSprite.HalfWidth - spriteLoader.HalfWidth, single3 + component.toggleSprite.HalfHeight - spriteLoader.HalfHeight, 0f);
            SpriteBase spriteLoader1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel", new Vector4(107f, 443f, 159f, 495f), 1.7333333f, 1.7333333f);
            component.disabledSprite.AddChild(spriteLoader1);
            spriteLoader1.transform.localPosition = new Vector3(single2 + component.disabledSprite.HalfWidth - spriteLoader1.HalfWidth, single3 + component.disabledSprite.HalfHeight - spriteLoader1.HalfHeight, 0f);
        }
        component.AddChild(component.clickedSprite);
        component.AddChild(component.mouseOverSprite);
        component.AddChild(component.normalSprite);
        component.AddChild(component.toggleSprite);
        component.AddChild(component.mouseOverToggleSprite);
        component.AddChild(component.disabledSprite);
        component.Width = single;
        component.Height = single1;
        ButtonAttach buttonAttach = gameObject.AddComponent<ButtonAttach>();
        component.buttonAttachment = buttonAttach;
        // The collider is kept in a field so SetColliderEnabled can switch hit-testing off.
        component.collider = gameObject.AddComponent<BoxCollider>();
        component.collider.size = component.currentSprite.renderer.bounds.extents * 2f;
        BoxCollider boxCollider = component.collider;
        boxCollider.center = boxCollider.center + component.currentSprite.renderer.bounds.extents;
        buttonAttach.Button = component;
        component.currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
        return component;
    }

    public override void FireEvent(InputEventType _inputEvent)
    {
        // Clickable false drops every input event, even while ButtonEnabled is true.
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
        // MouseUp is ignored if the pointer left the button after the press, so dragging off
        // cancels the click.
        if (!this.movedOut)
        {
            base.MouseUp();
        }
    }

    private void OnMouseDown()
    {
        // Unity sends OnMouseDown, OnMouseDrag and OnMouseExit to objects with a collider. Each
        // press clears the flag; leaving sets it until the next press.
        this.movedOut = false;
    }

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
        // This only changes which sprite counts as normal. The displayed sprite updates the next
        // time normalSprite is switched in, e.g. by MouseOut.
        this.normalSprite = this.notUsableNormalSprite;
    }

    public void ShowAsUsable()
    {
        this.normalSprite = this.usableNormalSprite;
    }
}
