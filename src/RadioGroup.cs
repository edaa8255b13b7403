/*
 * Presents a bordered column of RadioButtons, one per dictionary entry, and turns a click into a
 * game event carrying the chosen value. Setup fills the options and buttons arrays in step, so a
 * button's id is also its index into options. ChangeSelection builds an instance of eventType with
 * the chosen value as its only constructor argument and queues it. It then moves the selected look
 * from the old button to the new one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RadioGroup : DDGameObject
{
	private RadioButton[] buttons;
	private object[] options;
	/// <summary>
	/// Stays 0 when no option value equals the initial selection passed to Setup.
	/// </summary>
	private int selectedOption = 0;
	private SectionBorder border;
	
    private Type eventType;
	
	
	public int SelectedOption
	{
		get { return selectedOption; }
	}
	
	public static RadioGroup CreateNew(float _width, string _headerText, Type _eventType, Dictionary<string,object> _options, object _selectedOption)
	{
		RadioGroup rGroup = new GameObject("RadioGroup").AddComponent<RadioGroup>();
		rGroup.Width = _width;
        rGroup.eventType = _eventType;
		rGroup.Setup( _headerText, _options, _selectedOption);
		return rGroup;
	}
	
	private void Setup( string _headerText, Dictionary<string,object> _options, object _selectedOption )
	{
		// One unit per option plus 1.3 for header and margin; three options give a height of 4.3.
		Height = 0.8f + _options.Count * 1f + 0.5f;
		border = SectionBorder.CreateNew(Width, Height, _headerText);
		AddChild(border);
		border.LocalPosition = Vector3.zero;
		
		options = new object[_options.Count];
		buttons = new RadioButton[_options.Count];
		
		int index = 0;
		foreach ( KeyValuePair<string,object> option in _options )
		{
			options[index] = option.Value;
			buttons[index] = RadioButton.CreateNew( option.Key, width - 0.6f, this, index );
			AddChild(buttons[index]);
			// With three options (Height 4.3) the buttons sit at y 3, 2 and 1, all at x 0.5.
			buttons[index].LocalPosition = new Vector3( -0.5f + 1, Height - 0.8f - index * 1f - 0.5f );
			// Uses Equals, so value types such as enums and ints match by value; the last matching
			// entry becomes selectedOption.
			if ( option.Value.Equals( _selectedOption ) ) //found the subject
			{
				buttons[index].LookSelected(false);
				selectedOption = index;
			}
			index++;
		}
	}
	
	public void ChangeSelection( int buttonIndex )
	{
        // The event is queued even when the clicked button is already selected.
        EventManager.AddEvent((GameEvent)InstanceBuilder.Build(eventType, new object[] { options[buttonIndex] }));
		// The old button is deselected before the new one is selected, so clicking the current
		// choice still ends with the selected look.
		buttons[selectedOption].LookDeselected(false);
		buttons[buttonIndex].LookSelected(true);
		selectedOption = buttonIndex;
	}
}
