/*
 * Switches a set of ToggleButtons so that turning one on through the group turns the others off.
 * AddButton registers, on each button's toggle input, a ToggleGroupClickEvent built with this
 * group and that button, and RemoveButton takes it off again. Each method walks the list and drops
 * null entries in place, which also covers destroyed Unity objects, since those compare equal to
 * null. FireToggleOff chooses between the full toggle FireEvent, which runs the button's toggle
 * events and redraws it, and the plain ToggledOn setter, which does neither.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ToggleButtonGroup
{
    protected List<ToggleButton> buttons;

    protected bool fireToggleOff = true;

    public ToggleButtonGroup()
    {
        buttons = new List<ToggleButton>();
    }

    public int Count { get { return buttons.Count; } }

    public bool FireToggleOff { get { return fireToggleOff; } set { fireToggleOff = value; } }

    /// <summary>
    /// Duplicates are ignored, so this method never registers the group event twice on one button.
    /// </summary>
    public void AddButton(ToggleButton _button)
    {
        if (!buttons.Contains(_button))
        {
            buttons.Add(_button);
            _button.AddEvent(_button.ToggleEventType, typeof(ToggleGroupClickEvent), new object[] { this, _button });
        }
    }

    public void RemoveButton(ToggleButton _button)
    {
        if (buttons.Contains(_button))
        {
            buttons.Remove(_button);
            _button.RemoveEvent(_button.ToggleEventType, typeof(ToggleGroupClickEvent));
        }
    }

    public void ToggleOtherButtonsOff(ToggleButton _button)
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
            {
                if (buttons[i] != _button)
                {
                    if (fireToggleOff)
                        buttons[i].FireEvent(MouseEventToggles.toggledOff);
                    else
                        buttons[i].ToggledOn = false;
                }
            }
            else
            {
                // Stepping back after RemoveAt keeps the element that moved into slot i from being
                // skipped.
                buttons.RemoveAt(i);
                i--;
            }
        }

        RefreshAll();
    }

    /// <summary>
    /// If _button is not in the group, the others are still turned off and none is turned on.
    /// </summary>
    public void ToggleButtonOn(ToggleButton _button)
    {
        int toggleIndex = -1;
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
            {
                if (buttons[i] != _button)
                {
                    if(fireToggleOff)
                        buttons[i].FireEvent(MouseEventToggles.toggledOff);
                    else
                        buttons[i].ToggledOn = false;
                }
                else
                    toggleIndex = i;
            }
            else
            {
                buttons.RemoveAt(i);
                i--;
            }

        }

        if( toggleIndex >= 0 )
        {
            if (fireToggleOff)
                buttons[toggleIndex].FireEvent(MouseEventToggles.toggledOn);
            else
                buttons[toggleIndex].ToggledOn = true;
        }

        RefreshAll();
    }

    /// <summary>
    /// With fireToggleOff, FireEvent already turns each button off and redraws it; the setter and
    /// MouseOut after it also cover the case where no events are fired.
    /// </summary>
    public void ToggleAllOff()
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
            {
                if (fireToggleOff)
                    buttons[i].FireEvent(MouseEventToggles.toggledOff);

                buttons[i].ToggledOn = false;
                buttons[i].MouseOut();
            }
            else
            {
                buttons.RemoveAt(i);
                i--;
            }
        }
    }
    
    public void RefreshAll()
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
            {
                buttons[i].MouseOut();
            }
            else
            {
                buttons.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// No range check; an index outside 0 to Count - 1 makes the list throw.
    /// </summary>
    public ToggleButton GetButton(int index)
    {
        return buttons[index];
    }
}
