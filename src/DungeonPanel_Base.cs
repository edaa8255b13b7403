/*
 * Gives the dungeon info panels their shared behaviour: an eased vertical slide, x snapping to a
 * 1/30-unit grid, an item side panel that slides out to the left, mouse and touch input, and touch
 * dragging that pushes neighbouring panels. Panels form a chain through PreviousPanel and
 * NextPanel, and the parent DungeonInfoPanel opens panels and holds the Panels list. Setting
 * TargetY starts a move that Update advances each frame. TryDragPanel may first drag the
 * neighbours recursively and then sets TargetY. Destroy only moves the panel off-screen, so
 * subclasses can reuse their shared instances.
 */
using UnityEngine;

public class DungeonPanel_Base : InfoPanelBase
{
    protected DungeonInfoPanel parentPanel;

    /// <summary>
    /// startY is where the current move began and targetY is where it ends; the TargetY setter
    /// records both.
    /// </summary>
    protected float targetY, startY;

    protected float startX_sub;

    /// <summary>
    /// Used to determine how far through the animation the panel is.
    /// </summary>
    protected float currentTime;
    /// <summary>
    /// How long the animation should take.
    /// </summary>
    protected float targetTime;

    /// <summary>
    /// Pointer's vertical offset from the panel's world y at click time, taken off later drag
    /// positions so the grab point stays under the finger.
    /// </summary>
    protected float clickY;

    protected DDGameObject subPanel;
    protected float currentTime_sub;
    protected float targetTime_sub;
    protected InventoryItem sideItem;

    /// <summary>
    /// Setting a target restarts the move from the current local y, lasting 0.5 s in touch mode and
    /// 0.85 s otherwise, and clears both flags so subclasses normalise their text again after the
    /// move.
    /// </summary>
    public virtual float TargetY
    {
        get
        {
            return targetY;
        }
        set
        {
            targetY = value;
            startY = transform.localPosition.y;
            targetTime = Controls.TouchMode ? (0.5f) : (0.85f);
            currentTime = 0;
            stoppedMoving = false;
            normalisedText = false;
        }
    }

    protected bool stoppedMoving, normalisedText;

    protected DungeonPanel_Base previousPanel;
    public DungeonPanel_Base PreviousPanel
    {
        get { return previousPanel; }
        set { previousPanel = value; }
    }

    protected DungeonPanel_Base nextPanel;
    public DungeonPanel_Base NextPanel
    {
        get { return nextPanel; }
        set { nextPanel = value; }
    }

    /// <summary>
    /// 7 + 1/3 units, the same width SetupDDGameObject gives the panel; subclasses use it for their
    /// background.
    /// </summary>
    protected float baseWidth = 7f + (1f/3);

