/*
 * Lays out a vertical list of child objects inside a fixed Width by Height panel and scrolls it by
 * pointer drag, with a glide after release and a spring back at both ends. Scroll is the one
 * layout routine: insert, remove, drag and the per-frame glide all pass it an offset, and it
 * stores that offset in scrollOffset. The pointer callbacks depend on the box collider added in
 * PopulatePanel. OnMouseDown resets the drag state, OnMouseDrag moves the list, and Update tracks
 * speed while dragging and glides afterwards. OnMouseUp turns a nearly still press into a click on
 * the fully shown item under the pointer.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollingGroupTouch : ScrollingGroup
{
	/// <summary>
	/// Offset last passed to Scroll; 0 puts the first item at the top, and negative values bring
	/// later items up into view.
	/// </summary>
	private float scrollOffset;

	private bool prevDrag;

	private float moveDist;

	private float prevMouseY;

	/// <summary>
	/// Amount subtracted from scrollOffset each frame while not dragging; set from drag speed on
	/// release, or by the end-of-list spring in Update.
	/// </summary>
	private float continuedDrag;

	private float averageSpeed;

	public float ScrollOffset
	{
		get
		{
			return this.scrollOffset;
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		base.RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Width and Height are set before PopulatePanel because it sizes the collider from them.
	/// </summary>
	public static ScrollingGroupTouch CreateNew(float _width, float _height)
	{
		GameObject gameObject = new GameObject();
		ScrollingGroupTouch scrollingGroupTouch = (ScrollingGroupTouch)gameObject.AddComponent(typeof(ScrollingGroupTouch));
		scrollingGroupTouch.Width = _width;
		scrollingGroupTouch.Height = _height;
		scrollingGroupTouch.PopulatePanel();
		scrollingGroupTouch.RefreshPanel();
		return scrollingGroupTouch;
	}

	protected override void PopulatePanel()
	{
		base.name = "ScrollingGroupTouch";
		this.scrollables = new List<DDGameObject>();
		// The collider is what lets Unity deliver the OnMouse callbacks; centring it at half the
		// size makes it cover the panel from its local origin to (Width, Height).
		BoxCollider boxCollider = base.gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3(this.Width, this.Height, 0.5f);
		boxCollider.center = new Vector3(this.HalfWidth, this.HalfHeight, -0.1f);
		// The touch handler is added only if none of that type is registered yet, so all panels
		// share one.
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(ScrollGroupTouchHandler));
		if (handlerByType == null)
		{
			EventManager.AddHandler(new ScrollGroupTouchHandler());
		}
		this.posOffset = default(Vector3);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}

	public override void AddScrollObject(DDGameObject _scrollable)
	{
		// Count + 1 is never below Count, so this always takes the append branch.
		this.InsertScrollObject(this.scrollables.Count + 1, _scrollable);
	}

	public override void InsertScrollObject(int _index, DDGameObject _scrollable)
	{
		if (_index >= this.scrollables.Count)
		{
			this.scrollables.Add(_scrollable);
		}
		else
		{
			this.scrollables.Insert(_index, _scrollable);
		}
		this.AddChild(_scrollable);
		// Every insert or removal lays the list out again at offset 0, which returns it to the
		// top.
		this.Scroll(0f);
	}

	public override void RemoveScrollObject(DDGameObject _scrollable)
	{
		if (this.scrollables.Contains(_scrollable))
		{
			this.scrollables.Remove(_scrollable);
			this.RemoveChild(_scrollable);
			this.Scroll(0f);
		}
	}

	public void Scroll(float _amount)
	{
		// y is an item's top measured down from the panel top; the local y actually placed is
		// Height - y - height, counted up from the bottom. Example: Height 5, item height 1,
		// amount -2 gives item 3 a y of 1, fully shown at local y 3.
		float y = 0f;
		float height = 0f;
		for (int i = 0; i < this.scrollables.Count; i++)
		{
			height = this.scrollables[i].Height;
			y = _amount + height * (float)i;
			if (y >= 0f && y <= this.Height - height)
			{
				this.scrollables[i].transform.localScale = new Vector3(1f, 1f, 1f);
				this.scrollables[i].transform.localPosition = new Vector3(0f, this.Height - _amount - height * (float)i - height, -0.3f);
			}
			else if (y < 0f && y > 0f - height)
			{
				this.scrollables[i].transform.localScale = new Vector3(1f, 1f + y / height, 1f);
				this.scrollables[i].transform.localPosition = new Vector3(0f, this.Height - _amount - height * (float)i - height, -0.3f);
			}
			else if (y > this.Height - height && y < this.Height)
			{
				this.scrollables[i].transform.localScale = new Vector3(1f, 1f - (y - (this.Height - height)) / height, 1f);
				this.scrollables[i].transform.localPosition = new Vector3(0f, this.Height - _amount - height * (float)i - height * (1f - (y - (this.Height - height)) / height), -0.3f);
			}
			else
			{
				// Items wholly outside the panel are moved away rather than hidden.
				this.scrollables[i].MoveOffScreen();
			}
		}
		this.scrollOffset = _amount;
	}

	public override void Scroll(int _amount)
	{
		this.Scroll((float)_amount);
	}

	public override void ClearScrollObjects()
	{
		foreach (DDGameObject scrollable in this.scrollables)
		{
			scrollable.Destroy();
		}
		this.scrollables.Clear();
	}

	public override void Update()
	{
		if (!this.prevDrag)
		{
			if (Mathf.Abs(this.continuedDrag) > 0f)
			{
				this.Scroll(this.scrollOffset - this.continuedDrag);
				// The glide shrinks by 5% each frame and snaps to 0 once its size is 0.01 or less.
				if (Mathf.Abs(this.continuedDrag) > 0.01f)
				{
					this.continuedDrag = Mathf.Lerp(this.continuedDrag, 0f, 0.05f);
				}
				else
				{
					this.continuedDrag = 0f;
				}
			}
			if (this.scrollables.Count > 0)
			{
				// Treats every item as having the first item's height. With Height 5, height 1 and
				// 8 items the bottom limit is -3; at offset -4 the push is (-4 - 5 + 8) × 0.1 =
				// -0.1, so the next frame scrolls to -3.9. Above 0 the push is a tenth of the
				// offset, so 2 gives 0.2.
				if (this.scrollOffset < -(this.scrollables[0].Height * (float)this.scrollables.Count) + this.Height + 0.1f)
				{
					this.continuedDrag = (this.scrollOffset - this.Height + this.scrollables[0].Height * (float)this.scrollables.Count) * 0.1f;
				}
				if (this.scrollOffset > 0f)
				{
					this.continuedDrag = this.scrollOffset * 0.1f;
				}
			}
		}
		else
		{
			// Averages the pointer's world-space y speed with the previous average; a thirtieth of
			// it becomes the per-frame glide once the drag ends.
			this.averageSpeed += (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - this.prevMouseY) / Time.deltaTime;
			this.averageSpeed /= 2f;
			this.continuedDrag = this.averageSpeed / 30f;
			this.prevMouseY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
	}

	private void OnMouseOver()
	{
	}

	private void OnMouseDown()
	{
		this.prevDrag = true;
		this.prevMouseY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		this.continuedDrag = 0f;
		this.moveDist = 0f;
		this.averageSpeed = 0f;
	}

	private void OnMouseUp()
	{
		this.prevDrag = false;
		// A total drag under 0.1 world units counts as a tap.
		if (Mathf.Abs(this.moveDist) < 0.1f)
		{
			float touchY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			touchY -= base.transform.position.y;
			// touchY becomes the distance down from the panel top, the same measure Scroll uses.
			// Example: panel at world y 0, Height 5, touch at 3.5 gives 1.5; with offset -1 and
			// height 1, item 2 spans 1 to 2 and is clicked.
			touchY = this.Height - touchY;
			for (int i = 0; i < this.scrollables.Count; i++)
			{
				float itemTop = this.scrollOffset + this.scrollables[i].Height * (float)i;
				// Only items that Scroll's first test shows in full can be tapped.
				if (itemTop >= 0f && itemTop <= this.Height - this.scrollables[i].Height && touchY > itemTop && touchY < itemTop + this.scrollables[i].Height)
				{
					if (this.scrollables[i].GetComponentInChildren<ButtonAttach>() != null)
					{
						this.scrollables[i].GetComponentInChildren<ButtonAttach>().DoMouseClick();
					}
					else
					{
						Debug.Log("Not a button");
					}
				}
			}
		}
	}

	private void OnMouseDrag()
	{
		if (this.prevDrag)
		{
			// The delta is measured against prevMouseY, which Update moves to the current pointer
			// y each frame while dragging.
			float dragDelta = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - this.prevMouseY;
			this.moveDist += dragDelta;
			this.Scroll(this.scrollOffset - dragDelta);
		}
		this.prevDrag = true;
	}
}
