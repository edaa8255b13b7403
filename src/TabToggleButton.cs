/*
 * Builds a tab-shaped toggle button from a stretched background sprite plus a fixed-size end piece
 * for each of five looks (normal, mouse-over, clicked, toggled, mouse-over-toggled), and an
 * optional icon. Sprites are chosen by integer numbers whose low 10 bits pick a frame inside a
 * sheet and whose higher bits pick the sheet, so each end piece reuses its background's frame
 * index on the end-piece sheet. CreateNew builds and parents all eleven sprites and shows the
 * normal pair. SetToggleButtonSprites swaps frames later, the Width setter moves end pieces and
 * icon and resizes backgrounds, and the mouse callbacks switch between the normal and mouse-over
 * pairs.
 */
using UnityEngine;

public class TabToggleButton : ToggleButton
{
	/// <summary>
	/// Each end piece pairs with the base class's background of the same state and is kept in step
	/// with it for visibility, depth and frame.
	/// </summary>
	private SpriteBase normalEndSprite;

	private SpriteBase mouseOverEndSprite;

	private SpriteBase clickedEndSprite;

	private SpriteBase toggleEndSprite;

	private SpriteBase mouseOverToggleEndSprite;

	/// <summary>
	/// Icon drawn over the tab; hidden when SetToggleButtonSprites gets -1.
	/// </summary>
	private SpriteBase tabSprite;

	/// <summary>
	/// Sheets used to change frames by index: backgrounds and end pieces use two fixed sheets
	/// fetched in CreateNew, the icon uses the sheet named by its number's high bits.
	/// </summary>
	private SpriteSheet tabBackgroundSheet;

	private SpriteSheet tabImageSheet;

	private SpriteSheet tabBackgroundEndSheet;

	public override bool Visible
	{
		get
		{
			return base.Visible;
		}
		set
		{
			// Also forwards to all five end pieces; the icon keeps its own visibility.
			base.Visible = value;
			this.normalEndSprite.Visible = value;
			this.mouseOverEndSprite.Visible = value;
			this.clickedEndSprite.Visible = value;
			this.toggleEndSprite.Visible = value;
			this.mouseOverToggleEndSprite.Visible = value;
		}
	}

	public override float Width
	{
		get
		{
			return base.Width;
		}
		set
		{
			float num = value;
			// Width is capped at 4.1. width stores the capped value.
			if (num > 4.1f)
			{
				num = 4.1f;
			}
			this.width = num;
			if (this.tabSprite != null)
			{
				// Icon x is half of the width less 0.5, so width 4.1 gives 1.8; CreateNew uses
				// plain width / 2 instead.
				this.tabSprite.transform.localPosition = new Vector3((num - 0.5f) / 2f, 0.1f, -0.015f);
			}
			// End pieces sit at the capped width minus 0.36666667, so they follow the right edge.
			this.normalEndSprite.transform.localPosition = new Vector3(num - 0.36666667f, 0f, -0.01f);
			this.mouseOverEndSprite.transform.localPosition = new Vector3(num - 0.36666667f, 0f, -0.01f);
			this.clickedEndSprite.transform.localPosition = new Vector3(num - 0.36666667f, 0f, -0.01f);
			this.toggleEndSprite.transform.localPosition = new Vector3(num - 0.36666667f, 0f, -0.01f);
			this.mouseOverToggleEndSprite.transform.localPosition = new Vector3(num - 0.36666667f, 0f, -0.01f);
			// Backgrounds get the width as a fraction of the 4.1 cap: 2.05 gives 0.5, and anything
			// above 4.1 gives 1.
			num /= 4.1f;
			base.normalSprite.Width = num;
			base.mouseOverSprite.Width = num;
			base.clickedSprite.Width = num;
			base.toggleSprite.Width = num;
			base.mouseOverToggleSprite.Width = num;
		}
	}

