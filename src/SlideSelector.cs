/*
 * Builds a discrete slider whose positions are the keys of a string-keyed dictionary, laid out
 * left to right in the order values.Keys enumerates them. CreateNew stores the inputs, and
 * PopulatePanel lays out a readout, two brace buttons, a track line, interior tick marks and a
 * draggable notch. The notch's pressed state is held in clickedDown. While it is set, Update snaps
 * the notch each frame to the slot nearest the mouse; while it is clear, MoveSlider steps one slot
 * at a time. Both paths end in ChangeValue, which queues an onChangeEvent carrying the chosen
 * key's value only when the key actually changes.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Class of slider that doesn't do stats.  A lot of hacking quick dirty to make it work.
/// 
/// So use carefully.
/// </summary>
public class SlideSelector : DDGameObject
{
    /// <summary>
    /// The draggable knob. Its x is always set to a slot position: slideLeftMax plus the slot index
    /// times the slot spacing plus shadowOffset.
    /// </summary>
    protected ButtonBase notch;
    protected ButtonBase braceLeft;
    protected ButtonBase braceRight;

    protected SpriteBase bgLine;
    /// <summary>
    /// Thin tick sprites for the interior slots only; the two end slots get none.
    /// </summary>
    protected List<SpriteBase> notchList;

    protected TextMeshBase readout;

    /// <summary>
    /// Key of the slot shown now. ChangeValue compares against it, so an event fires only on a real
    /// change.
    /// </summary>
    protected string currentKey;

    /// <summary>
    /// Event type built with the selected key's dictionary value whenever the selection changes; it
    /// must cast to GameEvent.
    /// </summary>
    protected Type onChangeEvent;
    /// <summary>
    /// Maps slot labels to the payload handed to onChangeEvent. Slot i is the i-th key in
    /// enumeration order, and every method counts keys the same way.
    /// </summary>
    protected Dictionary<string, object> values;
    protected float maxWidth;
    /// <summary>
    /// Track geometry in local x. slideLeftMax is the right edge of the left brace, and
    /// slideRightMax leaves room for the notch's width before the right brace. slideSpace is the
    /// travel between them, split evenly into values.Count - 1 gaps.
    /// </summary>
    protected float slideSpace;
    protected float slideLeftMax;
    protected float slideRightMax;

    /// <summary>
    /// Small x nudge added to every notch placement, but not to the tick positions or the hit-test
    /// positions.
    /// </summary>
    protected float shadowOffset;

    protected bool showReadout;

    /// <summary>
    /// Set by ClickSlider and cleared by ReleaseSlider. Update tracks the mouse only while it is
    /// true, and MoveSlider is ignored while it is true.
    /// </summary>
    protected bool clickedDown;

    public Color DefaultTextColor
    {
        get { return readout.DefaultColor; }
        set { readout.DefaultColor = value; }
    }

    /// <summary>
    /// The fields must be set before PopulatePanel, which reads values, currentKey and maxWidth for
    /// all of its layout. values should hold at least two keys, because slot spacing divides by
    /// values.Count - 1.
    /// </summary>
    public static SlideSelector CreateNew(Type _onChangeEvent, Dictionary<string, object> _values, string _currentKey, float _width, bool _showReadout)
    {
        GameObject panelObject = new GameObject("SlideSelector " + _onChangeEvent);
        SlideSelector newThing = (SlideSelector)panelObject.AddComponent(typeof(SlideSelector));
        newThing.onChangeEvent = _onChangeEvent;
        newThing.values = _values;
        newThing.currentKey = _currentKey;
        newThing.maxWidth = _width;
        newThing.showReadout = _showReadout;
        newThing.PopulatePanel();
        return newThing;
    }

    private void PopulatePanel()
    {
        shadowOffset = 1f / 15f;

        Color backgroundColor = new Color(0.24f, 0.12f, 0f);

        readout = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(readout);

        TextManager textManager = TextManager.getTextManager();
        string widestText = string.Empty;
        int notchSlot = 0;
        int index = 0;
        // One pass finds the widest key in the readout font and the slot index of currentKey. If
        // currentKey is absent, notchSlot stays 0.
        foreach (string keyValue in values.Keys)
        {
            if (textManager.StringWidth(widestText, readout.Font) < textManager.StringWidth(keyValue, readout.Font))
            {
                widestText = keyValue;
            }

            if (keyValue == currentKey)
            {
                notchSlot = index;
            }

            index++;
        }

        // The readout briefly holds the widest key, so readout.Width, which places the left brace,
        // fits every label. It is switched to currentKey further down.
        readout.Text = widestText;
        readout.transform.localPosition = new Vector3(0f, readout.Height, -.1f);

        SpriteBase braceLeftN = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE000, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftP = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE001, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftS = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE002, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftI = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE003, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftBG = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE018, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftBY = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE019, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftBO = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01a, 14f / 15f, 14f / 15f);
        SpriteBase braceLeftBI = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01b, 14f / 15f, 14f / 15f);

        // Each of the four brace states gets an overlay child drawn just in front at z -.01. The
        // left and right braces share the same base sprites and differ only in their overlays.
        braceLeftN.AddChild(braceLeftBG);
        braceLeftBG.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceLeftP.AddChild(braceLeftBY);
        braceLeftBY.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceLeftS.AddChild(braceLeftBO);
        braceLeftBO.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceLeftI.AddChild(braceLeftBI);
        braceLeftBI.transform.localPosition = new Vector3(0f, 0f, -.01f);

        braceLeft = ButtonBase.CreateNew(14f / 15f, 14f / 15f, braceLeftN, braceLeftP, braceLeftS, braceLeftI);
        SpriteBase braceRightN = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE000, 14f / 15f, 14f / 15f);
        SpriteBase braceRightP = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE001, 14f / 15f, 14f / 15f);
        SpriteBase braceRightS = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE002, 14f / 15f, 14f / 15f);
        SpriteBase braceRightI = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE003, 14f / 15f, 14f / 15f);
        SpriteBase braceRightBG = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01c, 14f / 15f, 14f / 15f);
        SpriteBase braceRightBY = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01d, 14f / 15f, 14f / 15f);
        SpriteBase braceRightBO = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01e, 14f / 15f, 14f / 15f);
        SpriteBase braceRightBI = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE01f, 14f / 15f, 14f / 15f);

        braceRightN.AddChild(braceRightBG);
        braceRightBG.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceRightP.AddChild(braceRightBY);
        braceRightBY.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceRightS.AddChild(braceRightBO);
        braceRightBO.transform.localPosition = new Vector3(0f, 0f, -.01f);
        braceRightI.AddChild(braceRightBI);
        braceRightBI.transform.localPosition = new Vector3(0f, 0f, -.01f);

        braceRight = ButtonBase.CreateNew(14f / 15f, 14f / 15f, braceRightN, braceRightP, braceRightS, braceRightI);

        AddChild(braceLeft);
        AddChild(braceRight);

        // The -1 and +1 passed here are step directions, in the same sign convention MoveSlider
        // uses for _diff.
        braceLeft.AddEvent(InputEventType.MouseRelease, typeof(SlideChangeEvent), this, -1);
        braceRight.AddEvent(InputEventType.MouseRelease, typeof(SlideChangeEvent), this, 1);

        // The left brace sits .2 past the readout, whose width is still that of the widest key.
        // The right brace ends flush at maxWidth.
        braceLeft.transform.localPosition = new Vector3(readout.Width + .2f, 0f, -.1f);
        braceRight.transform.localPosition = new Vector3(maxWidth - braceRight.Width, 0f, -.1f);

        slideLeftMax = braceLeft.transform.localPosition.x + braceLeft.Width;

        // The track line runs from 1/3 right of the left brace's edge to 1.5 short of the right
        // brace's x. It is centred on the brace height and sits behind the buttons at z .05.
        bgLine = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(530f, 127f, 594f, 137f), braceRight.transform.localPosition.x - braceLeft.transform.localPosition.x - 1.5f, 1f / 3f, 15, 0, false);
        AddChild(bgLine);
        bgLine.transform.localPosition = new Vector3(braceLeft.transform.localPosition.x + braceLeft.Width + 1f / 3f, braceLeft.transform.localPosition.y + (braceLeft.Height / 2f) - (bgLine.Height / 2f), .05f);

        SpriteBase notchN = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE000, 14f / 15f, 14f / 15f);
        SpriteBase notchP = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE001, 14f / 15f, 14f / 15f);
        SpriteBase notchS = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE002, 14f / 15f, 14f / 15f);
        SpriteBase notchI = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0xE003, 14f / 15f, 14f / 15f);
        notch = ButtonBase.CreateNew(14f / 15f, 14f / 15f, notchN, notchP, notchS, notchI);
        AddChild(notch);
        // The notch reports a press with true, and any end of the press (release, aborted drag or
        // drag release) with false.
        notch.AddEvent(InputEventType.MouseClick, typeof(SlideScrollEvent), this, true);
        notch.AddEvent(InputEventType.MouseRelease, typeof(SlideScrollEvent), this, false);
        notch.AddEvent(InputEventType.MouseDragAborted, typeof(SlideScrollEvent), this, false);
        notch.AddEvent(InputEventType.MouseDragRelease, typeof(SlideScrollEvent), this, false);

        notch.PlaySounds = false;

        // Subtracting notch.Width keeps the notch's right edge against the right brace on the last
        // slot. Example: maxWidth 10, buttons 14/15 wide, left brace at 3 gives slideLeftMax ≈
        // 3.933, slideRightMax ≈ 8.133 and slideSpace 4.2.
        slideRightMax = maxWidth - braceRight.Width - notch.Width;
        slideSpace = slideRightMax - slideLeftMax;

        notchList = new List<SpriteBase>();

        // Ticks go only at slots 1 to Count - 2, each centred where the notch's midpoint would be.
        // With five keys and slideSpace 4.2 the spacing is 1.05, giving three ticks.
        for (int i = 1; i < values.Count - 1; i++)
        {
            SpriteBase notchDisplay = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f / 30f, .4f, false);
            AddChild(notchDisplay);
            notchDisplay.transform.localPosition = new Vector3(slideLeftMax + (i * (slideSpace / (values.Count - 1))) + (notch.Width / 2f), braceLeft.transform.localPosition.y + (braceLeft.Height / 2f) - (notchDisplay.Height / 2f), .05f);
            notchDisplay.SetColor(backgroundColor, 0f);
            notchList.Add(notchDisplay);
        }

        // The notch starts at currentKey's slot. For example, slot 2 of five keys gives
        // slideLeftMax + 2.1 + 1/15.
        float notchPosition = slideLeftMax + (notchSlot * (slideSpace / (values.Count - 1))) + shadowOffset;

        notch.transform.localPosition = new Vector3(notchPosition, 0f, -.1f);

        // The readout now shows the current key, raised above the braces by half of each one's
        // height.
        readout.Text = currentKey;
        readout.transform.localPosition = new Vector3(0f, braceLeft.Height / 2f + readout.Height / 2f, -.1f);

        Width = maxWidth;
        Height = braceLeft.Height;
    }

    public override void Update()
    {
        // While pressed, finds the slot whose centre is nearest the mouse x, measured from this
        // object's world x, then snaps the notch there and reports that key.
        if (clickedDown)
        {
            Vector3 mousePos = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
            float relativeX = mousePos.x - transform.position.x;

            string clossetKey = string.Empty;
            int clossetIndex = 0;
            // Starting threshold. A slot is taken only if it is closer than the best so far, so on
            // a tie the earlier key wins.
            float coverDistance = 100f;

            int notchDivide = values.Count - 1;

            int i = 0;

            foreach (string keyValue in values.Keys)
            {
                // A slot's centre is its left x plus half the notch width, the same point where
                // the ticks are drawn. Example: slideLeftMax 3.933 and spacing 1.05 put centres at
                // 4.4, 5.45, 6.5 and so on; a mouse at 6.1 picks slot 2 (distance .4) over slot 1
                // (.65).
                float comparisonDistance = Mathf.Abs(relativeX - (slideLeftMax + (i * (slideSpace / notchDivide)) + (notch.Width / 2f)));
                if (comparisonDistance < coverDistance)
                {
                    clossetKey = keyValue;
                    clossetIndex = i;
                    coverDistance = comparisonDistance;
                }
                i++;
            }

            float notchPosition = slideLeftMax + (clossetIndex * (slideSpace / notchDivide)) + shadowOffset;

            string readoutText = clossetKey;

            if (readout.Text != readoutText)
            {
                readout.Text = readoutText;
            }

            notch.transform.localPosition = new Vector3(notchPosition, notch.transform.localPosition.y, notch.transform.localPosition.z);

            // Runs every frame while dragging; ChangeValue filters out repeats of the same key.
            ChangeValue(clossetKey);
        }
    }

    /// <summary>
    /// Queues one onChangeEvent built from the selected key's dictionary value, not from the key
    /// itself, then records the key. A repeat of currentKey does nothing. valueKey must be a key of
    /// values.
    /// </summary>
    private void ChangeValue(string valueKey)
    {
        if (currentKey != valueKey)
        {
            GameEvent changeEvent = (GameEvent)InstanceBuilder.Build(onChangeEvent, values[valueKey]);
            EventManager.AddEvent(changeEvent);
            currentKey = valueKey;
        }
    }

    public void ClickSlider()
    {
        clickedDown = true;
    }

    public void ReleaseSlider()
    {
        clickedDown = false;
    }

    /// <summary>
    /// Steps one slot left for a negative _diff or right for a positive one, and stays put at
    /// either end or for zero. It is ignored during a drag, so the mouse path keeps control.
    /// </summary>
    public void MoveSlider(int _diff)
    {
        if (!clickedDown)
        {
            int valueIndex = -1;
            int nextIndex = -1;
            // nextString defaults to currentKey, so a step past either end reselects the current
            // key and ChangeValue sends nothing.
            string nextString = currentKey;

            bool matchFlag = false;
            int currentIterator = 0;
            // currentString trails one key behind the loop, so it holds the previous key when
            // currentKey is reached.
            string currentString = currentKey;

            foreach (string keyValue in values.Keys)
            {
                // If matchFlag was set on the previous pass, this key is the one after currentKey.
                // Example: with keys A, B, C and B current, +1 picks C at index 2, and -1 picks A
                // at index 0 from currentString.
                if (matchFlag)
                {
                    nextIndex = currentIterator;
                    nextString = keyValue;
                    matchFlag = false;
                }

                if (keyValue == currentKey)
                {
                    valueIndex = currentIterator;
                    nextIndex = valueIndex;

                    // The currentIterator > 0 test stops the first key from stepping left.
                    if (_diff < 0 && currentIterator > 0)
                    {
                        nextIndex = valueIndex - 1;
                        nextString = currentString;
                    }

                    if (_diff > 0)
                    {
                        matchFlag = true;
                    }
                }

                currentIterator++;
                currentString = keyValue;
            }

            int notchDivide = values.Count - 1;

            // Uses the same slot formula as PopulatePanel and Update, including shadowOffset.
            float notchPosition = slideLeftMax + (nextIndex * (slideSpace / notchDivide)) + shadowOffset;

            notch.transform.localPosition = new Vector3(notchPosition, notch.transform.localPosition.y, notch.transform.localPosition.z);

            if (readout.Text != nextString)
            {
                readout.Text = nextString;
            }

            ChangeValue(nextString);
        }
    }
}
