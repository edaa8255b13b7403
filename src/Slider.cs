/*
 * Continuous 0-to-1 slider drawn as a track sprite, a reveal sprite and a knob, with a section
 * border and header around it. CreateNew sets the size and event type, then Setup builds and wires
 * the children. Only after that is Value assigned, because its setter calls Refresh, which moves
 * those children. A press on the track sets clickedDown; Update then maps mouse x onto Value each
 * frame, and ReleaseSlider queues one eventType event carrying the final value.
 */
using System;
using UnityEngine;

public class Slider : DDGameObject
{
    /// <summary>
    /// Always kept within [0, 1] by the Value setter.
    /// </summary>
    private float currentValue = 1f;

    private bool clickedDown = false;

    private const float sliderOffsetX = .6f;
    private const float sliderOffsetY = .3f;
    private const float sliderIndent = .25f;

    private ButtonBase slider;

    private SpriteBase backgroundSprite;
    private SpriteBase revealSprite;
    private SpriteBase iconSprite;

    private ButtonBase sliderButton;

    private Type eventType;

    /// <summary>
    /// Track length in world units over which Value runs from 0 to 1; Setup picks it from the long
    /// flag.
    /// </summary>
    private float sliderWidth;

    private SectionBorder border;

    /// <summary>
    /// Clamps the value and at once repositions the reveal sprite and knob, so it must not be set
    /// before Setup has created them.
    /// </summary>
    public float Value
    {
        get
        {
            return currentValue;
        }
        set
        {
            currentValue = Mathf.Clamp01(value);
            Refresh();
        }
    }

    public static Slider CreateNew(float _width, float _height, bool _long, string _header, Type _eventType, float _startingValue, SpriteBase _iconSprite)
    {
        Slider newSlider = new GameObject("Slider").AddComponent<Slider>();
        newSlider.iconSprite = _iconSprite;
        newSlider.Width = _width;
        newSlider.Height = _height;
        newSlider.eventType = _eventType;
        newSlider.Setup(_header, _long);
        newSlider.Value = _startingValue;
        return newSlider;
    }
    private void Setup(string _headerText, bool _long)
    {
        sliderWidth = _long ? 6.0666666f : 4.5333333f;
        SpriteBase bgSprite = null;
        if (_long)
        {
            bgSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 571, 480, 182, 32);
            revealSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 571, 513, 182, 32);
        }
        else
        {
            bgSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 617, 546, 136, 32);
            revealSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 617, 579, 136, 32);
        }

        // The track is a button so it can receive the mouse events wired below. Its collider is
        // widened by one unit in x and its centre moved .1 right.
        slider = ButtonBase.CreateNew(Width, Height, bgSprite);
        BoxCollider sliderButtonCollider = slider.GetComponent<BoxCollider>();
        sliderButtonCollider.size += Vector3.right;
        sliderButtonCollider.center += (Vector3.right * .1f);

        SpriteBase sliderN = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 646, 445, 34, 34);
        SpriteBase sliderP = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 681, 445, 34, 34);
        SpriteBase sliderI = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 716, 445, 34, 34);
        sliderButton = ButtonBase.CreateNew(17f / 15f, 17f / 15f, sliderN, sliderP, sliderI);
        // With the knob's collider off, presses land on the track, whose handlers start the drag.
        // The knob's look is driven from Update instead.
        sliderButton.collider.enabled = false;

        revealSprite.SetTextureAnchor(true, true, null);

        AddChild(slider);
        // Long tracks are offset by (.6, .3) and short ones by (.3, .55). The reveal sprite uses
        // the same offset, just in front at z -.1.
        slider.LocalPosition = new Vector3(_long ? sliderOffsetX : sliderOffsetY, _long ? sliderOffsetY : .55f, 0f);

        AddChild(revealSprite);
        revealSprite.LocalPosition = new Vector3(_long ? sliderOffsetX : sliderOffsetY, _long ? sliderOffsetY : .55f, -.1f);

        slider.AddChild(sliderButton);
        sliderButton.LocalPosition = new Vector3(0f, .025f, -1f);

        sliderButton.AddChild(iconSprite);
        iconSprite.LocalPosition = new Vector3(sliderButton.HalfWidth - iconSprite.HalfWidth, sliderButton.HalfHeight - iconSprite.HalfHeight, -.1f);

        // The track reports a press with true, and a release, aborted drag or drag release with
        // false.
        slider.AddEvent(InputEventType.MouseClick, typeof(DragSliderEvent), this, true);
        slider.AddEvent(InputEventType.MouseRelease, typeof(DragSliderEvent), this, false);
        slider.AddEvent(InputEventType.MouseDragAborted, typeof(DragSliderEvent), this, false);
        slider.AddEvent(InputEventType.MouseDragRelease, typeof(DragSliderEvent), this, false);

        border = SectionBorder.CreateNew(Width, Height, _headerText);
        AddChild(border);
        border.LocalPosition = Vector3.zero;
    }

    private void Refresh()
    {
        // The reveal sprite's Width receives the 0-to-1 fraction itself, not a length.
        revealSprite.Width = currentValue;
        // Knob x is the track's world x plus Value × sliderWidth minus .6, but never less than
        // track x minus .35. Example on the long track: Value .5 gives track x + 2.433, and for
        // any Value below about .041 the floor holds.
        sliderButton.transform.position = new Vector3(Mathf.Max(slider.transform.position.x + (Value * sliderWidth) - sliderOffsetX, slider.transform.position.x - (sliderIndent + .1f)), sliderButton.Position.y, sliderButton.transform.position.z);
    }

    public override void Update()
    {
        base.Update();

        if (clickedDown)
        {
            Vector3 mousePos = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
            // Mouse x relative to the track origin, divided by the track length and clamped by the
            // setter. For example, 3 units in on the long track gives ≈ .494.
            Value = (mousePos.x - slider.transform.position.x) / sliderWidth;

            // When the left button comes up during a drag, the same release event the track sends
            // is also queued from here.
            if (Input.GetMouseButtonUp(0))
            {
                EventManager.AddEvent(new DragSliderEvent(this, false));
            }
            // The knob keeps its pressed look for the whole drag. Otherwise it shows hover only
            // when it is under the mouse in mouse mode.
            sliderButton.MouseDown();
        }
        else
        {
            if (sliderButton.IsUnderMouse && Controls.MouseMode)
            {
                sliderButton.MouseOver();
            }
            else
            {
                sliderButton.MouseOut();
            }
        }
    }

    public void ClickSlider()
    {
        clickedDown = true;
    }

    /// <summary>
    /// The change event fires only here, once per release, so the drag itself reports nothing
    /// beyond the slider.
    /// </summary>
    public void ReleaseSlider()
    {
        clickedDown = false;
        EventManager.AddEvent((GameEvent)InstanceBuilder.Build(eventType, currentValue));
    }
}
