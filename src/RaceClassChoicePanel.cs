/*
 * Shows one button for each race-to-class pairing that the kingdom's buildings offer. Each button
 * sets both a race and a class. Like the race-only panel, it draws buttons from a fixed pool built
 * once by PopulatePanel. SetState rebuilds the row only in the RaceClassChoice state with the
 * selection collated and the buttons list empty. Leaving the state parks and clears the buttons.
 * Each button joins both RaceGroup and ClassGroup and fires three click events. Buttons are
 * disabled against the active quest's viable classes, or, when no dungeon is set, the quest's
 * classList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RaceClassChoicePanel : InfoPanelBase
{
    /// <summary>
    /// Holds the pooled buttons in use, one per pairing, in building order and then in each
    /// building's dictionary order.
    /// </summary>
    private List<PrepOverlayToggleButton> buttons;

    private TextMeshBase label;

    private DDGameObject container;
    private static RaceClassChoicePanel myPanel;

    /// <summary>
    /// The pool of NumMonsterRaces buttons. Despite its name, each entry here represents a
    /// race-and-class pairing.
    /// </summary>
    private List<PrepOverlayToggleButton> raceButtons;

    public System.Collections.Generic.List<PrepOverlayToggleButton> Buttons
    {
        get 
        {
            return this.buttons; 
        }
    }

    public static RaceClassChoicePanel CreateNew()
    {
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("RaceClassChoicePanel");
            myPanel = (RaceClassChoicePanel)gameObject.AddComponent(typeof(RaceClassChoicePanel));
            myPanel.PopulatePanel();
        }
        myPanel.RefreshPanel();
        return myPanel;
    }

    public void SetState(KingdomState _currentState)
    {
        // Outside this state, or before the selection is collated, the panel hides and releases
        // its buttons in the else branch.
        if (_currentState == KingdomState.RaceClassChoice && KingdomManager.kingdom.RaceClassSelectionCollated)
        {
            this.Visible = true;
            if (this.container == null)
            {
                this.container = DDGameObject.CreateNew(1f, 1f);
                this.AddChild(this.container);
            }
            this.container.transform.localPosition = new Vector3(0f, 0f, 0f);
            // The row is rebuilt only when no buttons are held. Calls after that only refresh the
            // toggle states and the layout.
            if (this.buttons.Count == 0)
            {
                for (int i = 0; i < this.raceButtons.Count; i++)
                {
                    this.raceButtons[i].MoveOffScreen();
                }
                // The container is reset to 1 by 1 before the row is laid out. It then grows to
                // enclose each button placed in it.
                this.container.Width = 1f;
                this.container.Height = 1f;
                int poolIndex = 0;
                foreach (BuildingBase buildingBase in KingdomManager.kingdom.Buildings)
                {
                    if (buildingBase.RaceClassTypes.Count > 0)
                    {
                        // Each key of RaceClassTypes is a race, and its value is the class that
                        // race pairs with in that building. A building with several pairings adds
                        // several buttons.
                        using (Dictionary<Type, Type>.KeyCollection.Enumerator raceEnumerator = buildingBase.RaceClassTypes.Keys.GetEnumerator())
                        {
                            while (raceEnumerator.MoveNext())
                            {
                                Type type = raceEnumerator.Current;
                                // The race and class instances are built only to read their names,
                                // description, sprite and type for this button.
                                PlayerRace playerRace = (PlayerRace)InstanceBuilder.Build(type, new object[]
                                {
                                    false
                                });
                                PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(buildingBase.RaceClassTypes[type]);
                                // poolIndex indexes the fixed pool of NumMonsterRaces buttons, so more
                                // pairings in total than that would run past its end.
                                PrepOverlayToggleButton prepOverlayToggleButton = this.raceButtons[poolIndex];
                                prepOverlayToggleButton.ButtonEnabled = true;
                                poolIndex++;
                                // The tooltip is a fixed prefix, the class name, a blank line and
                                // then the class description.
                                prepOverlayToggleButton.ToolTip = "!#a#!" + playerClass.Name + "\n\n" + playerClass.Description;
                                // raceClassType holds the class type, not the race. The toggle
                                // matching and quest restrictions below all compare against
                                // classes.
                                prepOverlayToggleButton.raceClassType = playerClass.GetType();
                                prepOverlayToggleButton.OverlayIcon.ChangeSpriteTo(playerClass.SpriteNumber, 0f);
                                this.container.AddChild(prepOverlayToggleButton);
                                if (this.buttons.Count == 0)
                                {
                                    prepOverlayToggleButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.5f);
                                }
                                else
                                {
                                    // The layout is the same as in the race-only panel: a single
                                    // row at y = 0.5, with a 0.5 gap between buttons and a 0.5
                                    // margin around the container.
                                    prepOverlayToggleButton.transform.localPosition = new Vector3(this.buttons[this.buttons.Count - 1].transform.localPosition.x + this.buttons[this.buttons.Count - 1].Width + 0.5f, 0.5f, -0.5f);
                                }
                                if (prepOverlayToggleButton.transform.localPosition.x + prepOverlayToggleButton.Width + 0.5f > this.container.Width)
                                {
                                    this.container.Width = prepOverlayToggleButton.transform.localPosition.x + prepOverlayToggleButton.Width + 0.5f;
                                }
                                if (prepOverlayToggleButton.transform.localPosition.y + prepOverlayToggleButton.Height + 0.5f > this.container.Height)
                                {
                                    this.container.Height = prepOverlayToggleButton.transform.localPosition.y + prepOverlayToggleButton.Height + 0.5f;
                                }
                                this.buttons.Add(prepOverlayToggleButton);
                                // The button joins both groups, because choosing it sets the race
                                // and the class at the same time.
                                KingdomManager.kingdom.RaceGroup.AddButton(prepOverlayToggleButton);
                                KingdomManager.kingdom.ClassGroup.AddButton(prepOverlayToggleButton);
                                // The handlers are removed before being added so the same pooled
                                // button does not get duplicate handlers across rebuilds.
                                prepOverlayToggleButton.RemoveEvent(InputEventType.MouseRelease, typeof(CheckRaceClassRestrictionEvent));
                                prepOverlayToggleButton.RemoveEvent(InputEventType.MouseRelease, typeof(RaceChoiceEvent));
                                prepOverlayToggleButton.RemoveEvent(InputEventType.MouseRelease, typeof(ClassChoiceEvent));
                                prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(CheckRaceClassRestrictionEvent), new object[0]);
                                // One click sends the race type and name through RaceChoiceEvent,
                                // and the paired class type and name through ClassChoiceEvent,
                                // after the restriction check.
                                prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(RaceChoiceEvent), new object[]
                                {
                                    type,
                                    playerRace.Name
                                });
                                prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(ClassChoiceEvent), new object[]
                                {
                                    buildingBase.RaceClassTypes[type],
                                    playerClass.Name
                                });
                                // The restrictions apply only while a quest is active. Without
                                // one, every pairing stays enabled.
                                if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                                {
                                    if (InfoCarrier.GetInfoCarrier().Dungeon != null)
                                    {
                                        // With a dungeon chosen, the quest's viable classes for
                                        // that dungeon decide which buttons are allowed. An empty
                                        // result restricts nothing.
                                        List<Type> viableClasses = KingdomManager.questManager.GetViableClasses(InfoCarrier.GetInfoCarrier().ActiveQuest, InfoCarrier.GetInfoCarrier().Dungeon);
                                        if (viableClasses.Count > 0 && !viableClasses.Contains(prepOverlayToggleButton.raceClassType))
                                        {
                                            prepOverlayToggleButton.ButtonEnabled = false;
                                        }
                                    }
                                    else if (InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Count > 0 && !InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Contains(prepOverlayToggleButton.raceClassType))
                                    {
                                        prepOverlayToggleButton.ButtonEnabled = false;
                                    }
                                    // During an active quest, the ClassGoatMan pairing is always
                                    // disabled, whatever the lists allow.
                                    if (buildingBase.RaceClassTypes[type] == typeof(ClassGoatMan))
                                    {
                                        prepOverlayToggleButton.ButtonEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every toggle is cleared first, so only the button matching the stored ClassChoice
            // ends up on. MouseOut is then called on each button after its toggle is set.
            foreach (PrepOverlayToggleButton button in this.buttons)
            {
                button.ToggledOn = false;
                if (button.raceClassType == InfoCarrier.GetInfoCarrier().ClassChoice)
                {
                    button.ToggledOn = true;
                }
                button.MouseOut();
            }
            // If any pairings exist, the label, background and centring are laid out as in the
            // race-only panel.
            if (this.buttons.Count > 0)
            {
                this.label.transform.localPosition = new Vector3(0.5f, this.container.transform.localPosition.y + this.container.Height + this.label.Height, -0.5f);
                this.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), 18f, this.label.transform.localPosition.y + 0.5f);
                this.container.transform.localPosition = new Vector3(this.Width / 2f - this.container.Width / 2f, 0f, 0f);
                SpriteBase spriteBase = this.backGround as SpriteBase;
                if (spriteBase != null)
                {
                    spriteBase.SetColor(new Color(1f, 1f, 1f, 0.5f), 0f);
                }
                return;
            }
            // If no building offers a pairing, the panel stays hidden. Its list also stays empty,
            // so the next call tries to build the row again.
            this.Visible = false;
            return;
        }
        else
        {
            this.Visible = false;
            foreach (PrepOverlayToggleButton button in this.buttons)
            {
                button.MoveOffScreen();
            }
            // Clearing the list here means the next entry into the state rebuilds the row from the
            // current buildings.
            this.buttons.Clear();
        }
    }

    protected override void PopulatePanel()
    {
        this.buttons = new List<PrepOverlayToggleButton>();
        this.label = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild(this.label);
        this.label.Text = this.textManager.GetText("ChoicePanelHeader_RaceClass");
        this.raceButtons = new System.Collections.Generic.List<PrepOverlayToggleButton>();
        // The pool is sized by NumMonsterRaces. Every button starts off screen with a placeholder
        // icon and a CheckRaceClassRestrictionEvent handler, which SetState later replaces along
        // with the others.
        for (int i = 0; i < KingdomObject.NumMonsterRaces; i++)
        {
            PrepOverlayToggleButton prepOverlayToggleButton = PrepOverlayToggleButton.CreateNew(PrepType.Race);
            prepOverlayToggleButton.Visible = true;
            prepOverlayToggleButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(22528, 1f, 1f, 0f);
            prepOverlayToggleButton.AddEvent(InputEventType.MouseRelease, typeof(CheckRaceClassRestrictionEvent), new object[0]);
            prepOverlayToggleButton.MoveOffScreen();
            this.raceButtons.Add(prepOverlayToggleButton);
        }
    }
}