	public void SetToggleButtonSprites(int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture, int _tabSprite, float hueShift)
	{
		// Only the low 10 bits are passed, so each sprite changes frame within the sheet it
		// already uses, whatever sheet bits the caller's numbers carry. The mouse-over-toggle pair
		// is left unchanged here.
		this.tabBackgroundSheet.ChangeSpriteTo(base.normalSprite, _normalTexture & 1023);
		this.tabBackgroundEndSheet.ChangeSpriteTo(this.normalEndSprite, _normalTexture & 1023);
		this.tabBackgroundSheet.ChangeSpriteTo(base.toggleSprite, _toggleTexture & 1023);
		this.tabBackgroundEndSheet.ChangeSpriteTo(this.toggleEndSprite, _toggleTexture & 1023);
		this.tabBackgroundSheet.ChangeSpriteTo(base.mouseOverSprite, _mouseOverTexture & 1023);
		this.tabBackgroundEndSheet.ChangeSpriteTo(this.mouseOverEndSprite, _mouseOverTexture & 1023);
		this.tabBackgroundSheet.ChangeSpriteTo(base.clickedSprite, _clickedTexture & 1023);
		this.tabBackgroundEndSheet.ChangeSpriteTo(this.clickedEndSprite, _clickedTexture & 1023);
		if (_tabSprite != -1)
		{
			// The icon's texture and sheet come from the full number, its frame from the low 10
			// bits.
			this.tabSprite.SetTexture(SpriteLoader.GetSpriteLoader().GetPathFromSpriteNumber(_tabSprite), hueShift);
			this.tabImageSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(_tabSprite & -1024);
			this.tabImageSheet.ChangeSpriteTo(this.tabSprite, _tabSprite & 1023);
			this.tabSprite.Visible = true;
		}
		else
		{
			this.tabSprite.Visible = false;
		}
	}

