using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// A stat display that uses sprites for the bar instead of meshes - doesn't allow stretching, and has a "ghost" version that shows the projected status effect.
//  The old behavior can be recreated by setting the showMarkers parameter to TRUE.
public class StatBarSpriteDisplay : StatBarDisplay
{
    protected SpriteBase fillerBar;     // The portion of the bar filling empty space. Since it doesn't represent anything, it's only there to fill the void.
    protected Vector3 markerOffset;    // The offset from the actual stat position that the marker should appear at.
    protected TextMeshBase shadowText1; // The text in this bar is mostly white, so it gets four shadows.
    protected TextMeshBase shadowText2;
    protected TextMeshBase shadowText3;
    protected TextMeshBase shadowText4;
    protected TextMeshBase verticalShadowText1; // The shadows for the vertical text, set separately.
    protected TextMeshBase verticalShadowText2;
    protected TextMeshBase verticalShadowText3;
    protected TextMeshBase verticalShadowText4;
    protected Color markerColor;
    protected int shinyStyle;       // The type of shiny that this bar uses.
    protected string currentAmount;
    protected string maxAmount;

    protected StatBarSpriteDisplay() { }

    public override Color BackgroundColor   // The background color of the bar.
    {
        get
        {
            if (backgroundBar != null)  // Either the background bar, if it exists.
            {
                return backgroundBar.Material.color;
            }

            return Color.white; // Or just white.
        }
    }

    /// <summary>
    /// CurrentColor reads the preview bar and PreviewColor reads the status bar, because these
    /// sprites swap roles in UpdateBar.
    /// </summary>
    public override Color CurrentColor      // The color of the current status amount, bright!
    {
        get { return previewBar.Material.color; }
    }

    public override Color PreviewColor      // The color you will have if you agree to the deal.
    {
        get { return statusBar.Material.color; }
    }

    public Color MarkerColor     // The color of the markers that show what a status amount will progress through as you pass.
    {
        get { return markerColor; }
        set { markerColor = value; }
    }

    public Vector3 MarkerOffset  // The offset that any markers will be placed at.
    {
        get { return markerOffset; }
        set { markerOffset = value; }
    }

    public int ShinyStyle  // The type of shiny this bar will use.
    {
        get { return shinyStyle; }
        set { shinyStyle = value; }
    }

    public override string Text  // The text that shows the current stat amount above the bar.
    {
        get { return base.Text; }
        // The shadows copy the label text so the outline always matches it.
        set
        {
            base.Text = value;
            shadowText1.Text = value;
            shadowText2.Text = value;
            shadowText3.Text = value;
            shadowText4.Text = value;
        }
    }

    public override string VerticalText
    {
        get { return base.VerticalText; }
        // Writes to the vertical shadows, which exist only if the bar was created with vertical
        // text.
        set
        {
            base.VerticalText = value;
            verticalShadowText1.Text = value;
            verticalShadowText2.Text = value;
            verticalShadowText3.Text = value;
            verticalShadowText4.Text = value;
        }
    }

    public virtual Color TextOutlineColor
    {
        set
        {
            shadowText1.DefaultColor = value;
            shadowText2.DefaultColor = value;
            shadowText3.DefaultColor = value;
            shadowText4.DefaultColor = value;
        }
    }

    public virtual Color VerticalTextOutlineColor   // Set the text ouline color for the vertical text only.
    {
        set
        {
            verticalShadowText1.DefaultColor = value;
            verticalShadowText2.DefaultColor = value;
            verticalShadowText3.DefaultColor = value;
            verticalShadowText4.DefaultColor = value;
        }
    }

