/*
 * Lays out a fixed row of prep toggle buttons and tracks which one is selected. CreateNew runs
 * Setup once, which creates the buttons side by side and registers each in one toggle group.
 * Refresh mirrors SelectedIndex onto the buttons, and HasPrepType looks up what the slots hold.
 */
using System;
using UnityEngine;

public class DailyPreparationPool : DDGameObject
{
    #region variablesanddeclarations
    private int poolSize = 0;

    private PrepOverlayToggleButton[] prepButtons;
    /// <summary>
    /// -1 or any other out-of-range index means no button is selected; Refresh then leaves all of
    /// them off.
    /// </summary>
    public int SelectedIndex = -1;

    private BuildingSlot selectedSlot;
    private ToggleButtonGroup toggleGroup = new ToggleButtonGroup();
    #endregion //variablesanddeclarations

    #region getset
    public BuildingSlot SelectedSlot
    {
        get
        {
            return selectedSlot;
        }

        set
        {
            selectedSlot = value;
        }
    }
    #endregion

    #region methods
    public PrepOverlayToggleButton[] GetButtons()
    {
        return prepButtons;
    }

    public static DailyPreparationPool CreateNew(int _poolSize)
    {
        DailyPreparationPool newPrepPool = new GameObject("DailyPreparationPool").gameObject.AddComponent<DailyPreparationPool>();

        newPrepPool.Setup(_poolSize);

        return newPrepPool;
    }

    private void Setup(int _poolSize)
    {
        poolSize = _poolSize;

        prepButtons = new PrepOverlayToggleButton[poolSize];

        // Presumably stops the group from raising an event when a button is switched off, since
        // the group handles both turning one button on and the others off.
        toggleGroup.FireToggleOff = false;

        for (int i = 0; i < poolSize; ++i)
        {
            prepButtons[i] = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            prepButtons[i].OverlayIcon = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
            prepButtons[i].Visible = true;
            prepButtons[i].SetParent(this);

            // Buttons are spaced 1.5 units apart along x: index 0 at 0, index 2 at 3.
            prepButtons[i].transform.localPosition += new Vector3(i * 1.5f, 0f, 0f);

            toggleGroup.AddButton(prepButtons[i]);
        }
    }

    public bool HasPrepType(Type type)
    {
        for (int i = 0; i < poolSize; ++i)
        {
            if (prepButtons[i].slotType == type)
            {
                // LockerSlot is never reported, so asking for typeof(LockerSlot) always returns
                // false.
                if(prepButtons[i].slotType == typeof(LockerSlot))
                {
                    continue;
                }

                return true;
            }
        }
        return false;
    }

    public void Refresh()
    {
        for (int i = 0; i < poolSize; ++i)
        {
            prepButtons[i].ToggledOn = false;

            if (SelectedIndex == i)
            {
                prepButtons[i].ToggledOn = true;
            }

            // Called on every button after its toggle state is set, so its hover look is redrawn
            // from the new state.
            prepButtons[i].MouseOut();
        }
    }
    #endregion //methods
}
