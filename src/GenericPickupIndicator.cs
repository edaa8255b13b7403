using UnityEngine;

/// <summary>
/// Draws a translucent marker sprite on a grid level at a fixed tile and keeps a reveal handler
/// registered until Kill destroys the sprite and unregisters the handler. Subclasses change the
/// marker's look by overriding SetupGraphic.
/// </summary>
public class GenericPickupIndicator {
	protected SpriteBase graphic;

	protected int gridPosX;

	protected int gridPosY;

	protected GridLevel parentLevel;

	protected GameEventHandler revealHandler;

	public GenericPickupIndicator()
	{
	}

	public GenericPickupIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
	{
		gridPosX = _gridPosX;
		gridPosY = _gridPosY;
		parentLevel = _parentLevel;
		// SetupGraphic is virtual and is called from this constructor. An override therefore runs
		// before any derived constructor body, and it should rely only on the fields set above.
		SetupGraphic(_parentLevel);
		revealHandler = new GenericPickupIndicatorRevealHandler(this);
		EventManager.AddHandler(revealHandler);
	}

	public GridLevel ParentLevel
	{
		get
		{
			return parentLevel;
		}
	}

	public int GridPosX
	{
		get
		{
			return gridPosX;
		}
	}

	public int GridPosY
	{
		get
		{
			return gridPosY;
		}
	}

	protected virtual void SetupGraphic(GridLevel _parentLevel)
	{
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
		_parentLevel.AddChild(graphic);
		graphic.SetColor(new Color(1f, 1f, 1f, 0.55f), 0f);
		graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
	}

	public virtual void Kill()
	{
		graphic.Destroy();
		graphic = null;
		if (revealHandler != null)
		{
			EventManager.RemoveHandler(revealHandler);
			revealHandler = null;
		}
	}
}
