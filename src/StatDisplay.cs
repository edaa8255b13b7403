using System;
using UnityEngine;

// This is a generic container for some kind of picture and a number. It's general enough to be used for the damage and resist screen, however.

public class StatDisplay : DDGameObject // The displays that are used to show a bunch of our stats, STRENGTH: 10, DEXTERITY: 13, etc. on screens like the character screen.
{
    protected ButtonBase imageButton;   // A button with the image of whatever stat it is.
    protected TextMeshBase labelText;   // A number associated with for example the enemy's strength, spell power, health, damage, etc.
    protected Boolean horizontal;

    protected StatDisplay() { }

    /// <summary>
    /// Setting this moves the label either to the right of the icon (horizontal) or roughly centred
    /// below it. The label must already exist before this is set.
    /// </summary>
    public bool Horizontal
    {
        get { return horizontal; }
        set
        {
            horizontal = value;
            if (horizontal)// Position the text.
            {
                labelText.transform.localPosition = new Vector3(1f, Height / 2f + labelText.Height / 2f - 0.04f, -1.25f);
            }
            else
            {
                labelText.transform.localPosition = new Vector3(Width / 2f - labelText.Width / 2f - 0.05f, 0.1f, -1.25f);
            }
        }
    }

    public virtual string Text     // The text that shows (ex: HEALTH 10/20)
    {
        get
        {
            if (labelText != null)
            {
                return labelText.Text;
            }
            return string.Empty;
        }

        set
        {
            if (labelText != null)
            {
                labelText.Text =  value;
            }
        }
    }

    public virtual Color TextColor
    {
        get
        {
            if (labelText != null)
            {
                return labelText.DefaultColor;
            }
            return new Color();
        }

        set
        {
            if (labelText != null)
            {
                labelText.DefaultColor = value;
            }
        }
    }

    // Shortcut methods to the contained button.
    public string ToolTip
    {
        get { return imageButton.ToolTip; }
        set { imageButton.ToolTip = value; }
    }
    public ButtonBase ImageButton
    {
        get { return imageButton; }
    }

    // Create with a vector4 image sprite path.
    public static StatDisplay CreateNew(string _spriteName)
    {
        GameObject go = new GameObject();
        StatDisplay statDisplay = (StatDisplay)go.AddComponent(typeof(StatDisplay));
        statDisplay.Width = 1.0f;
        statDisplay.Height = 1.0f;

        statDisplay.imageButton = ButtonBase.CreateNew(1.0f, 1.0f, _spriteName, _spriteName, _spriteName, new Vector4(0f, 0f, 20f, 20f));
        statDisplay.AddChild(statDisplay.imageButton);
        statDisplay.imageButton.transform.localPosition = new Vector3(0, 0, 0);

        statDisplay.labelText = TextMeshBase.CreateNew();
        statDisplay.AddChild(statDisplay.labelText);
        // The label is given one character so its line Height can be measured for the starting
        // position, and is then emptied again.
        statDisplay.labelText.Text = "1";
        statDisplay.labelText.transform.localPosition = new Vector3(statDisplay.Width, (statDisplay.Height / 2f + (statDisplay.labelText.Height) / 2f), -1.25f);
        statDisplay.labelText.Text = string.Empty;
        statDisplay.TextColor = Color.white;

        // Setting Horizontal at the end overrides the position set just above.
        statDisplay.Horizontal = true;

        return statDisplay;
    }

    // Create with an integer sprite name
    public static StatDisplay CreateNew(int _spriteNumber)
    {
        return CreateNew(_spriteNumber, "fonts/Arial 24");
    }

    // Create with an integer sprite name and text font path
    public static StatDisplay CreateNew(int _spriteNumber, string _fontPath)
    {
        GameObject go = new GameObject();
        StatDisplay statDisplay = (StatDisplay)go.AddComponent(typeof(StatDisplay));
        statDisplay.Width = 1.0f;
        statDisplay.Height = 1.0f;


        // The sprite is sized to the display's 1x1 bounds before being wrapped in a button.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNumber, statDisplay.Width, statDisplay.Height);

        // Only the normal-state sprite is given; the other two are null.
        statDisplay.imageButton = ButtonBase.CreateNew(1.0f, 1.0f, sprite, null, null);
        statDisplay.AddChild(statDisplay.imageButton);
        statDisplay.imageButton.transform.localPosition = new Vector3(0, 0, 0);
        statDisplay.imageButton.PlaySounds = false;

        statDisplay.labelText = TextMeshBase.CreateNew(_fontPath);
        statDisplay.AddChild(statDisplay.labelText);
        statDisplay.labelText.Text = "1";
        statDisplay.labelText.transform.localPosition = new Vector3(statDisplay.Width, (statDisplay.Height / 2f + (statDisplay.labelText.Height) / 2f), -1.25f);
        statDisplay.labelText.Text = string.Empty;
        statDisplay.TextColor = Color.white;

        statDisplay.Horizontal = true;
        return statDisplay;
    }

    public void SetPopupText(string _popupText)
    {

    }
}
