/*
 * Builds a variant of the overlay button whose only sprite is a blank 1.34-unit sprite, which also
 * holds the click collider, so the overlay icon supplies the visible content.
 */
using UnityEngine;

public class PrepUnlockButton : PrepOverlayButton
{
    public static PrepUnlockButton CreateNew()
    {
        GameObject go = new GameObject("BaseButton");
        PrepUnlockButton baseButton = (PrepUnlockButton)go.AddComponent(typeof(PrepUnlockButton));

        baseButton.currentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 40, 40, 1.34f, 1.34f);
        baseButton.AddChild(baseButton.currentSprite);
        baseButton.Width = 1.34f;
        baseButton.Height = 1.34f;

        ButtonAttach ba = (ButtonAttach)baseButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        BoxCollider col = (BoxCollider)baseButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));

        ba.Button = baseButton;

        baseButton.currentSprite.transform.localPosition = new Vector3((0), (0), 0);

        return baseButton;
    }

    /// <summary>
    /// Left empty, so base state changes never swap sprites; CreateNew sets no other state sprites
    /// to swap to.
    /// </summary>
    protected override void SwitchOutSprite(SpriteBase _sprite)
    {
    }
}
