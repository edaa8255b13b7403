/*
 * Shows one button tooltip at a time. It is either plain white text on a translucent black
 * bordered back, placed by the button's dock settings, or a WindowTooltipPanel for tooltips that
 * carry a sprite. Showing either kind hides the other, and HideMouseOverButtonEvent hides both.
 * The text mesh and window panel are created on first use and kept, only moved off screen when
 * hidden. The back sprite is rebuilt for each tooltip because its size follows the text.
 * Subclasses can pass their own priority in place of 1000.
 */
using UnityEngine;

/// <summary>
/// Button tooltips outside the dungeon (score screen, kingdom, start screen): a line of text on a
/// small dark back docked against the button, or the window tooltip panel.
/// </summary>
public class MouseOverHandler : GameEventHandler
{
    protected TextMeshBase tooltipText;
    protected SpriteBase tooltipBack;
    protected WindowTooltipPanel windowTooltipPanel;

    protected const float TOOLTIP_Z = -8f;
    protected const float TOOLTIP_WIDTH = 8f;
    protected const float TOOLTIP_MARGIN = 0.3f;

    public MouseOverHandler()
        : this(1000)
    {
    }

    protected MouseOverHandler(int _priority)
        : base(_priority)
    {
        typeList.Add(typeof(ShowMouseOverButtonEvent));
        typeList.Add(typeof(ShowWindowTooltipEvent));
        typeList.Add(typeof(HideMouseOverButtonEvent));
    }

    public virtual void ProcessGameEvent(ShowMouseOverButtonEvent _event)
    {
        if (_event.button == null || string.IsNullOrEmpty(_event.tooltip))
            return;

        HideWindowTooltip();

        if (tooltipText == null)
        {
            tooltipText = TextMeshBase.CreateNew("fonts/DDCalli_18", Color.white);
            tooltipText.name = "Tooltip";
        }
        // Width is set before Text, so the size read below comes from the text as laid out at that
        // width.
        tooltipText.Width = TOOLTIP_WIDTH;
        tooltipText.Text = _event.tooltip;
        tooltipText.Visible = true;

        // A text 8 wide and 1.2 tall gives a back 8.6 by 1.8, with 0.3 on each side.
        float backWidth = tooltipText.Width + TOOLTIP_MARGIN * 2f;
        float backHeight = tooltipText.Height + TOOLTIP_MARGIN * 2f;
        // The previous back is destroyed first, so repeated show events leave only one back on
        // screen.
        if (tooltipBack != null)
            tooltipBack.Destroy();
        tooltipBack = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), backWidth, backHeight, 3, 3, false);
        tooltipBack.SetColor(new Color(0f, 0f, 0f, 0.8f));

        Vector3 corner = TooltipCorner(_event.button, backWidth, backHeight);
        tooltipBack.transform.position = new Vector3(corner.x, corner.y, TOOLTIP_Z);
        // The text's pivot is its top-left corner.
        tooltipText.transform.position = new Vector3(corner.x + TOOLTIP_MARGIN, corner.y + backHeight - TOOLTIP_MARGIN, TOOLTIP_Z - 0.1f);
    }

    public virtual void ProcessGameEvent(ShowWindowTooltipEvent _event)
    {
        if (_event.tooltip == null || _event.tooltip.sprite == null)
            return;

        HidePlainTooltip();
        if (windowTooltipPanel == null)
            windowTooltipPanel = WindowTooltipPanel.CreateNew();
        windowTooltipPanel.Visible = true;
        windowTooltipPanel.ShowTooltip(_event.tooltip);
    }

    public virtual void ProcessGameEvent(HideMouseOverButtonEvent _event)
    {
        HideTooltips();
    }

    protected void HideTooltips()
    {
        HidePlainTooltip();
        HideWindowTooltip();
    }

    private void HidePlainTooltip()
    {
        if (tooltipText != null)
        {
            tooltipText.Visible = false;
            tooltipText.MoveOffScreen();
        }
        if (tooltipBack != null)
        {
            // The field is nulled after Destroy, so a later hide or show does not touch the
            // destroyed sprite.
            tooltipBack.Destroy();
            tooltipBack = null;
        }
    }

    private void HideWindowTooltip()
    {
        if (windowTooltipPanel != null)
            windowTooltipPanel.MoveOffScreen();
    }

    /// <summary>
    /// Bottom-left corner of a tooltip docked against the button as the button asks, kept on the
    /// 26.67 by 20 unit screen.
    /// </summary>
    protected Vector3 TooltipCorner(ButtonBase _button, float _width, float _height)
    {
        Vector3 buttonPos = _button.transform.position;
        float x;
        switch (_button.ToolTipHorizontalDock)
        {
            case ToolTipHDock.LeftOut: x = buttonPos.x - _width; break;
            case ToolTipHDock.LeftIn: x = buttonPos.x; break;
            case ToolTipHDock.RightIn: x = buttonPos.x + _button.Width - _width; break;
            case ToolTipHDock.RightOut: x = buttonPos.x + _button.Width; break;
            // Centred on the button: a button at x 10 and 2 wide with a tooltip 8.6 wide gives x =
            // 11 - 4.3 = 6.7.
            default: x = buttonPos.x + _button.Width / 2f - _width / 2f; break;
        }

        float y;
        switch (_button.ToolTipVerticalDock)
        {
            case ToolTipVDock.Bottom: y = buttonPos.y - _height; break;
            case ToolTipVDock.Center: y = buttonPos.y + _button.Height / 2f - _height / 2f; break;
            // Top, and any other value, put the tooltip's bottom edge on the button's top edge.
            default: y = buttonPos.y + _button.Height; break;
        }

        // Keeps the whole tooltip inside the screen. A back 8.6 wide placed at x 22 moves back to
        // 26.67 - 8.6 = 18.07.
        x = Mathf.Clamp(x, 0f, 26.666666f - _width);
        y = Mathf.Clamp(y, 0f, 20f - _height);
        return new Vector3(x, y, TOOLTIP_Z);
    }
}
