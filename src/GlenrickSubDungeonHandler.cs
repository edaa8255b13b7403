/// <summary>
/// Shows a boss speech bubble when a revealed grid cell holds a Glenrick, and shows it only once.
/// It listens only for RevealEvent. The first reveal of a cell whose enemy is exactly a Glenrick,
/// not a subclass, builds a portrait sprite and a bubble anchored on that cell. It then queues the
/// bubble as a popup and sets a flag, so later reveals do nothing.
/// </summary>
public class GlenrickSubDungeonHandler : GameEventHandler
{
    bool spoken;

    public GlenrickSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Once the speech has been queued, every further reveal is ignored for the life of this
        // handler.
        if(spoken)
        {
            return;
        }

        if(GameManager.gridManager.CurrentGrid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            if(GameManager.gridManager.CurrentGrid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(Glenrick))
            {
                string message = string.Empty;

                message = TextManager.getTextManager().GetText("EnemyBossSpeech_Glenrick");

                string imagePath = "textures/Portraits/Enemy/Glenrick";
                SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite(imagePath, new UnityEngine.Vector4(0, 0, 128, 128), 2, 2);

                // The bubble targets the cell centre in world space, which is the grid index plus
                // 0.5 plus the grid's transform offset. For example, cell (2, 3) on a grid at (10,
                // 0) gives (12.5, 3.5).
                UnityEngine.Vector2 target = new UnityEngine.Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

                SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(message,
                                                                         image,
                                                                         ImageAlign.left,
                                                                         target,
                                                                         SpeechBubbleAlign.none,
                                                                         SpeechBubbleType.speech);

                EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel, 0.3f));
                spoken = true;
            }
        }
    }
}
