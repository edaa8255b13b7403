/*
 * Horizontal bar showing an integer current value against a maximum, plus an optional preview
 * value, built from three stacked blank sprites and optional text. CreateNew lays out the sprites
 * and text. After that, every change to MaxValue, CurrentValue or PreviewValue calls UpdateBar,
 * which resizes the two fill sprites and, when enabled, rewrites the text and the hover box.
 * Setting CurrentValue also resets the preview to it, so any preview must be set afterwards.
 * SetCustomMarkers places separate tick sprites, and UpdateBar does not redo them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StatBarDisplay : DDGameObject
{
    protected int maxValue;
    protected int currentValue;
    protected int previewValue;
    protected float maxFraction;

    protected SpriteBase backgroundBar;
    /// <summary>
    /// previewBar sits in front (z -.05) of statusBar (z -.025). UpdateBar always gives previewBar
    /// the shorter fill, so the gap between the two shows statusBar's colour.
    /// </summary>
    protected SpriteBase previewBar;
    protected SpriteBase statusBar;
    protected SpriteBase hoverBG;
    protected SpriteBase hoverFG;

    protected SpriteBase maxMarker;

    /// <summary>
    /// Parent of the hover box and its text; it moves as a unit to the end of previewBar.
    /// </summary>
    protected DDGameObject hoverHolder;

    /// <summary>
    /// Reusable marker sprites for SetCustomMarkers; unused ones are hidden, never removed.
    /// </summary>
    protected List<SpriteBase> markers;

    protected TextMeshBase labelText;
    protected TextMeshBase hoverText;
    protected TextMeshBase verticalText;

    protected bool autoUpdateText;

    protected bool showMarkers;
    protected bool hoverPreviewNumber;
    protected bool showVerticalText;

    protected bool adjustableMaximum;

    public int MaxValue
    {
        get { return maxValue; }
        set 
        { 
            maxValue = value;
            UpdateBar();
        }
    }

    public int CurrentValue
    {
        get { return currentValue; }
        set
        { 
            currentValue = value;
            previewValue = currentValue;
            UpdateBar();
        }
    }

    public int PreviewValue
    {
        get { return previewValue; }
        set 
        { 
            previewValue = value;
            UpdateBar();
        }
    }

    public virtual string Text
    {
        get { return labelText.Text; }
        set { labelText.Text = value; }
    }

    /// <summary>
    /// verticalText exists only when the bar was built with _showVerticalText true, so VerticalText
    /// and VerticalTextColor need a bar built that way.
    /// </summary>
    public virtual string VerticalText
    {
        get { return verticalText.Text; }
        set { verticalText.Text = value; }
    }

    public virtual Color TextColor
    {
        get { return labelText.DefaultColor; }
        set { labelText.DefaultColor = value; }
    }

    public virtual Color VerticalTextColor
    {
        get { return verticalText.DefaultColor; }
        set { verticalText.DefaultColor = value; }
    }

    public virtual Color BackgroundColor
    {
        get { return backgroundBar.Material.color; }
        set { backgroundBar.SetColor(value, 0f); }
    }

    /// <summary>
    /// CurrentColor paints previewBar, the front fill, and PreviewColor paints statusBar, the fill
    /// behind it.
    /// </summary>
    public virtual Color CurrentColor
    {
        get { return previewBar.Material.color; }
        set { previewBar.SetColor(value, 0f); }
    }

    public virtual Color PreviewColor
    {
        get { return statusBar.Material.color; }
        set { statusBar.SetColor(value, 0f); }
    } 

    public virtual bool HoverPreviewNumber
    {
        get { return hoverPreviewNumber; }
        set { hoverPreviewNumber = value; }
    }

    public virtual bool AdjustableMaximum
    {
        get { return adjustableMaximum; }
        set { adjustableMaximum = value; }
    }

    public bool AutoUpdateText
    {
        get { return autoUpdateText; }
        set { autoUpdateText = value; }
    }

    protected StatBarDisplay()
    {
    }

    /// <summary>
    /// Fields are written straight, without the property setters, because UpdateBar would touch
    /// sprites that don't exist yet. UpdateBar runs once at the end, after the sprites exist.
    /// </summary>
    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
    {
        GameObject uiObject = new GameObject();
        StatBarDisplay newBar = (StatBarDisplay)uiObject.AddComponent(typeof(StatBarDisplay));
        
        newBar.Width = _width;
        newBar.Height = _height;
        newBar.currentValue = _currentValue;
        newBar.previewValue = _currentValue;
        newBar.maxValue = _maxValue;
        newBar.autoUpdateText = _autoUpdateText;
        newBar.showMarkers = _showMarkers;
        newBar.hoverPreviewNumber = false;
        newBar.showVerticalText = _showVerticalText;

        // Three full-size sprites stacked by z: background at 0, statusBar at -.025 and previewBar
        // at -.05. Their colours come from the background, reveal and top arguments in that order.
        newBar.backgroundBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.backgroundBar);
        newBar.backgroundBar.Width = newBar.Width;
        newBar.backgroundBar.Height = newBar.Height;
        newBar.backgroundBar.transform.localPosition = new Vector3(0f, 0f, 0f);
        newBar.backgroundBar.SetColor(_backgroundColor, 0f);

        newBar.statusBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.statusBar);
        newBar.statusBar.Width = newBar.Width;
        newBar.statusBar.Height = newBar.Height;
        newBar.statusBar.transform.localPosition = new Vector3(0f, 0f, -.025f);
        newBar.statusBar.SetColor(_revealColor, 0f);

        newBar.previewBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.AddChild(newBar.previewBar);
        newBar.previewBar.Width = newBar.Width;
        newBar.previewBar.Height = newBar.Height;
        newBar.previewBar.transform.localPosition = new Vector3(0f, 0f, -.05f);
        newBar.previewBar.SetColor(_topColor, 0f);

        newBar.markers = new List<SpriteBase>();

        newBar.labelText = TextMeshBase.CreateNew();
        newBar.AddChild(newBar.labelText);
        // Height is read while the label holds one character, and the text is cleared afterwards.
        // The label sits .2 in from the left and above the bar's middle.
        newBar.labelText.Text = "1";
        newBar.labelText.transform.localPosition = new Vector3(.2f, (newBar.Height / 2f) + (newBar.labelText.Height / 2f), -1.25f);
        newBar.labelText.Text = string.Empty;
        newBar.TextColor = Color.white;

        if (_showVerticalText)
        {
            // With vertical text, the label moves to the bar's right side one text height above
            // the middle, and the second text sits one height below the middle.
            newBar.labelText.transform.localPosition = new Vector3(newBar.Width - .2f, (newBar.Height / 2f) + (newBar.labelText.Height * 1f), -1.25f);
            newBar.verticalText = TextMeshBase.CreateNew();
            newBar.AddChild(newBar.verticalText);
            newBar.verticalText.Text = "1";
            newBar.verticalText.transform.localPosition = new Vector3(.2f, (newBar.Height / 2f) - (newBar.labelText.Height * 1f), -1.25f);
            newBar.verticalText.Text = string.Empty;
            newBar.VerticalTextColor = Color.black;
        }

        newBar.hoverHolder = DDGameObject.CreateNew(1f, 1f);
        newBar.AddChild(newBar.hoverHolder);

        newBar.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.hoverHolder.AddChild(newBar.hoverBG);
        newBar.hoverBG.Width = 1f;
        newBar.hoverBG.Height = 1f;
        newBar.hoverBG.transform.localPosition = new Vector3(0f, 0f, -.51f);
        newBar.hoverBG.SetColor(Color.white, 0f);
        // The hover box starts hidden. hoverFG is inset 1/30 on each side, so a rim of the white
        // hoverBG shows around the black face.
        newBar.hoverBG.Visible = false;

        newBar.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        newBar.hoverHolder.AddChild(newBar.hoverFG);
        newBar.hoverFG.Width = 14f/15f;
        newBar.hoverFG.Height = 14f/15f;
        newBar.hoverFG.transform.localPosition = new Vector3(1f/30f, 1f/30f, -.2f);
        newBar.hoverFG.SetColor(Color.black, 0f);
        newBar.hoverFG.Visible = false;

        newBar.hoverText = TextMeshBase.CreateNew("fonts/Harmony");
        newBar.hoverHolder.AddChild(newBar.hoverText);
        newBar.hoverText.DefaultColor = Color.white;
        newBar.hoverText.Text = "1";
        newBar.hoverText.transform.localPosition = new Vector3(1f/15f, newBar.hoverText.Height + (1f/15f), -.3f);
        newBar.hoverText.Text = string.Empty;
        newBar.hoverText.Visible = false;
        newBar.hoverHolder.LockVisibility = true;
        newBar.hoverHolder.Visible = false;

        newBar.UpdateBar();

        return newBar;
    }

    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, Color _textColor, bool _autoUpdateText, bool _showMarkers)
    {
        // Builds the same bar without vertical text, then replaces the default white label colour
        // with _textColor.
        StatBarDisplay newBar = StatBarDisplay.CreateNew(_maxValue, _currentValue, _width, _height, _backgroundColor, _revealColor, _topColor, _autoUpdateText, _showMarkers, false);
        newBar.TextColor = _textColor;
        return newBar;
    }

    public virtual void UpdateBar()
    {
        // A zero maximum shows both fills full. Fractions are capped at 1 but not floored at 0.
        float displayFraction = 1f;
        if (maxValue != 0f)
        {
            displayFraction = (float)currentValue / (float)maxValue;
        }

        float previewFraction = displayFraction;
        if (maxValue != 0f)
        {
            previewFraction = (float)previewValue / (float)maxValue;
        }

        if (displayFraction > 1f)
        {
            displayFraction = 1f;
        }

        if (previewFraction > 1f)
        {
            previewFraction = 1f;
        }

        // The longer fraction goes to statusBar behind and the shorter one to previewBar in front.
        // Example: max 10, current 6, preview 8 gives statusBar 0.8 × Width and previewBar 0.6 ×
        // Width; preview 4 gives 0.6 and 0.4.
        if (previewFraction <= displayFraction)
        {
            statusBar.Width = Width * displayFraction;
            previewBar.Width = Width * previewFraction;
        }
        else
        {
            statusBar.Width = Width * previewFraction;
            previewBar.Width = Width * displayFraction;
        }

        // Text is rewritten only when autoUpdateText is on. Normally it reads "6/10"; with
        // vertical text the label reads "6", placed .2 before the end of the current fill, and the
        // vertical text reads "10".
        if (autoUpdateText)
        {
            if (!showVerticalText)
            {
                Text = currentValue.ToString() + "/" + maxValue.ToString();
            }
            else
            {
                Text = currentValue.ToString();
                labelText.transform.localPosition = new Vector3(Width * displayFraction - .2f, (Height / 2f) + labelText.Height, -1.25f);
                VerticalText = maxValue.ToString();
            }
        }

        // The hover box is hidden on every call and shown again only with HoverPreviewNumber. It
        // shows PreviewValue, sized to the text plus .2 with the black face 1/15 smaller, and is
        // centred on previewBar's right end, the shorter of the two fills.
        hoverHolder.Visible = false;
        if (hoverPreviewNumber)
        {
            hoverText.Text = PreviewValue.ToString();
            hoverText.transform.localPosition = new Vector3(1f / 15f, hoverText.Height + (1f / 15f), -.3f);
            hoverBG.Width = hoverText.Width + .2f;
            hoverBG.Height = hoverText.Height + .2f;
            hoverFG.Width = hoverBG.Width - (1f / 15f);
            hoverFG.Height = hoverBG.Height - (1f / 15f);
            hoverHolder.Visible = true;
            hoverHolder.transform.localPosition = new Vector3(previewBar.Width - hoverBG.Width / 2f, previewBar.Height - (1f / 15f), -.5f);
        }
    }

    /// <summary>
    /// Places one yellow tick per entry at value / max(maxValue, currentValue) along the bar,
    /// reusing existing sprites and hiding leftovers. An empty list changes nothing, and UpdateBar
    /// does not move these ticks later. Example: Width 5, max 10, current 12 and a pip of 6 put the
    /// tick at x 2.5.
    /// </summary>
    public void SetCustomMarkers(List<int> _pipList)
    {
        if (_pipList.Count > 0)
        {
            int i = 0;

            for (int j = 0; j < _pipList.Count; j++)
            {
                if (markers.Count <= j)
                {
                    SpriteBase newMarker = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                    AddChild(newMarker);
                    newMarker.Width = 1f / 30f;
                    newMarker.Height = .2f;
                    newMarker.SetColor(Color.yellow, 0f);
                    markers.Add(newMarker);
                }

                float fractionLength = (float)_pipList[j] / (float)Mathf.Max(maxValue, currentValue);

                markers[j].Visible = true;
                markers[j].LocalPosition = new Vector3(Width * fractionLength, 0f, -1.1f);
                
                // i ends equal to the list length, so the next loop hides only the markers past
                // the ones just placed.
                i = j + 1;
            }

            for (int j = i; j < markers.Count; j++)
            {
                markers[j].Visible = false;
            }
        }
    }
}
