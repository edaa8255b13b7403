/*
 * Builds an octagonal toggle button for the prep phase that shows an overlay icon and, once a cost
 * is set, a gold price tag. CreateNew derives every state sprite from the char-select normal
 * sprite number combined with small per-PrepType values, and gives the button a MeshCollider
 * shaped by an eight-point outline; SetGlow reuses that same mesh for its highlight. The Cost
 * setter builds the gold icon, price text and dark backing the first time a new non-negative cost
 * arrives. On every set it recolours the price red when the item cannot be afforded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrepOverlayToggleButton : ToggleButton
{
    public const float RECOMMENDED_SPRITE_SIZE = 1.4f;
    protected SpriteBase overlayIcon;
    public SpriteBase costIcon;
    public SpriteBase costBG;
    public Type slotType;
    public Type itemType;
    public Type raceClassType;
    public int cost = -1;
    public TextMeshBase costText;

    public SpriteBase OverlayIcon
    {
        get
        {
            return overlayIcon;
        }
        // Destroys the old icon, then parents the new one and centres it in front at z -0.1; for
        // the recommended 1.4 size and a 1-unit icon the offset is 0.2 on each axis.
        set
        {
            if (overlayIcon != null)
                overlayIcon.Destroy();
            overlayIcon = value;
            AddChild(overlayIcon);
            overlayIcon.transform.localPosition = new Vector3((width - overlayIcon.Width) / 2, (height - overlayIcon.Height) / 2, -0.1f);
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

            // Unlike the non-toggle overlay button, enabling resets the icon to plain white with
            // no hue shift.
            if (ButtonEnabled && OverlayIcon != null)
            {
                OverlayIcon.SetColor(Color.white, 0);
            }
        }
    }

    public int Cost
    {
        get { return cost; }
        set
        {
            // A repeated or negative value skips the rebuild, but the affordability colour below
            // is still recomputed.
            if (cost != value && value >= 0)
            {
                cost = value;
                if (costIcon == null)
                {
                    costIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((int)SPRITES.UI_PrepPhase_Icons_Gold, 0.5f, 0.5f);
                    AddChild(costIcon);
                    costIcon.transform.localPosition = new Vector3(0.2f, -0.5f, -0.1f);
                }
                costIcon.Visible = true;
                
                if (costText == null)
                {
                    costText = TextMeshBase.CreateNew("fonts/Arial 24");
                    AddChild(costText);                    
                    costText.transform.localPosition = new Vector3(0, 0, -0.15f);
                }
                costText.Text = cost.ToString();
                // The price text sits 0.05 to the right of the gold icon; with the icon at x 0.2
                // and 0.5 wide, the text starts at x 0.75.
                costText.transform.localPosition = new Vector3(costIcon.transform.localPosition.x + costIcon.Width + 0.05f, 0, costText.transform.localPosition.z);
                costText.NormalisePosition();
                costText.Visible = true;

                if (costBG == null)
                {
                    costBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                    AddChild(costBG);
                    costBG.SetColor(new Color(0, 0, 0, 0.7f), 0);
                    costBG.Height = 1;
                    costBG.Width = 1.1f;
                    // The backing is centred horizontally under the button: with a width of 1.4 it
                    // sits at x (1.4 / 2) - (1.1 / 2) = 0.15, and z 0.1 puts it behind the icon
                    // and text.
                    costBG.transform.localPosition = new Vector3((Width / 2) - (costBG.Width / 2), -0.55f, 0.1f);
                }
                costBG.Visible = true;
            }
            Color newColor = Color.white;
            // Red means this cost plus the kingdom's current preparation cost exceeds its gold.
            // For example, a cost of 30 with 50 already committed and 70 gold gives 80 > 70. An
            // item already toggled on stays white.
            if ((cost + KingdomManager.kingdom.PreparationCost) > KingdomManager.kingdom.Gold && !toggledOn)
            {
                newColor = Color.red;
            }
            // The colour is written only when it changes, so repeated sets that keep the same
            // colour leave the text alone.
            if (costText != null && costText.DefaultColor != newColor)
            {
                costText.DefaultColor = newColor;
            }
        }
    }

    public static PrepOverlayToggleButton CreateNew(PrepType _prepType)
    {
        GameObject go = new GameObject("PrepOverlayToggleButton");
        PrepOverlayToggleButton baseButton = (PrepOverlayToggleButton)go.AddComponent(typeof(PrepOverlayToggleButton));
        int normalImageNumber = (int)SPRITES.UI_PrepPhase_CharSelect_Button_Normal;
        // The sprite numbers come from a bitwise OR of the char-select normal number with a
        // per-type value; PrepType values other than Unlock and Race keep the Prep set.
        int mouseOverImageNumber = normalImageNumber | 0;
        int pressedImageNumber = normalImageNumber | 1;
        int clickedImageNumber = normalImageNumber | 2;
        float width = 1.4f;
        float height = 1.4f;
        if (_prepType == PrepType.Unlock)
        {
            mouseOverImageNumber = normalImageNumber | 3;
            pressedImageNumber = normalImageNumber | 4;
            clickedImageNumber = normalImageNumber | 5;
        }
        if (_prepType == PrepType.Race)
        {
            mouseOverImageNumber = normalImageNumber | 6;
            pressedImageNumber = normalImageNumber | 7;
            clickedImageNumber = normalImageNumber | 8;
        }
        if (_prepType == PrepType.Prep)
        {
            mouseOverImageNumber = normalImageNumber | 0;
            pressedImageNumber = normalImageNumber | 1;
            clickedImageNumber = normalImageNumber | 2;
        }

        // The first number of each triple backs the current, normal and disabled states, the
        // second the mouse-over state, and the third the clicked, toggled and toggled-mouse-over
        // states.
        baseButton.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverImageNumber, width, height);
        baseButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedImageNumber, width, height);
        baseButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(pressedImageNumber, width, height);
        baseButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverImageNumber, width, height);
        baseButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedImageNumber, width, height);
        baseButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedImageNumber, width, height);
        baseButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverImageNumber, width, height);
        baseButton.disabledSprite.SetColor(Color.gray, 0);

        baseButton.AddChild(baseButton.currentSprite);
        baseButton.AddChild(baseButton.clickedSprite);
        baseButton.AddChild(baseButton.mouseOverSprite);
        baseButton.AddChild(baseButton.normalSprite);
        baseButton.AddChild(baseButton.toggleSprite);
        baseButton.AddChild(baseButton.mouseOverToggleSprite);
        baseButton.AddChild(baseButton.disabledSprite);

        baseButton.Width = width;
        baseButton.Height = height;

        // Unlike the other prep buttons, ButtonAttach and the collider go on the button's own
        // object, so the hit area is the mesh built below rather than a sprite's box.
        ButtonAttach ba = (ButtonAttach)go.AddComponent(typeof(ButtonAttach));
        MeshCollider col = (MeshCollider)go.AddComponent(typeof(MeshCollider));
        float centre = 1.4f;
        List<Vector3> inVectors = new List<Vector3>();
        // Eight outline points in unit space are scaled by 1.4 to the button size; for example,
        // (0.1, 0.9) becomes (0.14, 1.26).
        inVectors.Add(new Vector3(0, 0.5f, 0) * centre);
        inVectors.Add(new Vector3(0.1f, 0.9f, 0) * centre);
        inVectors.Add(new Vector3(0.5f, 1, 0) * centre);
        inVectors.Add(new Vector3(0.9f, 0.9f, 0) * centre);
        inVectors.Add(new Vector3(1, 0.5f, 0) * centre);
        inVectors.Add(new Vector3(0.9f, 0.1f, 0) * centre);
        inVectors.Add(new Vector3(0.5f, 0, 0) * centre);
        inVectors.Add(new Vector3(0.1f, 0.1f, 0) * centre);

        // The points are passed to the sprite loader as a clockwise outline, and SetGlow later
        // shapes its highlight from the same mesh.
        Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(inVectors);
        col.sharedMesh = mesh;

        ba.Button = baseButton;

        baseButton.currentSprite.transform.localPosition = new Vector3((0), (0), 0);

        return baseButton;
    }

    public void SetDragPosition(Vector3 mousePosition)
    {
        if (overlayIcon != null)
        {
            overlayIcon.transform.position = mousePosition + new Vector3(-0.5f, -0.5f, 0);
        }
    }


    public override void LookDisabled()
    {
        base.LookDisabled();
        if (overlayIcon != null)
        {
            overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f), 0);
        }
    }

    public override void SetGlow(bool _glow)
    {
        // Only buttons with a MeshCollider, as CreateNew builds them, get the mesh-shaped
        // highlight; any other collider falls back to the base glow.
        MeshCollider col = collider as MeshCollider;
        if (col != null)
        {
            if (_glow)
            {
                // An existing glow is left as it is, so repeated calls do not stack highlights.
                if (glow == null)
                {
                    glow = AnimTutorialHighlight.CreateNew(col.sharedMesh);
                    glow.Visible = true;
                    AddChild(glow);
                    // A z of -0.09 places the glow between the frame at 0 and the icon at -0.1.
                    glow.transform.localPosition = new Vector3(0, 0, -0.09f);
                }
            }
            else
            {
                if (glow != null)
                {
                    glow.Destroy();
                }
            }                      
        }
        else
        {
            base.SetGlow(_glow);
        }
    }
}
