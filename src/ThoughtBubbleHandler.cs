/*
 * Shows a single thought bubble attached to the player, with an icon for the current condition,
 * pointed toward an enemy. The bubble is created and attached in the constructor, so
 * GameManager.player must exist before this handler is built. Each condition event makes the
 * bubble visible, swaps in a sprite chosen by number at 0.65 scale, and orients it from the
 * player's grid cell to the enemy's. A mouse-over on the grid only hides the bubble, while a
 * remove event hides it and also unregisters the handler.
 */
using UnityEngine;

public class ThoughtBubbleHandler : GameEventHandler
{
    /// <summary>
    /// Made once and reused by every condition event; only its sprite, orientation and visibility
    /// change afterward.
    /// </summary>
    private ThoughtBubble bubble;
    public ThoughtBubbleHandler()
        : base((int)HandlerType.CommandHandler)
    {
        bubble = ThoughtBubble.CreateNew();
        GameManager.player.AddChild(bubble);
        bubble.transform.localPosition = new Vector3(0.5f, 0.5f, -3.0f);
        // The bubble starts hidden and appears only when a condition event arrives.
        bubble.Visible = false;

        typeList.Add(typeof(ThoughtBubbleSafeEvent));
        typeList.Add(typeof(ThoughtBubbleVictoryEvent));
        typeList.Add(typeof(ThoughtBubbleDodgeEvent));
        typeList.Add(typeof(ThoughtBubbleDeathEvent));
        typeList.Add(typeof(ThoughtBubblePoisonEvent));
        typeList.Add(typeof(ThoughtBubbleManaBurnEvent));
        typeList.Add(typeof(ThoughtBubblePetrifyEvent));
        typeList.Add(typeof(ThoughtBubbleWeakenEvent));
        typeList.Add(typeof(ThoughtBubbleLowerResistEvent));        
        typeList.Add(typeof(ThoughtBubbleCorrosionEvent));
        typeList.Add(typeof(ThoughtBubbleRemoveEvent));
        // Registering the grid mouse-over event lets hovering over the grid hide the bubble.
        typeList.Add(typeof(MouseOverGridEvent));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleSafeEvent _event){
        bubble.Visible = true;
        // The sprite number differs between events, but the width and height scale of 0.65 is the
        // same for every condition.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1030, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        // The player's grid position is passed first and the enemy's second; both are read from
        // the event's player and enemy, not from the object the bubble is attached to.
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    /// <summary>
    /// Every condition handler repeats the same three steps as the safe event, differing only in
    /// the sprite number it passes.
    /// </summary>
    public virtual void ProcessGameEvent(ThoughtBubbleVictoryEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1035, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleDodgeEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(6155, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleDeathEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1029, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubblePoisonEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1024, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleManaBurnEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1032, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubblePetrifyEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1031, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleWeakenEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleLowerResistEvent _event){
        bubble.Visible = true;
        // Weaken, lower-resist and corrosion events pass the same sprite number, so all three show
        // the same icon.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }
    
    public virtual void ProcessGameEvent(ThoughtBubbleCorrosionEvent _event){
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }    

    public virtual void ProcessGameEvent(ThoughtBubbleRemoveEvent _event){
        // Once the handler is removed, no later condition event reaches it, so its bubble is no
        // longer shown.
        bubble.Visible = false;
        EventManager.RemoveHandler(this);
    }

    public virtual void ProcessGameEvent(MouseOverGridEvent _event){
        // Hiding here leaves the handler registered, so the next condition event shows the bubble
        // again.
        bubble.Visible = false;
    }
}