    // A StatBarSpriteDisplay requires:	_maxValue 		 | The maximum amount of stat available
    //									_currentValue	 | The current amount of the stat
    //									_width			 | The width of the bar
    //									_height			 | The height of the bar
    //									_backgroundSprite| The sprite for the background (Can be void)
    //									_revealSprite	 | The sprite for the mid-layer, or "Reveal" layer
    //									_topSprite		 | The sprite for the top layer, or "Conceal" layer
    //									_fillerSprite	 | The sprite (if any) for the filler bar
    //									_autoUpdateText	 | Should we automatically update text to be "current/max", or are we gonna handle it ourselves
    //									_showMarkers	 | Do we continue to show the graphical markers on this bar to represent stat changes in the future? (Defaults to false)
    public static StatBarSpriteDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, SpriteBase _backgroundSprite, SpriteBase _revealSprite, SpriteBase _topSprite, SpriteBase _fillerSprite, bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
    {
        GameObject go = new GameObject("StatBarSpriteDisplay");
        // Every part of the bar is added as a child of this object, and each layer's depth (z)
        // fixes which one draws in front.
        StatBarSpriteDisplay statBarDisplay = (StatBarSpriteDisplay)go.AddComponent(typeof(StatBarSpriteDisplay));

        statBarDisplay.Width = _width;                  // Set the width of the entire bar.
        statBarDisplay.Height = _height;
        statBarDisplay.currentValue = _currentValue;        // Sets the current amount of the stat.
        statBarDisplay.previewValue = _currentValue;        // Sets the preview amound of the stat
        statBarDisplay.maxValue = _maxValue;                // Sets the maximum amount the stat can be, if not adjustable.
        statBarDisplay.autoUpdateText = _autoUpdateText;    // Do we update the text to "CurrentValue/MaxValue" automatically, or not.
        statBarDisplay.showMarkers = _showMarkers;          // Are we showing markers, or is it peaceful?
        statBarDisplay.showVerticalText = _showVerticalText;// Are we showing the separate vertical text?
        statBarDisplay.markerOffset = new Vector3();
		statBarDisplay.adjustableMaximum = false;			// Are we adjusting the size of the bar to fit across the amount, or not? 

        // We don't have to worry about background if it doesn't exist.
        statBarDisplay.backgroundBar = _backgroundSprite;  // The sprite for the background layer.
        if (statBarDisplay.backgroundBar != null)          // Only set it up if it exists.
        {
            statBarDisplay.AddChild(statBarDisplay.backgroundBar); // Attach the background.
            statBarDisplay.backgroundBar.transform.localPosition = new Vector3(0, 0, 0);    // Place the background in the center of the normal position (0,0,0) with depth 0.
            statBarDisplay.backgroundBar.SetTextureAnchor(true, true);
        }

        // And we definitely have to worry about the non-background layers.
        statBarDisplay.statusBar = _revealSprite;
        statBarDisplay.AddChild(statBarDisplay.statusBar);
        statBarDisplay.statusBar.transform.localPosition = new Vector3(0, 0, -0.15F);
        statBarDisplay.statusBar.SetTextureAnchor(true, true);

        statBarDisplay.previewBar = _topSprite;
        statBarDisplay.AddChild(statBarDisplay.previewBar);
        statBarDisplay.previewBar.transform.localPosition = new Vector3(0, 0, -0.25F);
        statBarDisplay.previewBar.SetTextureAnchor(true, true);

        // The filler bar, if there is one.
        statBarDisplay.fillerBar = _fillerSprite;
        if (_fillerSprite != null)
        {
            statBarDisplay.AddChild(statBarDisplay.fillerBar);
            statBarDisplay.fillerBar.transform.localPosition = new Vector3(0, 0, -0.75f);
            statBarDisplay.fillerBar.SetTextureAnchor(true, true);
        }

        statBarDisplay.markers = new List<SpriteBase>();

        // The label text, with four shadow texts behind it.
        statBarDisplay.labelText = TextMeshBase.CreateNew();                // Create the parent's label text.
        statBarDisplay.AddChild(statBarDisplay.labelText);
        // The label gets a single character so it has a measurable one-line Height for placing it,
        // and is then emptied again.
        statBarDisplay.labelText.Text = "1";                              // Fill the label with something to give it 1 line's height.
        statBarDisplay.labelText.transform.localPosition = new Vector3(0.2f, statBarDisplay.previewBar.Height/2f + statBarDisplay.labelText.Height/2f, -1.5f);        // Place the text on the upper left of the statBar.
        statBarDisplay.labelText.Text = string.Empty;                                    // Set it empty again.
        statBarDisplay.TextColor = Color.white;                                         // Use the bright default.

        if (_showVerticalText)
        {
            // With vertical text on, the label moves to the upper right and the maximum number is
            // shown in a second text below it.
            statBarDisplay.labelText.transform.localPosition = new Vector3(statBarDisplay.previewBar.Width - 0.2f - statBarDisplay.labelText.Width, statBarDisplay.previewBar.Height / 2f + statBarDisplay.labelText.Height, -1.25f);        // Place the text on the upper right of the statBar.
            
            statBarDisplay.verticalText = TextMeshBase.CreateNew();                // Create the vertical text.
            statBarDisplay.AddChild(statBarDisplay.verticalText);
            statBarDisplay.verticalText.Text = "1";                              // Fill the label with something to give it 1 line's height.
            statBarDisplay.verticalText.transform.localPosition = new Vector3(statBarDisplay.previewBar.Width - 0.2f - statBarDisplay.verticalText.Width, statBarDisplay.previewBar.Height / 2f - statBarDisplay.labelText.Height, -1.25f);        // Place the text below the label on the right of the statBar.
            statBarDisplay.verticalText.Text = string.Empty;                                    // Set it empty again.
            statBarDisplay.VerticalTextColor = Color.white;                                         // Use the bright default.
        }

        statBarDisplay.shadowText1 = TextMeshBase.CreateNew();              // Create the shadow text.
        statBarDisplay.AddChild(statBarDisplay.shadowText1);
        // The four shadows are offset diagonally by one step each and pushed slightly back in z,
        // which makes an outline behind the label. They are placed in world space, so the label
        // must be placed first.
        statBarDisplay.shadowText1.transform.position = statBarDisplay.labelText.transform.position + new Vector3(-0.0333333f, -0.0333333f, 0.1f);        // Offset the shadow from the label.

        statBarDisplay.shadowText2 = TextMeshBase.CreateNew();              // Create the shadow text.
        statBarDisplay.AddChild(statBarDisplay.shadowText2);
        statBarDisplay.shadowText2.transform.position = statBarDisplay.labelText.transform.position + new Vector3(0.0333333f, -0.0333333f, 0.1f);        // Offset the shadow from the label.

        statBarDisplay.shadowText3 = TextMeshBase.CreateNew();              // Create the shadow text.
        statBarDisplay.AddChild(statBarDisplay.shadowText3);
        statBarDisplay.shadowText3.transform.position = statBarDisplay.labelText.transform.position + new Vector3(-0.0333333f, 0.0333333f, 0.1f);        // Offset the shadow from the label.
        
        statBarDisplay.shadowText4 = TextMeshBase.CreateNew();              // Create the shadow text.
        statBarDisplay.AddChild(statBarDisplay.shadowText4);
        statBarDisplay.shadowText4.transform.position = statBarDisplay.labelText.transform.position + new Vector3(0.0333333f, 0.0333333f, 0.1f);        // Offset the shadow from the label.

        // This runs after all four shadows exist, because the setter writes to each of them.
        statBarDisplay.TextOutlineColor = new Color(0f, 0f, 0f, 0.7f);


        // The vertical text gets its own four shadow texts.
        if (_showVerticalText)
        {
            statBarDisplay.verticalShadowText1 = TextMeshBase.CreateNew();              // Create the shadow text.
            statBarDisplay.AddChild(statBarDisplay.verticalShadowText1);
            statBarDisplay.verticalShadowText1.transform.position = statBarDisplay.verticalText.transform.position + new Vector3(-0.0333333f, -0.0333333f, 0.1f);        // Offset the shadow from the vertical text.

            statBarDisplay.verticalShadowText2 = TextMeshBase.CreateNew();              // Create the shadow text.
            statBarDisplay.AddChild(statBarDisplay.verticalShadowText2);
            statBarDisplay.verticalShadowText2.transform.position = statBarDisplay.verticalText.transform.position + new Vector3(0.0333333f, -0.0333333f, 0.1f);        // Offset the shadow from the vertical text.

            statBarDisplay.verticalShadowText3 = TextMeshBase.CreateNew();              // Create the shadow text.
            statBarDisplay.AddChild(statBarDisplay.verticalShadowText3);
            statBarDisplay.verticalShadowText3.transform.position = statBarDisplay.verticalText.transform.position + new Vector3(-0.0333333f, 0.0333333f, 0.1f);        // Offset the shadow from the vertical text.
    
            statBarDisplay.verticalShadowText4 = TextMeshBase.CreateNew();              // Create the shadow text.
            statBarDisplay.AddChild(statBarDisplay.verticalShadowText4);
            statBarDisplay.verticalShadowText4.transform.position = statBarDisplay.verticalText.transform.position + new Vector3(0.0333333f, 0.0333333f, 0.1f);        // Offset the shadow from the vertical text.

            statBarDisplay.VerticalTextOutlineColor = new Color(0f, 0f, 0f, 0.7f);
        }
        statBarDisplay.markerColor = Color.yellow;						// Set the default color for the markers as yellow.

		statBarDisplay.maxMarker = SpriteLoader.GetSpriteLoader().CreateBlankSprite();     // We create a new white marker for the maximum stat represented possible for this bar.
		statBarDisplay.AddChild(statBarDisplay.maxMarker);
        statBarDisplay.maxMarker.Width = 0.0333333f;
        statBarDisplay.maxMarker.Height = statBarDisplay.Height;
        // The max marker starts at the far right end of the bar; UpdateBar moves it or hides it.
        statBarDisplay.maxMarker.transform.localPosition = new Vector3((statBarDisplay.Width), 0, -0.3f);   // This marker exists on the very end of the bar, with a slightly lower depth than the other indicators.
        statBarDisplay.maxMarker.SetColor(Color.white);

        // Create the hover holder.
        statBarDisplay.hoverHolder = DDGameObject.CreateNew(1.0f, 1.0f);
        statBarDisplay.AddChild(statBarDisplay.hoverHolder);

        // Create the hover background.
        statBarDisplay.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        statBarDisplay.hoverHolder.AddChild(statBarDisplay.hoverBG);
        statBarDisplay.hoverBG.Width = 0.1f;
        statBarDisplay.hoverBG.Height = 0.1f;
        statBarDisplay.hoverBG.transform.localPosition = new Vector3(0, 0, -0.1f);
        statBarDisplay.hoverBG.SetColor(Color.white);

        // Create the hover foreground.
        statBarDisplay.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        statBarDisplay.hoverHolder.AddChild(statBarDisplay.hoverFG);
        statBarDisplay.hoverFG.Width = 0.1f;
        statBarDisplay.hoverFG.Height = 0.1f;
        statBarDisplay.hoverFG.transform.localPosition = new Vector3(0.0333333f, 0.0333333f, -0.2f);
        statBarDisplay.hoverFG.SetColor(Color.black);

        // Create the hover text.
        statBarDisplay.hoverText = TextMeshBase.CreateNew("fonts/Harmony");
        statBarDisplay.hoverHolder.AddChild(statBarDisplay.hoverText);
        statBarDisplay.hoverText.DefaultColor = Color.white;
        statBarDisplay.hoverText.Text = "1";
        statBarDisplay.hoverText.transform.localPosition = new Vector3(0.0666666f, statBarDisplay.hoverText.Height + 0.0666666f, -0.3f);
        statBarDisplay.hoverText.Text = string.Empty;

        return statBarDisplay;
    }

