using UnityEngine;

public class QuestPanel_Base : InfoPanelBase
{
	public QuestPanel_Base()
	{
	}

	/// <summary>
	/// Setting a target restarts the slide: the current y becomes the start point, the duration is
	/// 0.5 s in touch mode or 0.85 s otherwise, and the clock and the stoppedMoving and
	/// normalisedText flags are reset so Update animates from here.
	/// </summary>
	public virtual float TargetY
	{
		get
		{
			return this.targetY;
		}
		set
		{
			this.targetY = value;
			this.startY = base.transform.localPosition.y;
			this.targetTime = ((!Controls.TouchMode) ? 0.85f : 0.5f);
			this.currentTime = 0f;
			this.stoppedMoving = false;
			this.normalisedText = false;
		}
	}

	public QuestPanel_Base PreviousPanel
	{
		get
		{
			return this.previousPanel;
		}
		set
		{
			this.previousPanel = value;
		}
	}

	public QuestPanel_Base NextPanel
	{
		get
		{
			return this.nextPanel;
		}
		set
		{
			this.nextPanel = value;
		}
	}

	public void Update()
	{
		// While the panel is more than 0.05 from its target it eases out along a cubic curve; for
		// example, halfway through, t = 0.5 - 1 = -0.5 gives -0.125 + 1 = 0.875, so 87.5% of the
		// distance is already covered.
		if (Mathf.Abs(base.transform.localPosition.y - this.targetY) > 0.05f)
		{
			this.currentTime += Time.deltaTime;
			float y = base.transform.localPosition.y;
			if (this.currentTime < this.targetTime && this.currentTime > 0f)
			{
				float t = this.currentTime / this.targetTime;
				t -= 1f;
				y = (this.targetY - this.startY) * (t * t * t + 1f) + this.startY;
			}
			// Once the duration has elapsed the panel snaps exactly onto the target, so easing
			// never leaves it short.
			if (this.currentTime >= this.targetTime)
			{
				y = this.targetY;
				this.stoppedMoving = true;
			}
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, y, base.transform.localPosition.z);
			// x is floored to a multiple of 1/30 every frame; for example, 0.05 / (1/30) = 1.5
			// floors to 1, giving x = 0.0333.
			float x = base.transform.localPosition.x;
			float step = 1f / 30f;
			x = Mathf.Floor(x / step);
			x *= step;
			base.transform.localPosition = new Vector3(x, y, base.transform.localPosition.z);
		}
		else
		{
			// Within 0.05 of the target, y is set exactly to targetY and x is quantised the same
			// way.
			float x = base.transform.localPosition.x;
			float step = 1f / 30f;
			x = Mathf.Floor(x / step);
			x *= step;
			base.transform.localPosition = new Vector3(x, this.targetY, base.transform.localPosition.z);
			this.stoppedMoving = true;
		}
		// The side panel slides left with the same cubic easing from startX_sub to -Width over
		// targetTime_sub; once its x reaches -Width this block no longer runs.
		if (this.subPanel != null && this.subPanel.transform.localPosition.x > -this.subPanel.Width)
		{
			this.currentTime_sub += Time.deltaTime;
			float subX = this.subPanel.transform.localPosition.x;
			if (this.currentTime_sub < this.targetTime_sub && this.currentTime_sub > 0f)
			{
				float t = this.currentTime_sub / this.targetTime_sub;
				t -= 1f;
				subX = (-this.subPanel.Width - this.startX_sub) * (t * t * t + 1f) + this.startX_sub;
			}
			if (this.currentTime_sub >= this.targetTime_sub)
			{
				subX = -this.subPanel.Width;
			}
			this.subPanel.transform.localPosition = new Vector3(subX, this.subPanel.transform.localPosition.y, this.subPanel.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Destroys any existing side panel and resets the slide clock to 0.8 s starting from x 0, but
	/// does not assign subPanel, so the caller must create and store the new one afterwards.
	/// </summary>
	public virtual void CreateSidePanel()
	{
		if (this.subPanel != null)
		{
			this.subPanel.Destroy();
		}
		this.currentTime_sub = 0f;
		this.targetTime_sub = 0.8f;
		this.startX_sub = 0f;
	}

	public virtual void DestroySidePanel()
	{
		if (this.subPanel != null)
		{
			this.subPanel.Destroy();
		}
	}

	/// <summary>
	/// The panel is rebuilt only when no side panel exists or the item's runtime type differs from
	/// sideItem's; another item of the same type keeps the current panel, and sideItem is not
	/// updated.
	/// </summary>
	public virtual void ShowItemSidePanel(InventoryItem item)
	{
		bool typeChanged = false;
		if (this.sideItem != null && this.sideItem.GetType() != item.GetType())
		{
			typeChanged = true;
		}
		if (this.subPanel == null || typeChanged)
		{
			this.sideItem = item;
			this.CreateSidePanel();
			this.subPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.93333340f, 9.6f);
			this.subPanel.gameObject.AddComponent(typeof(BoxCollider));
			base.AddChild(this.subPanel);
			// It starts at x 0, and Update then slides it to -Width.
			this.subPanel.transform.localPosition = new Vector3(0f, 0f, 1.5f);
			ItemInfoPanel itemInfoPanel = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
			this.subPanel.AddChild(itemInfoPanel);
			itemInfoPanel.RefreshPanel();
			itemInfoPanel.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -0.1f);
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel is never removed automatically, and its width is fixed here.
		this.RemoveOn = RemoveOnEnum.Never;
		this.Width = 7.33333349f;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		if (this.backGround != null)
		{
			// The QuestPanel_Attach component and the BoxCollider are added together only the
			// first time, so repeated refreshes don't stack colliders; the Panel link is refreshed
			// every time.
			QuestPanel_Attach questPanel_Attach = this.backGround.GetComponent<QuestPanel_Attach>();
			if (questPanel_Attach == null)
			{
				questPanel_Attach = (QuestPanel_Attach)this.backGround.gameObject.AddComponent(typeof(QuestPanel_Attach));
				this.backGround.gameObject.AddComponent(typeof(BoxCollider));
			}
			questPanel_Attach.Panel = this;
		}
	}

	public virtual void OnMouseOver()
	{
		if (Controls.MouseMode)
		{
			this.parentPanel.OpenPanel(this);
		}
	}

	public virtual void OnMouseClick()
	{
		if (Controls.MouseMode)
		{
			this.parentPanel.OpenPanel(this);
		}
		// Records the offset between the pointer's world y and the panel's y so that dragging
		// keeps the grabbed point under the finger.
		this.clickY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - base.transform.position.y;
	}

	public virtual void OnMouseDrag()
	{
		// Only touch mode drags, and the first panel in the parent's list never moves this way.
		if (Controls.TouchMode && this != this.parentPanel.Panels[0])
		{
			this.TryDragPanel(Camera.main.ScreenToWorldPoint(Input.mousePosition).y - this.clickY);
		}
	}

	/// <summary>
	/// Clamps a proposed y against the chain of neighbours. Whenever a limit is crossed, it first
	/// asks that neighbour to move recursively, then clamps to wherever the neighbour ended up.
	/// Moving up, the last panel stops at 2.5 and the first at a top edge of 17. Moving down, a
	/// last panel's top edge stays at or above 4.5. Neighbouring top edges are kept at least 2
	/// apart.
	/// </summary>
	private void TryDragPanel(float _targetY)
	{
		if (_targetY > base.transform.position.y)
		{
			if (this.nextPanel == null && _targetY > 2.5f)
			{
				_targetY = 2.5f;
			}
			if (this.previousPanel == null && _targetY + this.Height > 17f)
			{
				_targetY = 17f - this.Height;
			}
			if (this.previousPanel != null)
			{
				if (_targetY + this.Height > this.previousPanel.targetY + this.previousPanel.height - 2f)
				{
					this.previousPanel.TryDragPanel(_targetY + this.Height + 2f - this.previousPanel.height);
					if (_targetY + this.Height > this.previousPanel.targetY + this.previousPanel.height - 2f)
					{
						_targetY = this.previousPanel.targetY + this.previousPanel.height - this.Height - 2f;
					}
				}
				if (_targetY > this.previousPanel.targetY)
				{
					this.previousPanel.TryDragPanel(_targetY);
					if (_targetY > this.previousPanel.targetY)
					{
						_targetY = this.previousPanel.targetY;
					}
				}
			}
			if (this.nextPanel != null && _targetY > this.nextPanel.targetY + this.nextPanel.height)
			{
				this.nextPanel.TryDragPanel(_targetY - this.nextPanel.height);
				if (_targetY > this.nextPanel.targetY + this.nextPanel.height)
				{
					_targetY = this.nextPanel.targetY + this.nextPanel.height;
				}
			}
		}
		else
		{
			if (this.nextPanel == null && _targetY + this.height < 4.5f)
			{
				_targetY = 4.5f - this.height;
			}
			if (this.previousPanel != null && _targetY + this.height < this.previousPanel.targetY)
			{
				this.previousPanel.TryDragPanel(_targetY + this.height);
				if (_targetY + this.height < this.previousPanel.targetY)
				{
					_targetY = this.previousPanel.targetY - this.height;
				}
			}
			if (this.nextPanel != null)
			{
				if (_targetY < this.nextPanel.targetY)
				{
					this.nextPanel.TryDragPanel(_targetY);
					if (_targetY < this.nextPanel.targetY)
					{
						_targetY = this.nextPanel.targetY;
					}
				}
				if (_targetY + this.height < this.nextPanel.targetY + this.nextPanel.height + 2f)
				{
					this.nextPanel.TryDragPanel(_targetY + this.height - this.nextPanel.height - 2f);
					if (_targetY + this.height < this.nextPanel.targetY + this.nextPanel.height + 2f)
					{
						_targetY = this.nextPanel.targetY + this.nextPanel.height + 2f - this.height;
					}
				}
			}
		}
		// Assigning through the property starts the eased move toward the clamped value.
		this.TargetY = _targetY;
	}

	/// <summary>
	/// The panel is moved off screen instead of being destroyed.
	/// </summary>
	public override void Destroy()
	{
		this.MoveOffScreen();
	}

	/// <summary>
	/// This is the owner, whose OpenPanel and Panels list are used by the input handlers.
	/// </summary>
	protected QuestInfoPanel parentPanel;

	protected float targetY;

	protected float startY;

	protected float startX_sub;

	protected float baseWidth = 7.33333349f;

	protected float currentTime = 0f;

	protected float targetTime;

	protected float clickY = 0f;

	protected DDGameObject subPanel;

	protected float currentTime_sub = 0f;

	protected float targetTime_sub;

	protected InventoryItem sideItem;

	protected bool stoppedMoving = false;

	protected bool normalisedText = false;

	/// <summary>
	/// previousPanel and nextPanel form the chain that TryDragPanel walks when pushing neighbours;
	/// a null end marks the first or last panel.
	/// </summary>
	protected QuestPanel_Base previousPanel;

	protected QuestPanel_Base nextPanel;
}
