/*
 * Shows one edge of a radial menu slice as a pair of half-scaled sprites, one normal and one
 * highlighted. Both start hidden, and SetHighlighted then shows exactly one of them. CreateNew is
 * the entry point because Setup builds the sprites.
 */
using UnityEngine;

public class RadialMenuButtonMarker : DDGameObject
{
	private SpriteBase icon;
	private SpriteBase highlightedIcon;

	public RadialMenuButtonMarker()
	{

	}

	public static RadialMenuButtonMarker CreateNew()
	{
		RadialMenuButtonMarker newObj = new GameObject().AddComponent<RadialMenuButtonMarker>();
		newObj.Setup();
		return newObj;
	}

	private void Setup()
	{
		icon = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/Panels/EnemySelectedPanel", 287, 374, 74, 99);
		highlightedIcon = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/Panels/EnemySelectedPanel", 362, 374, 74, 99);
		AddChild(icon);
		AddChild(highlightedIcon);
		icon.Visible = false;
		highlightedIcon.Visible = false;

		icon.transform.localScale = new Vector3(1/2f, 1/2f, 1);
		highlightedIcon.transform.localScale = new Vector3(1/2f, 1/2f, 1);

		icon.LocalPosition = new Vector3(-icon.HalfWidth, -icon.HalfHeight, -0.2f);
		// The highlighted sprite reuses the normal icon's offsets and sits slightly nearer in z.
		highlightedIcon.LocalPosition = new Vector3(-icon.HalfWidth, -icon.HalfHeight, -0.3f);
	}

	public void SetHighlighted(bool _highlight)
	{
		icon.Visible = !_highlight;
		highlightedIcon.Visible = _highlight;
	}
}
