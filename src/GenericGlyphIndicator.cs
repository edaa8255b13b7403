using UnityEngine;

/// <summary>
/// A faint marker over a hidden block that holds a glyph, seen before the block is revealed (the
/// glyph twin of GenericPickupIndicator). It goes once its block is revealed
/// (GenericGlyphIndicatorRevealHandler).
/// </summary>
public class GenericGlyphIndicator : GenericPickupIndicator
{
	public GenericGlyphIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
	{
		gridPosX = _gridPosX;
		gridPosY = _gridPosY;
		parentLevel = _parentLevel;
		SetupGraphic(_parentLevel);
		revealHandler = new GenericGlyphIndicatorRevealHandler(this);
		EventManager.AddHandler(revealHandler);
	}

	protected override void SetupGraphic(GridLevel _parentLevel)
	{
		// The glyph sheet's plain glyph icon, at the same faint opacity as the pickup marker.
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((int)SpriteNumberBase.GLYPH_SHEET, 1f, 1f);
		_parentLevel.AddChild(graphic);
		graphic.SetColor(new Color(1f, 1f, 1f, 0.55f), 0f);
		graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
	}
}