    /// <summary>
    /// Creates the bar without the separate vertical text.
    /// </summary>
    public static StatBarSpriteDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, SpriteBase _backgroundSprite, SpriteBase _revealSprite, SpriteBase _topSprite, SpriteBase _fillerSprite, bool _autoUpdateText, bool _showMarkers)
    {
        return CreateNew(_maxValue, _currentValue, _width, _height, _backgroundSprite, _revealSprite, _topSprite, _fillerSprite, _autoUpdateText, _showMarkers, false);
	}

    // Update the sizes of the bars, depending on their current, preview, and max values.
    public override void UpdateBar()
    {
        // With a maximum of zero both fractions stay at 1.0, so the bar draws full instead of
        // dividing by zero.
        float fractionA = 1.0f;     // Get the starting fractions
        if (maxValue != 0)
        {
            fractionA = (float)(currentValue) / (float)maxValue;
        }

        // fractionB starts as a copy of fractionA so it still holds a usable value when the
        // maximum is zero.
        float fractionB = fractionA; // Since the preview value may not exist...
        if (maxValue != 0)
        {
            fractionB = (float)(previewValue) / (float)maxValue;
        }

        // maxFraction stays 1.0 unless an adjustable maximum is exceeded; the max marker and
        // marker positions both scale by it.
        maxFraction = 1.0f; // Then set the default max fraction.
        if (adjustableMaximum == false)
        {
            // Clamp all of the fractions at 1.0
            if (fractionA > 1.0f)
            {
                fractionA = 1.0f;
            }
            if (fractionB > 1.0f)
            {
                fractionB = 1.0f;
            }
        }
        else
        {
            // adjustable maximum
            if (fractionA > 1.0f || fractionB > 1.0f)
            {
                // Normalize the larger fraction to 1.0f, and scale the other by the same amount.
                maxFraction = 1.0f / Mathf.Max(fractionA, fractionB);
                fractionA *= maxFraction;
                fractionB *= maxFraction;
            }
        }

        // Sprites are stacked by depth: background at 0, status at -0.15, preview at -0.25, so the
        // nearer preview bar covers the status bar wherever they overlap.
        if (fractionB <= fractionA) // The preview is NOT bigger than the actual amount, so we only show preview.
        {
            if (backgroundBar != null)      // If the background exists, that is.
            {
                // The background is cut to the preview length, so the part beyond the preview
                // shows no background.
                backgroundBar.Width = fractionB;
            }
            statusBar.Width = fractionA;
            previewBar.Width = fractionB;
        }
        else
        {
            // When the preview is larger, the gap between current and preview is drawn by the
            // background if one exists, or else by the status bar.
            if (backgroundBar != null)
            {
                backgroundBar.Width = fractionB;
                statusBar.Width = fractionA;
            }
            else
            {
                statusBar.Width = fractionB;
            }
            // The front bar shows the current amount here, with the longer bar behind it showing
            // the gain.
            previewBar.Width = fractionA;
        }

        if (fillerBar != null)
        {
            // The filler starts where the longer of the two bars ends and covers the rest of the
            // width. Example: fractions 0.4 and 0.7 give a filler of width 0.3 placed at 0.7 of
            // the bar width.
            float realFraction = Mathf.Max(fractionA, fractionB);     // Calculate how big the thing will be.
            fillerBar.Width = 1.0f - realFraction; // And the remainder is filler.
            // The depth of -0.75 must match the one used in CreateNew so the filler keeps its
            // place in the stack.
            fillerBar.transform.localPosition = new Vector3(this.Width * realFraction, 0, -0.75f);
        }

        if (autoUpdateText == true) // If we're automatically updating our own text, update our own text!
        {
            if (showVerticalText == false)
            {
                // This overwrites any text the caller set, whenever autoUpdateText is true.
                Text = currentValue.ToString() + "/" + maxValue.ToString();
            }
            else
            {   // We do effectively the same thing, we just need to update the text differently.
                Text = currentValue.ToString();
                // The current number follows the right end of the current bar, so its position has
                // to be worked out again each time the fraction changes.
                labelText.transform.localPosition = new Vector3(this.Width * fractionA - 0.2f - labelText.Width, Height / 2f + labelText.Height, -1.25f);
                // The shadows are set in world space from the label's new position, so they must
                // come after the label moves or they will lag one update behind.
                shadowText1.transform.position = labelText.transform.position + new Vector3(-0.0333333f, -0.0333333f, 0.1f);
                shadowText2.transform.position = labelText.transform.position + new Vector3(0.0333333f, -0.0333333f, 0.1f);
                shadowText3.transform.position = labelText.transform.position + new Vector3(-0.0333333f, 0.0333333f, 0.1f); 
                shadowText4.transform.position = labelText.transform.position + new Vector3(0.0333333f, 0.0333333f, 0.1f);  

                VerticalText = maxValue.ToString();
                // The maximum stays pinned to the right end of the bar, below the current number.
                verticalText.transform.localPosition = new Vector3(Width - 0.2f - verticalText.Width, Height / 2f, -1.25f);
                verticalShadowText1.transform.position = verticalText.transform.position + new Vector3(-0.0333333f, -0.0333333f, 0.1f);
                verticalShadowText2.transform.position = verticalText.transform.position + new Vector3(0.0333333f, -0.0333333f, 0.1f);
                verticalShadowText3.transform.position = verticalText.transform.position + new Vector3(-0.0333333f, 0.0333333f, 0.1f);
                verticalShadowText4.transform.position = verticalText.transform.position + new Vector3(0.0333333f, 0.0333333f, 0.1f);
            }
        }

        // Handle hover updates.
        hoverHolder.Visible = false;
        // The hover box is shown only while a preview differs from the current value; it is hidden
        // again first so a stale box never stays on screen.
        if (previewValue != currentValue && hoverPreviewNumber)
        {
            hoverText.Text = PreviewValue.ToString();
            hoverText.transform.localPosition = new Vector3(0.0666666f, hoverText.Height + 0.0666666f, -0.3f);
            // The background is padded around the text, and the black foreground is inset from it
            // to leave a thin white border.
            hoverBG.Width = hoverText.Width + 0.16666666666f;
            hoverBG.Height = hoverText.Height + 0.16666666666f;
            hoverFG.Width = hoverBG.Width - 0.0666666f;
            hoverFG.Height = hoverBG.Height - 0.0666666f;
            hoverHolder.Visible = true;
            if (previewValue < currentValue)
            {
                // Mathf.Min keeps the box from running past the right edge: it is centred on the
                // end of the shorter bar but never starts beyond Width minus its own width.
                hoverHolder.transform.localPosition = new Vector3(Mathf.Min(previewBar.Width - hoverBG.Width / 2.0f, Width - hoverBG.Width), previewBar.Height - 0.0666666f, -0.5f);
            }
            else
            {
                if (backgroundBar != null)
                {
                    hoverHolder.transform.localPosition = new Vector3(Mathf.Min(backgroundBar.Width - hoverBG.Width / 2.0f, Width - hoverBG.Width), backgroundBar.Height - 0.0666666f, -0.5f);
                }
                else
                {
                    hoverHolder.transform.localPosition = new Vector3(Mathf.Min(statusBar.Width - hoverBG.Width / 2.0f, Width - hoverBG.Width), statusBar.Height - 0.0666666f, -0.5f);
                }
            }
        }

        // See if we need to show the marker for the max amount.
        maxMarker.Visible = false;
        // The max marker appears only when an adjustable maximum has been exceeded and the bar has
        // been rescaled.
        if (maxFraction < 1.0f && adjustableMaximum == true)
        {
            maxMarker.Visible = true;
            maxMarker.transform.localPosition = new Vector3(this.Width * maxFraction, 0, -0.3f);
        }

        if (previewValue != currentValue && showMarkers == true)     // If we need to show markers.
        {
			// Markers are drawn only for a loss, that is when the preview is below the current
			// value.
			int numMarkers = currentValue - previewValue;	// Get the amount we need to show.
			if (numMarkers > 0)
			{
                float minWidthInBar = 0.033333333f;
                // The marker step is the loss as a share of the largest of max, current and
                // preview. It is then widened one point at a time until it is at least the minimum
                // marker width.
                float currentMarkerWidth = Width * (float)numMarkers / (float)Mathf.Max(maxValue, currentValue, previewValue);
                while (currentMarkerWidth < minWidthInBar)
				{
					numMarkers++;
                    currentMarkerWidth = Width * (float)numMarkers / (float)Mathf.Max(maxValue, currentValue, previewValue);	// Get the width of the marker
				}

				// Now, we go through creating as many markers as we need.
				int currentStatus = currentValue;
				float percent = 0;
				int i = 0;
				// Markers are placed from the current value downward. Each step removes numMarkers
				// points, so the spacing matches the numMarkers width found above.
				while (currentStatus > 0)   // Go while there's still some stat remaining to place.
				{
					// Marker sprites are created only when needed and kept in the list for reuse
					// in later updates.
					if (markers.Count <= i) // If we haven't created enough markers to handle this...
					{
						SpriteBase newMarker = SpriteLoader.GetSpriteLoader().CreateBlankSprite();     // Create a new marker.
						this.AddChild(newMarker);
						newMarker.Width = 0.0333333f;
						newMarker.Height = 0.2f;
						newMarker.SetColor(markerColor);
						markers.Add(newMarker);
					}

					percent = (float)currentStatus / (float)Mathf.Max(maxValue, currentValue, previewValue);   // Get the percentage across the bar for this marker.

					markers[i].Visible = true;
                    // The position uses the same largest-value divisor as the step size, and is
                    // then scaled by maxFraction so it lines up with a rescaled bar.
                    markers[i].LocalPosition = new Vector3(this.Width * percent * maxFraction, 0, -0.55f) + markerOffset; // Set the position of the marker... A little closer to the front. LocalPosition lets us set the position relative to the parent so it is easier to move around.

					i++;
					currentStatus -= numMarkers;	// Step down to the next marker position.

				}
				for (; i < markers.Count; i++)	// Hide any markers left over from an earlier update.
				{
					markers[i].Visible = false;
				}
			}
			else
			{
				foreach (SpriteBase marker in markers)
				{
					marker.Visible = false;
				}
			}
        }
        else
        {
            foreach (SpriteBase marker in markers)
            {
                marker.Visible = false;
            }
        }
    }
}
