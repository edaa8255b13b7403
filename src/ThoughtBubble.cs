/*
 * Draws a thought bubble made of small, middle and big puffs cut from one texture, with an
 * optional condition sprite shown inside the big puff. SetOrientation works out a resting anchor
 * for each puff from the grid positions of a player and an enemy, mirroring the bubble across x
 * and/or y. While the bubble is Visible, Update bobs each puff around its anchor. CreateNew calls
 * SetOrientation with a default pair, so the anchors are set before the first Update.
 */
using UnityEngine;

public class ThoughtBubble : DDGameObject
{
    protected SpriteBase bubSmall;
    protected SpriteBase bubMid;
    protected SpriteBase bubBig;
    protected SpriteBase conditionSprite;
    protected Vector3 anchorSmall;
    protected Vector3 anchorMid;
    protected Vector3 anchorBig;

    protected float timer = 0;

    public ThoughtBubble()
    {
       
    }

    public static ThoughtBubble CreateNew()
    {
        GameObject go = new GameObject();
        ThoughtBubble newThought = (ThoughtBubble)go.AddComponent(typeof(ThoughtBubble));

        newThought.bubSmall = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0, 0, 12, 10), 0.4f, 0.33333334f);
        newThought.bubMid = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(45, 0, 64, 15), 0.6333333f, 0.5f);
        newThought.bubBig = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0, 19, 64, 64), 64.0f / 30.0f, 1.5f);

        newThought.AddChild(newThought.bubSmall);
        newThought.AddChild(newThought.bubMid);
        newThought.AddChild(newThought.bubBig);
        // The default pair has the enemy at a greater x and y than a player at 10, which is at
        // least 3, so both axes are mirrored.
        newThought.SetOrientation(new GridPos(10, 10), new GridPos(11, 11));

        return newThought;
    }

    public void SetConditionSprite(SpriteBase _sprite)
    {
        // Replacing the condition sprite destroys the previous one. The new sprite is parented to
        // the big puff, so it bobs along with it.
        if(conditionSprite != null)
        {
            conditionSprite.Destroy();
        }
        conditionSprite = _sprite;
        bubBig.AddChild(conditionSprite);
        conditionSprite.transform.localPosition = new Vector3(0.72f, 0.4f, -1.0f);
    }

    public void SetOrientation(GridPos _playerPos, GridPos _enemyPos)
    {
        Vector3 smallPos = new Vector3(0.5f, 0.5f, 0);
        Vector3 midPos = new Vector3(0.7f, 0.7f, 0);
        Vector3 bigPos = new Vector3(0.6f, 1.1f, 0);

        // An axis is mirrored when the enemy lies further along it or the player is past 16, but
        // never while the player is below 3. For example, smallPos.x 0.5 with bubSmall width 0.4
        // becomes −0.9.
        if(_enemyPos.x > _playerPos.x || _playerPos.x > 16)
        {
            if(_playerPos.x >= 3)
            {
                smallPos.x = -smallPos.x - bubSmall.Width;
                midPos.x = -midPos.x - bubMid.Width;
                bigPos.x = -bigPos.x - bubBig.Width;
            }
        }
        if(_enemyPos.y > _playerPos.y || _playerPos.y > 16)
        {
            if(_playerPos.y >= 3)
            {
                smallPos.y = -smallPos.y - bubSmall.Height;
                midPos.y = -midPos.y - bubMid.Height;
                bigPos.y = -bigPos.y - bubBig.Height;
            }
        }

        anchorSmall = smallPos;
        anchorMid = midPos;
        anchorBig = bigPos;
    }

    public override void Update ()
    {
        base.Update();
        // The timer advances 2 units per second as the Cos argument and is wrapped back by 360 to
        // keep it bounded.
        timer += Time.deltaTime * 2;
        if(timer >= 360)
        {
            timer -= 360;
        }
        if(Visible)
        {
            float amplitude = 0.1f;
            // Each puff gets its own phase offsets, so the three puffs drift out of step, each
            // within 0.1 units of its anchor.
            bubSmall.transform.localPosition = anchorSmall + new Vector3(Mathf.Cos(timer) * amplitude, Mathf.Cos(timer + 2) * amplitude, 0);
            bubMid.transform.localPosition = anchorMid + new Vector3(Mathf.Cos(timer + 1) * amplitude, Mathf.Cos(-timer) * amplitude, 0);
            bubBig.transform.localPosition = anchorBig + new Vector3(Mathf.Cos(-timer) * amplitude, Mathf.Cos(timer - 1) * amplitude, 0);
        }
    }
}
