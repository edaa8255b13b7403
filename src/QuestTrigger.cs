using System;
using UnityEngine;

/// <summary>
/// A quest point taken on the spot: stepping on it raises its quest event (pickupEventType, built
/// with the trigger). Drawn from a texture or a sprite number.
/// </summary>
public class QuestTrigger : PickupBase
{
    public QuestTrigger(Type _questEventType, string _spriteName)
        : base()
    {
        pickupEventType = _questEventType;
        SetGraphic(SpriteLoader.GetSpriteLoader().CreateSprite(_spriteName, new Vector4(0f, 0f, 30f, 30f), 1f, 1f));
    }

    public QuestTrigger(Type _questEventType, int _spriteNumber)
        : base()
    {
        pickupEventType = _questEventType;
        SetGraphic(_spriteNumber);
    }
}
