/*
 * Placeholder marker for a concealed enemy. EnemyBase.Conceal creates one per call at the enemy's
 * cell; it draws a translucent sprite on the level and registers a reveal handler until Kill
 * removes both.
 */
using UnityEngine;

/// <summary>
/// Indicator that is only seen when you have a special reveal ability 
/// that raises your stealth enemy detection level.
/// </summary>
public class GenericEnemyIndicator
{
    protected SpriteBase graphic;
    protected int gridPosX;
    protected int gridPosY;
    protected GridLevel parentLevel;
    protected GameEventHandler revealHandler;

    public GenericEnemyIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
    {
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        parentLevel = _parentLevel;

        //Graphic
        SetupGraphic(_parentLevel);

        // The handler holds this indicator and stays registered until Kill.
        revealHandler = new GenericEnemyIndicatorRevealHandler(this);
        EventManager.AddHandler(revealHandler);
    }

    public GridLevel ParentLevel
    {
        get { return parentLevel;  }
    }

    public int GridPosX
    {
        get { return gridPosX;  }
    }

    public int GridPosY
    {
        get { return gridPosY;  }
    }

    protected void SetupGraphic(GridLevel _parentLevel)
    {
        graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x140F, 1.0f, 1.0f);
        _parentLevel.AddChild(graphic);
        // Alpha 0.55 leaves the marker see-through; z -2.2 places it at a different depth from
        // enemy containers at -1.
        graphic.SetColor(new Color(1.0f, 1.0f, 1.0f, 0.55f), 0.0f);
        graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
    }

    public void Kill()
    {
        graphic.Destroy();
        // graphic is nulled after it is destroyed, so Kill is meant to run once per indicator.
        graphic = null;

        if (revealHandler != null)
        {
            EventManager.RemoveHandler(revealHandler);
            revealHandler = null;
        }
    }
}