    public void Update()
    {
        // Animates only while more than 0.05 from the target; within that range the panel snaps
        // straight to targetY.
        if(Mathf.Abs(transform.localPosition.y - targetY) > 0.05f)
        {
            currentTime += Time.deltaTime;
            float yPos = transform.localPosition.y;

            if(currentTime < targetTime && currentTime > 0)
            {
                // Ease-out cubic: with t = currentTime/targetTime, progress = (t - 1)^3 + 1, so at
                // t = 0.5 the panel has covered 1 - 0.125 = 0.875 of the distance.
                float amount = currentTime / targetTime;
                --amount;
                yPos = (targetY - startY) * ((amount * amount * amount) + 1) + startY;
            }

            if (currentTime >= targetTime)
            {
                yPos = targetY;
                stoppedMoving = true;
            }

            transform.localPosition = new Vector3(transform.localPosition.x, yPos, transform.localPosition.z);

            // "Snap" to fixed pixel positions so that we don't get hairline cracks between panels.
            var xPos = transform.localPosition.x;
            float pixelsInUnity = 1f / 30f;
            // Floors onto the 1/30 grid: x = 0.05 gives 1.5 steps, floored to 1, so x becomes
            // 0.0333.
            xPos = Mathf.Floor(xPos / pixelsInUnity);
            xPos *= pixelsInUnity;

            transform.localPosition = new Vector3(xPos, yPos, transform.localPosition.z);
        }
        else
        {
            // "Snap" to fixed pixel positions so that we don't get hairline cracks between panels.
            var xPos = transform.localPosition.x;
            float pixelsInUnity = 1f / 30f;
            xPos = Mathf.Floor(xPos / pixelsInUnity);
            xPos *= pixelsInUnity;

            transform.localPosition = new Vector3(xPos, targetY, transform.localPosition.z);
            stoppedMoving = true;
        }

        if(subPanel != null)
        {
            // Slides until x reaches minus the side panel's width, using the same cubic ease from
            // startX_sub over targetTime_sub; once there, the condition fails and the side panel
            // stops moving.
            if (subPanel.transform.localPosition.x > -subPanel.Width)
            {
                currentTime_sub += Time.deltaTime;
                float xPos = subPanel.transform.localPosition.x;

                if (currentTime_sub < targetTime_sub && currentTime_sub > 0)
                {
                    float amount = currentTime_sub / targetTime_sub;
                    --amount;
                    xPos = (-subPanel.Width - startX_sub) * ((amount * amount * amount) + 1) + startX_sub;
                }

                if (currentTime_sub >= targetTime_sub)
                {
                    xPos = -subPanel.Width;
                }

                subPanel.transform.localPosition = new Vector3(xPos, subPanel.transform.localPosition.y, subPanel.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Destroys any old side panel and resets the slide to start at x = 0 over 0.8 s; the caller
    /// assigns the new subPanel afterwards.
    /// </summary>
    public virtual void CreateSidePanel()
    {
        if (subPanel != null)
        {
            subPanel.Destroy();
        }

        currentTime_sub = 0;
        targetTime_sub = 0.8f;
        startX_sub = 0;
    }

    public virtual void DestroySidePanel()
    {
        if (subPanel != null)
        {
            subPanel.Destroy();
        }
    }

    public virtual void ShowItemSidePanel(InventoryItem item)
    {
        bool needToMake = false;
        // A new side panel is built only when none exists or the item's type differs from the one
        // shown, so another item of the same type keeps the current panel and sideItem.
        if (sideItem != null && sideItem.GetType() != item.GetType())
        {
            needToMake = true;
        }

        if (subPanel == null || needToMake)
        {
            sideItem = item;
            CreateSidePanel();
            subPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333333333333333333f, 9.6f);
            subPanel.gameObject.AddComponent(typeof(BoxCollider));
            AddChild(subPanel);
            // Starts at x = 0, matching startX_sub, from where Update slides it left.
            subPanel.transform.localPosition = new Vector3(0f, 0f, 1.5f);
            ItemInfoPanel ip = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
            subPanel.AddChild(ip);
            ip.RefreshPanel();
            ip.transform.localPosition = new Vector3(0.7666666666666666666666666666f, 3.033333333333333333f, -0.1f);
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;

        Width = 7f + (1f/3f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The attach component and box collider are added only when the background lacks them;
        // each refresh repoints Panel at this panel.
        if(backGround != null)
        {
            DungeonPanel_Attach pan = backGround.GetComponent<DungeonPanel_Attach>();
            if(pan == null)
            {
                pan = (DungeonPanel_Attach)backGround.gameObject.AddComponent(typeof(DungeonPanel_Attach));
                backGround.gameObject.AddComponent(typeof(BoxCollider));
            }

            pan.Panel = this;
        }
    }

    /// <summary>
    /// When the mouse is hovering over a panel
    /// </summary>
    public virtual void OnMouseOver()
    {
        // Hover opens this panel only in mouse mode; in touch mode it does nothing.
        if (Controls.MouseMode)
        {
            parentPanel.OpenPanel(this);
        }
    }

    public virtual void OnMouseClick()
    {
        if (Controls.MouseMode)
        {
            parentPanel.OpenPanel(this);
        }

        clickY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y;
    }

    public virtual void OnMouseDrag()
    {
        // Dragging works only in touch mode, and the first panel in the parent's list can't be
        // dragged.
        if (Controls.TouchMode && this != parentPanel.Panels[0])
        {
            TryDragPanel(Camera.main.ScreenToWorldPoint(Input.mousePosition).y - clickY);
        }
    }

    /// <summary>
    /// Tries to drag this panel to the specified location
    /// </summary>
    /// <param name="_targetY"></param>
    private void TryDragPanel(float _targetY)
    {
        // Upward drag: the last panel stops at 2.5 and the first keeps its top at or below 17.
        // This panel's top stays at least 2 below the previous panel's top, and its y no higher
        // than the previous panel's y. The next panel's top is kept at or above this panel's y.
        // Each neighbour is asked to move first, and the target is clamped only if it did not move
        // far enough. Example: previous at 8 with height 5, this height 4, drag to 8: the top, 12,
        // is above 11, so previous is asked to go to 9.
        if (_targetY > transform.position.y)
        {
            if (nextPanel == null && _targetY > 2.5f)
            {
                _targetY = 2.5f;
            }

            if (previousPanel == null && _targetY + Height > 17)
            {
                _targetY = 17 - Height;
            }

            if (previousPanel != null)
            {
                if (_targetY + Height > previousPanel.targetY + previousPanel.height - 2)
                {
                    previousPanel.TryDragPanel(_targetY + Height + 2 - previousPanel.height);
                    if (_targetY + Height > previousPanel.targetY + previousPanel.height - 2)
                    {
                        _targetY = previousPanel.targetY + previousPanel.height - Height - 2;
                    }
                }

                if (_targetY > previousPanel.targetY)
                {
                    previousPanel.TryDragPanel(_targetY);
                    if (_targetY > previousPanel.targetY)
                    {
                        _targetY = previousPanel.targetY;
                    }
                }
            }
            if (nextPanel != null)
            {
                if (_targetY > nextPanel.targetY + nextPanel.height)
                {
                    nextPanel.TryDragPanel(_targetY - nextPanel.height);
                    if (_targetY > nextPanel.targetY + nextPanel.height)
                    {
                        _targetY = nextPanel.targetY + nextPanel.height;
                    }
                }
            }
        }
        else
        {
            // Downward drag mirrors this: the last panel keeps its top at or above 4.5, the
            // previous panel is pulled down so it stays at or below this panel's top, and the next
            // panel is pushed so this panel's y stays at or above its y and this panel's top stays
            // at least 2 above its top.
            if (nextPanel == null && _targetY + height < 4.5f)
            {
                _targetY = 4.5f - height;
            }

            if (previousPanel != null)
            {
                if (_targetY + height < previousPanel.targetY)
                {
                    previousPanel.TryDragPanel(_targetY + height);
                    if (_targetY + height < previousPanel.targetY)
                    {
                        _targetY = previousPanel.targetY - height;
                    }
                }
            }
            if (nextPanel != null)
            {
                if (_targetY < nextPanel.targetY)
                {
                    nextPanel.TryDragPanel(_targetY);
                    if (_targetY < nextPanel.targetY)
                    {
                        _targetY = nextPanel.targetY;
                    }
                }

                if (_targetY + height < nextPanel.targetY + nextPanel.height + 2)
                {
                    nextPanel.TryDragPanel(_targetY + height - nextPanel.height - 2);
                    if (_targetY + height < nextPanel.targetY + nextPanel.height + 2)
                    {
                        _targetY = nextPanel.targetY + nextPanel.height + 2 - height;
                    }
                }
            }
        }

        // The resolved position goes through the TargetY setter, so the panel eases there instead
        // of jumping.
        TargetY = _targetY;
    }

    public override void Destroy()
    {
        MoveOffScreen();
    }
}
