/*
 * Shows a row of race buttons for the race-and-class choice step. They are drawn from a fixed pool
 * that PopulatePanel creates once and parks off screen. SetState builds the row only while the
 * kingdom is in RaceClassChoice with its selection collated and the buttons list is empty. Leaving
 * that state hides the panel and clears the list, so the next entry rebuilds it from the current
 * buildings. While building, each button is given its race, tooltip, icon, click event and
 * RaceGroup membership. Buttons whose race the active quest excludes are disabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RaceChoicePanel : InfoPanelBase
{
    /// <summary>
    /// Holds the pooled buttons currently in use, in row order. It is empty until SetState builds
    /// the row, and again after SetState leaves the state.
    /// </summary>
    private List<PrepOverlayToggleButton> buttons;

    private TextMeshBase label;

    private DDGameObject container;

    /// <summary>
    /// The pool of NumPlayerRaces buttons, created once in PopulatePanel. Entries are reused across
    /// rebuilds and never destroyed.
    /// </summary>
    private List<PrepOverlayToggleButton> raceButtons;
    private static RaceChoicePanel myPanel;

    public List<PrepOverlayToggleButton> Buttons
    {
        get 
        {
            return this.buttons; 
        }
    }

    public static RaceChoicePanel CreateNew()
    {
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("RaceChoicePanel");
            myPanel = (RaceChoicePanel)gameObject.AddComponent(typeof(RaceChoicePanel));
            myPanel.PopulatePanel();
        }
        // RefreshPanel runs on every call, including the first one after PopulatePanel.
        myPanel.RefreshPanel();
        return myPanel;
    }

    public void SetState(KingdomState _currentState)
    {
        if (_currentState == KingdomState.RaceClassChoice && KingdomManager.kingdom.RaceClassSelectionCollated)
        {
            this.Visible = true;
            // The container is created once, on the first visible call, and then reused.
            if (this.container == null)
            {
                this.container = DDGameObject.CreateNew(1f, 1f);
                this.AddChild(this.container);
            }
            this.container.transform.localPosition = new Vector3(0f, 0f, 0f);
            // The row is rebuilt only when the buttons list is empty. While it has entries, later
            // calls only update the toggles and the layout below.
            if (this.buttons.Count == 0)
            {
                // Every pooled button is parked first, so buttons from an earlier build that are
                // not reused this time do not stay on screen.
                for (int i = 0; i < this.raceButtons.Count; i++)
                {
                    this.raceButtons[i].MoveOffScreen();
                }
                // The container shrinks back to 1 by 1 and then grows to fit each button as it is
                // placed.
                this.container.Width = 1f;
                this.container.Height = 1f;
                int poolIndex = 0;
                foreach (BuildingBase buildingBase in KingdomManager.kingdom.Buildings)
                {
                    if (buildingBase.RaceTypes.Count > 0)
                    {
                        // Only each building's first race is offered. poolIndex indexes the fixed pool
                        // of NumPlayerRaces buttons, so more race buildings than that would run
                        // past its end.
                        PlayerRace playerRace = (PlayerRace)InstanceBuilder.Build(buildingBase.RaceTypes[0], new object[]
                        {
                            false
                        });
                        PrepOverlayToggleButton prepOverlayToggleButton = this.raceButtons[poolIndex];
                        prepOverlayToggleButton.ButtonEnabled = true;
                        poolIndex++;
                        prepOverlayToggleButton.ToolTip = playerRace.Description;
                        prepOverlayToggleButton.raceClassType = playerRace.GetType();
                        prepOverlayToggleButton.OverlayIcon.ChangeSpriteTo(playerRace.SpriteNum, 0f);
                        this.container.AddChild(prepOverlayToggleButton);
                        if (this.buttons.Count == 0)
                        {
                            // The buttons form one row at y = 0.5. The first starts at x = 0.5,
                            // and each later one starts 0.5 to the right of the previous button's
                            // right edge.
                            prepOverlayToggleButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.5f);
                        }
                        else
                        {
                            prepOverlayToggleButton.transform.localPosition = new Vector3(this.buttons[this.buttons.Count - 1].transform.localPosition.x + this.buttons[this.buttons.Count - 1].Width + 0.5f, 0.5f, -0.5f);
                        }
                        // The container grows to the right edge of the newest button plus 0.5. For
                        // example, with three 1-wide buttons at x = 0.5, 2.0 and 3.5, the
                        // container ends 5.0 wide and 2.0 tall.
                        if (prepOverlayToggleButton.transform.localPosition.x + prepOverlayToggleButton.Width + 0.5f > this.container.Width)
                        {
                            this.container.Width = prepOverlayToggleButton.transform.localPosition.x + prepOverlayToggleButton.Width + 0.5f;
                        }
                        if (prepOverlayToggleButton.transform.localPosition.y + prepOverlayToggleButton.Height + 0.5f > this.container.Height)
                        {
                            this.container.Height = prepOverlayToggleButton.transform.localPosition.y + prepOverlayToggleButton.Height + 0.5f;
                        }
                        this.buttons.Add(prepOverlayToggleButton);
                        KingdomManager.kingdom.RaceGroup.AddButton(prepOverlayToggleButton);
                        // The old RaceChoiceEvent is removed before the new one is added, so a
                        // reused button carries only this race's handler.
                        prepOverlayToggleButton.RemoveEvent(InputEventType.MouseRelease, typeof(RaceChoiceEvent));
                        prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(RaceChoiceEvent), new object[]
                        {
                            buildingBase.RaceTypes[0],
                            playerRace.Name
                        });
                        // If the active quest has a race list, any race not on it is shown but
                        // disabled. With no active quest, or an empty list, every race stays
                        // enabled.
                        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null && InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Count > 0 && !InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Contains(prepOverlayToggleButton.raceClassType))
                        {
                            prepOverlayToggleButton.ButtonEnabled = false;
                        }
                    }
                }
            }
            // The button whose race matches the stored RaceChoice is toggled on. No other button's
            // toggle is changed here.
            foreach (PrepOverlayToggleButton button in this.buttons)
            {
                if (button.raceClassType == InfoCarrier.GetInfoCarrier().RaceChoice)
                {
                    button.ToggledOn = true;
                    button.MouseOut();
                }
            }
            if (this.buttons.Count > 0)
            {
                // The label sits above the container, and the background, 18 wide, reaches 0.5
                // above the label. The container is then centred horizontally, and the background
                // is drawn at half opacity.
                this.label.transform.localPosition = new Vector3(0.5f, this.container.transform.localPosition.y + this.container.Height + this.label.Height, -0.5f);
                this.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), 18f, this.label.transform.localPosition.y + 0.5f);
                this.container.transform.localPosition = new Vector3(this.Width / 2f - this.container.Width / 2f, 0f, 0f);
                SpriteBase spriteBase = this.backGround as SpriteBase;
                if (spriteBase != null)
                {
                    spriteBase.SetColor(new Color(1f, 1f, 1f, 0.5f), 0f);
                }
            }
            return;
        }
        this.Visible = false;
        // Parking the buttons and clearing the list is what makes the next entry into the state
        // rebuild the row.
        foreach (PrepOverlayToggleButton button in this.buttons)
        {
            button.MoveOffScreen();
        }
        this.buttons.Clear();
    }

    protected override void PopulatePanel()
    {
        this.buttons = new List<PrepOverlayToggleButton>();
        this.label = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild(this.label);
        this.label.Text = this.textManager.GetText("ChoicePanelHeader_Race");
        this.raceButtons = new List<PrepOverlayToggleButton>();
        for (int i = 0; i < KingdomObject.NumPlayerRaces; i++)
        {
            // Each pooled button starts with a placeholder icon and a
            // CheckRaceClassRestrictionEvent handler. That handler is added only here, so it stays
            // on the button across rebuilds.
            PrepOverlayToggleButton prepOverlayToggleButton = PrepOverlayToggleButton.CreateNew(PrepType.Race);
            prepOverlayToggleButton.Visible = true;
            prepOverlayToggleButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(22528, 1f, 1f, 0f);
            prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(CheckRaceClassRestrictionEvent), new object[0]);
            prepOverlayToggleButton.MoveOffScreen();
            this.raceButtons.Add(prepOverlayToggleButton);
        }
    }
}
