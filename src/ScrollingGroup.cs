/*
 * Shows a vertical list of visibleItems entries from scrollables, starting at scrollIndex, with up
 * and down buttons and a draggable slider bar. The list scrolls from the mouse wheel in Update,
 * from button clicks that raise UIScrollEvent, and from dragging the bar while clickedDown is set
 * through ScrollbarMouseEvent. Every path ends in Scroll, which bounds the index, positions and
 * hides items, enables the buttons and places the slider. Adding or removing an entry rebuilds the
 * bar so its height matches visibleItems divided by the count. PopulatePanel registers one
 * ScrollGroupHandler for all groups if none exists yet.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollingGroup : InfoPanelBase
{
	/// <summary>
	/// List order is display order from top to bottom.
	/// </summary>
	protected List<DDGameObject> scrollables;
	public int visibleItems;
	private int scrollIndex;
	public Vector3 posOffset;

	public bool clickedDown;

	private ButtonBase scrollUpButton;
	private ButtonBase scrollDownButton;
	private ButtonBase scrollBar;

	/// <summary>
	/// Lowest y the bar may take: the top edge of the down button.
	/// </summary>
	public float slideDownMax;
	/// <summary>
	/// Vertical travel available to the bar above slideDownMax.
	/// </summary>
	public float slideSpace;
	/// <summary>
	/// Bar y where the current drag began or last snapped to a step.
	/// </summary>
	public float startingScroll;
	public ScrollingGroup ()
	{
	}

	public bool ClickedDown
	{
		get { return clickedDown; }
		// Records the bar's position as the drag anchor whenever the flag changes.
		set {
			clickedDown = value;
			startingScroll = scrollBar.transform.localPosition.y;
		}
	}

	public int Count
	{
		get { return scrollables.Count; }
	}

	public override void Update()
	{
		float scrollWheel = Input.GetAxis("Mouse ScrollWheel");
		// Wheel up (positive) moves toward the top of the list.
		if (scrollWheel != 0) {
			if (scrollWheel > 0) {
				Scroll(-1);
			}
			else if (scrollWheel < 0) {
				Scroll(1);
			}
		}
		if (clickedDown) {
			Vector3 mousePos = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);

			float newY = (mousePos.y - transform.position.y);

			// Number of scroll positions beyond the first; each one takes slideSpace / steps of
			// bar travel.
			int steps = scrollables.Count - visibleItems;

			float barY = scrollBar.transform.localPosition.y;

			if (steps != 0) {
				// Example: slideSpace 6 and steps 3 give 2 units per step. If the bar is 4.5 above
				// the anchor, amount is 2, the list scrolls up 2, and the bar snaps to anchor + 4,
				// capped at the top of its range.
				if (Mathf.Abs(startingScroll - barY) > (slideSpace / steps))
				{
					int amount = (int)(Mathf.Abs(startingScroll - barY) / (slideSpace / steps));
					if (barY > startingScroll)
					{
						Scroll(-amount);
						barY = startingScroll + amount * (slideSpace / steps);
						barY = Mathf.Min(slideDownMax + slideSpace, barY);
					}
					else
					{
						Scroll(amount);
						barY = startingScroll - amount * (slideSpace / steps);
						barY = Mathf.Max(slideDownMax, barY);
					}
					startingScroll = barY;
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
				}
				else
				{
					// Before a full step is reached, the bar follows the cursor centred on it,
					// bounded between slideDownMax and the top of its range plus 0.1.
					barY = Mathf.Max(slideDownMax, newY - (scrollBar.Height / 2));
					barY = Mathf.Min(slideDownMax + slideSpace + 0.1f, barY);
					scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
				}

			}
			else
			{
				// With exactly as many entries as visible rows, Scroll's bounds check ignores the
				// move and the bar is pinned at the top.
				Scroll(-99);
				barY = slideDownMax + slideSpace + 0.1f;
				scrollBar.transform.localPosition = new Vector3(scrollBar.transform.localPosition.x, barY, scrollBar.transform.localPosition.z);
			}
			// Releasing the left button ends the drag unless either Command key is held.
			if (Input.GetMouseButtonUp(0) && !Input.GetKey(KeyCode.LeftApple) && !Input.GetKey(KeyCode.RightApple)) {
				clickedDown = false;
			}
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}


	public static ScrollingGroup CreateNew(float _width, float _height, int _visibleItems ) {
		GameObject go = new GameObject();
		ScrollingGroup newPanel = (ScrollingGroup)go.AddComponent(typeof(ScrollingGroup));
		// Width and Height must be set before PopulatePanel because the button positions depend on
		// them.
		newPanel.Width = _width;
		newPanel.Height = _height;
		newPanel.PopulatePanel();
		newPanel.visibleItems = _visibleItems;
		newPanel.RefreshPanel();
		return newPanel;
	}

	protected override void PopulatePanel()
	{
		scrollables = new List<DDGameObject>();

		// Each button gets four state sprites, each with an overlay child placed just in front of
		// it in z.
		SpriteBase btnUp1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE000, 0.93333334f, 0.93333334f);
		SpriteBase btnUp2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE001, 0.93333334f, 0.93333334f);
		SpriteBase btnUp3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE002, 0.93333334f, 0.93333334f);
		SpriteBase btnUp4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE003, 0.93333334f, 0.93333334f);

		SpriteBase btnUpOver1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00C, 0.93333334f, 0.93333334f);
		SpriteBase btnUpOver2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00D, 0.93333334f, 0.93333334f);
		SpriteBase btnUpOver3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00E, 0.93333334f, 0.93333334f);
		SpriteBase btnUpOver4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00F, 0.93333334f, 0.93333334f);

		btnUp1.AddChild(btnUpOver1);
		btnUpOver1.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnUp2.AddChild(btnUpOver2);
		btnUpOver2.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnUp3.AddChild(btnUpOver3);
		btnUpOver3.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnUp4.AddChild(btnUpOver4);
		btnUpOver4.transform.localPosition = new Vector3(0, 0, -0.01f);

		scrollUpButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, btnUp1, btnUp2, btnUp3, btnUp4);
		AddChild(scrollUpButton);


		// The up button sits at the top right corner and the down button at the bottom right; both
		// start disabled.
		scrollUpButton.transform.localPosition = new Vector3(Width - 0.8666667f, Height - 0.8666667f, -0.2f);
		scrollUpButton.PlaySounds = false;
		scrollUpButton.AddEvent(InputEventType.MouseClick, typeof(UIScrollEvent), this, -1);
		scrollUpButton.AddEvent(InputEventType.MouseClick, typeof(AudioClickEvent), 0f);
		scrollUpButton.ButtonEnabled = false;

		SpriteBase btnDn1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE000, 0.93333334f, 0.93333334f);
		SpriteBase btnDn2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE001, 0.93333334f, 0.93333334f);
		SpriteBase btnDn3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE002, 0.93333334f, 0.93333334f);
		SpriteBase btnDn4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE003, 0.93333334f, 0.93333334f);

		SpriteBase btnDnOver1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE008, 0.93333334f, 0.93333334f);
		SpriteBase btnDnOver2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE009, 0.93333334f, 0.93333334f);
		SpriteBase btnDnOver3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00A, 0.93333334f, 0.93333334f);
		SpriteBase btnDnOver4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE00B, 0.93333334f, 0.93333334f);

		btnDn1.AddChild(btnDnOver1);
		btnDnOver1.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnDn2.AddChild(btnDnOver2);
		btnDnOver2.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnDn3.AddChild(btnDnOver3);
		btnDnOver3.transform.localPosition = new Vector3(0, 0, -0.01f);
		btnDn4.AddChild(btnDnOver4);
		btnDnOver4.transform.localPosition = new Vector3(0, 0, -0.01f);

		scrollDownButton = ButtonBase.CreateNew(0.93333334f, 0.93333334f, btnDn1, btnDn2, btnDn3, btnDn4);
		AddChild(scrollDownButton);

		scrollDownButton.transform.localPosition = new Vector3(Width - 0.8666667f, -0.033333335f, -0.2f);
		scrollDownButton.PlaySounds = false;

		slideDownMax = scrollDownButton.transform.localPosition.y + scrollDownButton.Height;
		scrollDownButton.AddEvent(InputEventType.MouseClick, typeof(UIScrollEvent), this, 1);
		scrollDownButton.AddEvent(InputEventType.MouseClick, typeof(AudioClickEvent), 0f);
		scrollDownButton.ButtonEnabled = false;

		SpriteBase sliderSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529, 141, 556, 167), 0.9f, 0.9f, 9, 9, false);
		// This bar is destroyed and recreated at the right height whenever an entry is inserted or
		// removed.
		scrollBar = ButtonBase.CreateNew(0.9f, 0.9f, sliderSprite, sliderSprite, sliderSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(InputEventType.MouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(InputEventType.MouseRelease, typeof(ScrollbarMouseEvent), this, false);

		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - startingScroll - scrollUpButton.Height;

		SpriteBase sliderBGSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(608, 127, 618, 190), (1f / 3f), (scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y) - scrollDownButton.Height - .5f, 0, 17, false);
		AddChild(sliderBGSprite);
		sliderBGSprite.transform.localPosition = new Vector3((scrollUpButton.transform.localPosition.x + (scrollUpButton.Width / 2)) - (sliderBGSprite.Width / 2) - (1.0f / 15), (scrollDownButton.transform.localPosition.y + scrollDownButton.Height) + 0.25f, 0.1f);

		// Only the first group creates the handler, so all groups share one.
		GameEventHandler searchHandler = EventManager.GetHandlerByType(typeof(ScrollGroupHandler));
		if (searchHandler == null) {
			EventManager.AddHandler(new ScrollGroupHandler());
		}
		posOffset = Vector3.zero;
		scrollIndex = 0;
	}

	public override void RefreshPanel ()
	{
		base.RefreshPanel();

	}

	public virtual void AddScrollObject(DDGameObject _scrollable)
	{
		// Count + 1 is never less than Count, so this always appends.
		InsertScrollObject(scrollables.Count+1, _scrollable);
	}

	public virtual void InsertScrollObject(int _index, DDGameObject _scrollable)
	{
		// Any index at or past the end appends.
		if (_index >= scrollables.Count) {
			scrollables.Add(_scrollable);
		}
		else {
			scrollables.Insert(_index, _scrollable);
		}
		AddChild(_scrollable);

		// The bar height is the visible fraction of the track. Example: 4 visible of 10 entries on
		// a track of 8 gives 3.2. The bar is rebuilt because its height is fixed at creation.
		float percent = Mathf.Min((((float)visibleItems) / (float)scrollables.Count), 1);

		float sliderHeight = percent * ((scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y) - scrollDownButton.Height);
		
		if (scrollBar != null) {
			scrollBar.Destroy();
		}
		
		SpriteBase sliderSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529, 141, 556, 167), 0.9f, sliderHeight, 9, 9, false);
		scrollBar = ButtonBase.CreateNew(0.9f, sliderHeight, sliderSprite, sliderSprite, sliderSprite);
		AddChild(scrollBar);
		scrollBar.PlaySounds = false;
		scrollBar.AddEvent(InputEventType.MouseClick, typeof(ScrollbarMouseEvent), this, true);
		scrollBar.AddEvent(InputEventType.MouseRelease, typeof(ScrollbarMouseEvent), this, false);
		
		slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
		// A zero move re-lays out the entries and bar without changing the index.
		Scroll(0);
	}

	public virtual void RemoveScrollObject(DDGameObject _scrollable)
	{
		if (scrollables.Contains(_scrollable)) {
			scrollables.Remove(_scrollable);
			// Only detaches the entry; unlike ClearScrollObjects, it does not destroy it.
			RemoveChild(_scrollable);

			// When the list becomes empty and visibleItems is positive, the ratio is infinite and
			// percent becomes 1, so the bar spans the whole track.
			float percent = Mathf.Min((((float)visibleItems) / (float)scrollables.Count), 1);

			float sliderHeight = percent * ((scrollUpButton.transform.localPosition.y - scrollDownButton.transform.localPosition.y) - scrollDownButton.Height);
			
			if (scrollBar != null) {
				scrollBar.Destroy();
			}
			
			SpriteBase sliderSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(529, 141, 556, 167), 0.9f, sliderHeight, 9, 9, false);
			scrollBar = ButtonBase.CreateNew(0.9f, sliderHeight, sliderSprite, sliderSprite, sliderSprite);
			AddChild(scrollBar);
			scrollBar.PlaySounds = false;
			scrollBar.AddEvent(InputEventType.MouseClick, typeof(ScrollbarMouseEvent), this, true);
			scrollBar.AddEvent(InputEventType.MouseRelease, typeof(ScrollbarMouseEvent), this, false);
			
			slideSpace = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollUpButton.Height;
			Scroll(0);
		}
	}

	public virtual void Scroll(int _amount)
	{
		int objectNumber = 0;
		// A move is applied only if the whole move stays within 0 to Count - visibleItems;
		// otherwise it is ignored, not clamped. Example: with 10 entries, 4 visible and index 5,
		// Scroll(2) would give 7, which is past 6, so nothing changes.
		if (visibleItems < scrollables.Count && scrollIndex + _amount >= 0 && scrollIndex + _amount <= scrollables.Count - visibleItems) {
			scrollIndex += _amount;
		}
		else if (scrollables.Count <= visibleItems) {
			scrollIndex = 0;
		}
		if (scrollIndex > 0) {
			scrollUpButton.ButtonEnabled = true;
			// MouseOut is called after each enable change to refresh the button's sprite.
			scrollUpButton.MouseOut();
		}
		else{
			scrollUpButton.ButtonEnabled = false;
			scrollUpButton.MouseOut();
		}
		if (scrollIndex + visibleItems == scrollables.Count || scrollables.Count <= visibleItems) {
			scrollDownButton.ButtonEnabled = false;
			scrollDownButton.MouseOut();
		}
		else {
			scrollDownButton.ButtonEnabled = true;
			scrollDownButton.MouseOut();
		}
		float currentY = 0;
		foreach (DDGameObject item in scrollables) {
			// Each entry's shift uses its own height per index step. Example: with Height 10, rows
			// of height 2 and index 1, entry 1 lands at 10 - 2 - 2 + 2 = 8, which is the top
			// visible row.
			float itemPos = Height - item.Height - currentY + (scrollIndex * item.Height);
			currentY += item.Height;
			item.transform.localPosition = new Vector3(0, itemPos, -0.1f) + posOffset;

			item.Visible = false;
			if (objectNumber >= scrollIndex && objectNumber - scrollIndex < visibleItems) {
				item.Visible = true;
			}
			else {
				// Hidden entries are also pushed back to z 5, and posOffset is not applied to
				// them.
				item.transform.localPosition = new Vector3(0, 0, 5);
			}
			objectNumber++;
		}


		// Distance the bar moves per index step over the track between the buttons; Max keeps the
		// divisor at least 1 when nothing scrolls.
		float sliderStep = (scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollDownButton.transform.localPosition.y - scrollDownButton.Height) / Mathf.Max(scrollables.Count - visibleItems, 1);
		
		float sliderPos = scrollUpButton.transform.localPosition.y - scrollBar.Height - scrollIndex * sliderStep;
		
		scrollBar.transform.localPosition = new Vector3(scrollUpButton.transform.localPosition.x - 1.0f/30, sliderPos, -0.1f);
	}

	public virtual void ClearScrollObjects()
	{
		// The group owns its entries and destroys them all before emptying the list and returning
		// to the top.
		foreach (DDGameObject item in scrollables) {
			item.Destroy();
		}
		scrollables.Clear();
		scrollIndex = 0;
	}
}
