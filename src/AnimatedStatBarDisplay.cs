/*
 * Drives a stat bar that slides its shown value toward a target over time instead of jumping
 * there. The CreateNew factory builds the layered bar sprites, label text and hover box on a new
 * GameObject. SetValueDestination records the start value, clamped target, optional delay and
 * finish event. Each later Update then counts the delay down, counts the slide timer down,
 * interpolates currentValue and redraws through UpdateBar. When the timer runs out the value snaps
 * to the target and the finish event is queued.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimatedStatBarDisplay : StatBarDisplay
{
    /// <summary>
    /// Target of the current slide, always clamped to the range 0 to maxValue by
    /// SetValueDestination.
    /// </summary>
    protected int destinationValue = 0;
    /// <summary>
    /// Value the slide starts from: the bar's currentValue at the moment SetValueDestination was
    /// called, which may be a half-finished earlier slide.
    /// </summary>
    protected int oldValue = 0;
    /// <summary>
    /// Slide time still left. Anything above zero means an animation is pending or running, which
    /// is what IsAnimating and Update test.
    /// </summary>
    protected float destinationDelta = 0f;
    /// <summary>
    /// Full slide duration and the divisor in the interpolation. SetValueDestination raises it to
    /// at least 0.01, so it is never zero while a slide runs.
    /// </summary>
    protected float totalDelta = 0f;
    protected float delayDelta = 0f;
    protected GameEvent animFinishEvent = null;
    /// <summary>
    /// Cleared by SetValueDestination so that the first Update after a new destination only sets
    /// this flag and moves nothing.
    /// </summary>
    protected bool animStarted = false;

    protected AnimatedStatBarDisplay()
    {

    }

    #region getset
    public bool IsAnimating
    {
        get
        {
            // Also true during the delay and the skipped first frame, because destinationDelta is
            // only reduced once the delay has run out.
            return destinationDelta > 0f;
        }
    }
    #endregion //getset

    #region methods
    public static new AnimatedStatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
    {
        GameObject newGameObject = new GameObject();
        AnimatedStatBarDisplay newBar = newGameObject.AddComponent(typeof(AnimatedStatBarDisplay)) as AnimatedStatBarDisplay;

        newBar.Width = _width;
        newBar.Height = _height;

        // currentValue and previewValue start equal, so nothing is previewed until they diverge.
        newBar.currentValue = _currentValue;
        newBar.previewValue = _currentValue;
        newBar.maxValue = _maxValue;

        newBar.autoUpdateText = _autoUpdateText;
        newBar.showMarkers = _showMarkers;

        newBar.hoverPreviewNumber = false;

        newBar.showVerticalText = _showVerticalText;

        // create the background
        newBar.backgroundBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.backgroundBar);
        newBar.backgroundBar.Width = newBar.Width;
        newBar.backgroundBar.Height = newBar.Height;
        newBar.backgroundBar.transform.localPosition = new Vector3(0f, 0f, 0f);
        newBar.backgroundBar.SetColor(_backgroundColor);

        // create the reveal bar
        newBar.statusBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.statusBar);
        newBar.statusBar.Width = newBar.Width;
        newBar.statusBar.Height = newBar.Height;
        // Each layer sits slightly further along negative z than the one before it, which keeps
        // the background, reveal and preview sprites in a fixed stacking order.
        newBar.statusBar.transform.localPosition = new Vector3(0f, 0f, -0.025f);
        newBar.statusBar.SetColor(_revealColor);

        // create the preview bar
        newBar.previewBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.previewBar);
        newBar.previewBar.Width = newBar.Width;
        newBar.previewBar.Height = newBar.Height;
        newBar.previewBar.transform.localPosition = new Vector3(0f, 0f, -0.05f);
        newBar.previewBar.SetColor(_topColor);

        // create markers
        newBar.markers = new List<SpriteBase> { };

        // create text
        newBar.labelText = TextMeshBase.CreateNew();
        newBar.AddChild(newBar.labelText);
        // The text is set to a single character only so that labelText.Height gives a real line
        // height for positioning; it is cleared again right after.
        newBar.labelText.Text = "1";
        newBar.labelText.transform.localPosition = new Vector3(0.2f, newBar.Height / 2 + newBar.labelText.Height / 2, -1.25f);
        newBar.labelText.Text = string.Empty;
        newBar.TextColor = Color.white;

        if (_showVerticalText == true)
        {
            newBar.labelText.transform.localPosition = new Vector3(newBar.Width - 0.2f, newBar.Height / 2 + newBar.labelText.Height, -1.25f);
            newBar.verticalText = TextMeshBase.CreateNew();
            newBar.AddChild(newBar.verticalText);
            newBar.verticalText.Text = "1";
            newBar.verticalText.transform.localPosition = new Vector3(0.2f, newBar.Height / 2 - newBar.labelText.Height, -1.25f);
            newBar.verticalText.Text = string.Empty;
            newBar.VerticalTextColor = Color.black;
        }

        newBar.hoverHolder = DDGameObject.CreateNew(1f, 1f);
        newBar.AddChild(newBar.hoverHolder);

        newBar.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.hoverHolder.AddChild(newBar.hoverBG);
        newBar.hoverBG.Width = 1f;
        newBar.hoverBG.Height = 1f;
        newBar.hoverBG.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -0.51f);
        newBar.hoverBG.SetColor(Color.white);
        newBar.hoverBG.Visible = false;
        newBar.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.hoverHolder.AddChild(newBar.hoverFG);
        newBar.hoverFG.Width = 0.933333337f;
        newBar.hoverFG.Height = 0.933333337f;
        newBar.hoverFG.transform.localPosition = new UnityEngine.Vector3(0.033333335f, 0.033333335f, -0.2f);
        newBar.hoverFG.SetColor(Color.black);
        newBar.hoverFG.Visible = false;
        newBar.hoverText = TextMeshBase.CreateNew("fonts/Harmony");
        newBar.hoverHolder.AddChild(newBar.hoverText);
        newBar.hoverText.DefaultColor = Color.white;
        newBar.hoverText.Text = "1";
        newBar.hoverText.transform.localPosition = new UnityEngine.Vector3(0.06666667f, newBar.hoverText.Height + 0.06666667f, -0.3f);
        newBar.hoverText.Text = string.Empty;
        newBar.hoverText.Visible = false;
        newBar.hoverHolder.LockVisibility = true;
        newBar.hoverHolder.Visible = false;

		return newBar;
    }

    public static new AnimatedStatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, Color _textColor, bool _autoUpdateText, bool _showMarkers)
    {
        // Same construction with vertical text turned off, then the default white label colour is
        // replaced by _textColor.
        AnimatedStatBarDisplay newBar = CreateNew(_maxValue, _currentValue, _width, _height, _backgroundColor, _revealColor, _topColor, _autoUpdateText, _showMarkers, false);
        newBar.TextColor = _textColor;

        return newBar;
    }

    public override void Update()
    {
        base.Update();

        if (destinationDelta > 0f)
        {
            // The frame that starts a slide changes nothing, so the time counted down begins on
            // the following frame.
            if (animStarted == false)
            {
                animStarted = true;
            }
            else
            {
                // wait out the delay first, then run the slide timer
                if (delayDelta <= 0f)
                {
                    destinationDelta -= Time.deltaTime;
                }
                else
                {
                    delayDelta -= Time.deltaTime;
                }

                // lerp!
                int newValue = (int)Mathf.Floor(oldValue + ((float)(destinationValue - oldValue) * (1f - (destinationDelta / totalDelta))));

                // The timer can go below zero, which would push the fraction past 1, so the final
                // frame snaps exactly to the target.
                if (destinationDelta <= 0f)
                {
                    newValue = destinationValue;
                }

                currentValue = newValue;
                previewValue = currentValue;
                UpdateBar();

                // fire event!
                if (destinationDelta <= 0f && animFinishEvent != null)
                {
                    EventManager.AddEvent(animFinishEvent);
                }
            }
        }
    }

    /// <summary>
    /// Take a set of parameters for this bars new value, and slide it there.
    /// </summary>
    public void SetValueDestination(int _destValue, float _destTimer, float _delay, GameEvent _event)
    {
        oldValue = currentValue;
        destinationValue = _destValue;

        if (destinationValue > maxValue)
        {
            destinationValue = maxValue;
        }

        if (destinationValue < 0)
        {
            destinationValue = 0;
        }

        destinationDelta = _destTimer;

        // A zero or negative duration becomes a very short slide, so the value still goes through
        // Update and the finish event still fires.
        if (destinationDelta <= 0f)
        {
            destinationDelta = 0.01f;
        }

        delayDelta = _delay;
        totalDelta = destinationDelta;

        animFinishEvent = _event;
        // Resetting this restarts the one-frame skip, even when a slide is already running.
        animStarted = false;
    }
    #endregion //methods
}