	public static TabToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
	{
		GameObject gameObject = new GameObject("TabToggleButton");
		TabToggleButton tabToggleButton = (TabToggleButton)gameObject.AddComponent(typeof(TabToggleButton));
		// Fixed sheet keys; 31744 is also ORed into the end-piece numbers below so those sprites
		// come from this same end sheet.
		tabToggleButton.tabBackgroundSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(12288);
		tabToggleButton.tabBackgroundEndSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(31744);
		// Backgrounds use the caller's full number at the requested size and get a texture anchor;
		// end pieces are a fixed 1 by 1.1666666 and placed at the right edge.
		tabToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.normalSprite);
		tabToggleButton.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		tabToggleButton.normalSprite.SetTextureAnchor(true, true, null);
		tabToggleButton.normalSprite.name = "normalSprite";
		// Keeps the frame index and swaps in the end sheet's bits: a normal number of 12290 gives
		// (12290 & 1023) | 31744 = 2 | 31744 = 31746.
		tabToggleButton.normalEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_normalTexture & 1023) | 31744, 1f, 1.1666666f);
		tabToggleButton.AddChild(tabToggleButton.normalEndSprite);
		tabToggleButton.normalEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0f, -0.01f);
		tabToggleButton.normalEndSprite.name = "normalEndSprite";
		tabToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.mouseOverSprite);
		tabToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		tabToggleButton.mouseOverSprite.SetTextureAnchor(true, true, null);
		tabToggleButton.mouseOverSprite.name = "mouseOverSprite";
		tabToggleButton.mouseOverEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_mouseOverTexture & 1023) | 31744, 1f, 1.1666666f);
		tabToggleButton.AddChild(tabToggleButton.mouseOverEndSprite);
		tabToggleButton.mouseOverEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0f, -0.01f);
		tabToggleButton.mouseOverEndSprite.name = "mouseOverEndSprite";
		tabToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.clickedSprite);
		tabToggleButton.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		tabToggleButton.clickedSprite.SetTextureAnchor(true, true, null);
		tabToggleButton.clickedSprite.name = "clickedSprite";
		tabToggleButton.clickedEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_clickedTexture & 1023) | 31744, 1f, 1.1666666f);
		tabToggleButton.AddChild(tabToggleButton.clickedEndSprite);
		tabToggleButton.clickedEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0f, -0.01f);
		tabToggleButton.clickedEndSprite.name = "clickedEndSprite";
		tabToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.toggleSprite);
		tabToggleButton.toggleSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		tabToggleButton.toggleSprite.SetTextureAnchor(true, true, null);
		tabToggleButton.toggleSprite.name = "toggleSprite";
		tabToggleButton.toggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 1023) | 31744, 1f, 1.1666666f);
		tabToggleButton.AddChild(tabToggleButton.toggleEndSprite);
		tabToggleButton.toggleEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0f, -0.01f);
		tabToggleButton.toggleEndSprite.name = "toggleEndSprite";
		// The mouse-over-toggle pair is built from the toggle number, so it starts identical to
		// the toggle pair.
		tabToggleButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.mouseOverToggleSprite);
		tabToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		tabToggleButton.mouseOverToggleSprite.SetTextureAnchor(true, true, null);
		tabToggleButton.mouseOverToggleSprite.name = "mouseOverToggleSprite";
		tabToggleButton.mouseOverToggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 1023) | 31744, 1f, 1.1666666f);
		tabToggleButton.AddChild(tabToggleButton.mouseOverToggleEndSprite);
		tabToggleButton.mouseOverToggleEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0f, -0.01f);
		tabToggleButton.mouseOverToggleEndSprite.name = "mouseOverToggleEndSprite";
		// The icon starts from a fixed sprite number at 1 by 1, centred across the width, raised
		// by 0.1 and set slightly nearer in z.
		tabToggleButton.tabSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(46082, 1f, 1f);
		tabToggleButton.AddChild(tabToggleButton.tabSprite);
		tabToggleButton.tabSprite.transform.localPosition = new Vector3(_width / 2f, 0.1f, -0.015f);
		tabToggleButton.tabSprite.name = "iconSprite";
		tabToggleButton.currentSprite = tabToggleButton.normalSprite;
		// Only the normal background carries the click handler and collider, so pointer input
		// reaches the button through that sprite.
		ButtonAttach buttonAttach = (ButtonAttach)tabToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		tabToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonAttach.Button = tabToggleButton;
		// Size goes to the backing fields, not the Width setter, so the 4.1 cap and the fractional
		// background width are not applied at creation.
		tabToggleButton.width = _width;
		tabToggleButton.height = _height;
		// Leaves the normal pair showing and every other pair hidden.
		tabToggleButton.SetMouseOver(false);
		return tabToggleButton;
	}

	private void SetMouseOver(bool _mouseOver)
	{
		// Shows exactly one pair, mouse-over when true and normal otherwise; the clicked, toggle
		// and mouse-over-toggle pairs are hidden in both cases.
		base.normalSprite.Visible = !_mouseOver;
		this.normalEndSprite.Visible = !_mouseOver;
		base.mouseOverSprite.Visible = _mouseOver;
		this.mouseOverEndSprite.Visible = _mouseOver;
		base.clickedSprite.Visible = false;
		this.clickedEndSprite.Visible = false;
		this.toggleEndSprite.Visible = false;
		base.toggleSprite.Visible = false;
		base.mouseOverToggleSprite.Visible = false;
		this.mouseOverToggleEndSprite.Visible = false;
	}

	protected override void OnToggledChanged()
	{
		base.OnToggledChanged();
		// Toggling on puts the normal and mouse-over backgrounds and their end pieces at z -0.01,
		// toggling off puts them at 0; x and y are kept.
		base.normalSprite.transform.localPosition = new Vector3(base.normalSprite.transform.localPosition.x, base.normalSprite.transform.localPosition.y, (!base.toggledOn) ? 0f : -0.01f);
		this.normalEndSprite.transform.localPosition = new Vector3(this.normalEndSprite.transform.localPosition.x, this.normalEndSprite.transform.localPosition.y, (!base.toggledOn) ? 0f : -0.01f);
		base.mouseOverSprite.transform.localPosition = new Vector3(base.mouseOverSprite.transform.localPosition.x, base.mouseOverSprite.transform.localPosition.y, (!base.toggledOn) ? 0f : -0.01f);
		this.mouseOverEndSprite.transform.localPosition = new Vector3(this.mouseOverEndSprite.transform.localPosition.x, this.mouseOverEndSprite.transform.localPosition.y, (!base.toggledOn) ? 0f : -0.01f);
	}

	public override void MouseOver()
	{
		// Hover changes are ignored while the button is hidden, so they cannot make its sprites
		// visible.
		if (this.Visible)
		{
			this.SetMouseOver(true);
		}
	}

	public override void MouseUp()
	{
		if (this.Visible)
		{
			// Releasing the pointer returns to the normal pair, the same as leaving.
			this.SetMouseOver(false);
		}
	}

	public override void MouseOut()
	{
		if (this.Visible)
		{
			this.SetMouseOver(false);
		}
	}
}
