/*
 * Builds and lays out a single shared panel where the player reviews the daily run's dungeon, race
 * and class and picks preparations before starting or cancelling it. CreateNew builds the children
 * once through PopulatePanel, and RefreshPanel positions them. Any setter that changes text or
 * swaps a sprite relies on a later RefreshPanel, which Show triggers, to place the result.
 * Preparation choices are spread in order over four DailyPreparationPool rows, and GetPreparations
 * and GetPreparationsIndex read back each row's selection. When SetDailyStatus asks for a name,
 * OnGUI draws an immediate-mode text field over the name panel and forwards its text through
 * SetLeaderboardNameEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyPreparationPanel : InfoPanelBase
{
    /// <summary>
    /// A titled text block inside a bordered frame, used for the dungeon, race and class
    /// descriptions in the left column. Its Height drops to zero when the header is empty, so the
    /// blocks stacked below it move up.
    /// </summary>
    private class DescriptionBlock
    {
        /// <summary>
        /// The x padding is applied on both sides of the body, so the body loses 1 unit of width in
        /// total; the y value is the gap between header and body.
        /// </summary>
        private Vector2 bodyPadding = new Vector2(0.5f, 0);

        private SpriteBase border;
        private TextMeshBase header, body;

        /// <summary>
        /// Picks the 29-pixel-wide cell of the asset sheet that SetText cuts the frame from: type 1
        /// reads x 30 to 57, type 2 reads 59 to 86 and type 3 reads 88 to 115.
        /// </summary>
        private int borderType;

        private float width, rightMargin, leftMargin, minHeight;

        private InfoPanelBase panel;

        private Vector3 position;

        /// <summary>
        /// Body width is the column less both paddings and both margins; for the dungeon block this
        /// is 15.75 - 1 - 0 - 3 = 11.75. The border starts as a hidden blank sprite that is not
        /// attached to the panel, and the header holds placeholder text, so Height is non-zero
        /// before the first SetText.
        /// </summary>
        public DescriptionBlock(InfoPanelBase _panel, float _columnWidth, int _borderType, float _rightMargin, float _leftMargin, float _minHeight)
        {
            header = TextMeshBase.CreateNew("fonts/DDcalli_18");

            body = TextMeshBase.CreateNew("fonts/Arial 24");
            body.DefaultColor = Color.black;

            border = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);

            borderType = _borderType;
            header.Text = "HEADER";
            body.Width = _columnWidth - (bodyPadding.x * 2f) - _leftMargin - _rightMargin;

            border.Visible = false;

            leftMargin = _leftMargin;
            rightMargin = _rightMargin;
            minHeight = _minHeight;

            panel = _panel;
            width = _columnWidth;

            _panel.AddChild(header);
            _panel.AddChild(body);
        }

        /// <summary>
        /// Both texts are set first so the new frame is sized from the resulting Height. Each call
        /// destroys the old border and creates and attaches a fresh stretched sprite, but does not
        /// position it; it lands in place on the next LocalPosition assignment, which RefreshPanel
        /// performs.
        /// </summary>
        public void SetText(string _header, string _body)
        {
            border.Visible = true;

            header.Text = _header;
            body.Text = _body;

            border.Destroy();
            border = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f + (borderType * 29f), 484f, 28f + (borderType * 29f), 538f), width, Height, 9, 9, 26, 9);

            panel.AddChild(border);
        }

        /// <summary>
        /// Zero whenever the header text is empty, whatever the body holds; otherwise header
        /// height, gap, body height and 1 are summed and raised to at least minHeight. For example,
        /// a 0.6 header and a 1.0 body give 2.6, which the race and class blocks lift to 3.
        /// </summary>
        public float Height
        {
            get
            {
                if(header.Text.Length < 1)
                {
                    return 0f;
                }

                return Mathf.Max(minHeight, header.Height + bodyPadding.y + body.Height + 1f);
            }
        }

        public Vector3 LocalPosition
        {
            get
            {
                return position;
            }
            // The header sits 0.3 above the block origin. The border's top is set 0.5 above the
            // origin, or the border is moved off screen for an empty block. The body is indented
            // by padding plus left margin, placed just under the header and given the header's z.
            set
            {
                position = value;

                header.LocalPosition = value + new Vector3(bodyPadding.x, 0.3f, -0.2f);

                if(Height == 0f)
                {
                    border.MoveOffScreen();
                }
                else
                {
                    border.LocalPosition = value + new Vector3(0f, -border.Height + 0.5f, -0.1f);
                }

                body.LocalPosition = value + new Vector3(bodyPadding.x + leftMargin, -bodyPadding.y - header.Height, header.LocalPosition.z);
            }
        }
    }

    // Constants...
    private const float leftColumnPadding = 0.5f,
                        rightColumnX = 17f;


    // Singleton instance...
    private static DailyPreparationPanel myPanel;


    // Child objects...
    private DailyPreparationPool[] preparationPools;

    /// <summary>
    /// Race and class icons appear twice: the plain pair sits on the permit in the right column,
    /// and the left pair sits beside the race and class descriptions.
    /// </summary>
    private PrepOverlayButton raceButton, leftRaceButton, classButton, leftClassButton;

    private SpriteBase permitSprite, namePanel, statusBackground, contentBorder, dungeonSprite, fadeCover;

    private TextMeshBase statusText, header, flavourText, classNameText, raceNameText;

    private DescriptionBlock dungeonDescription, classDescription, raceDescription;

    private PaperTextButton playButton, cancelButton, NameButton;


    // OTHER...
    private bool needsName;
    /// <summary>
    /// Keeps the text field's contents between OnGUI calls, because the immediate-mode field
    /// returns the edited string each time it is drawn.
    /// </summary>
    private string nameLeaderboard;

    /// <summary>
    /// With Width 25 and rightColumnX 17, these come to 8 and 16.5.
    /// </summary>
    private float rightColumnWidth, leftColumnWidth;

    public DailyPreparationPanel() { }

    /// <summary>
    /// Only the first call builds the panel. Every call, the first included, re-lays it out and
    /// parks it off screen, so it stays hidden until Show runs.
    /// </summary>
    public static DailyPreparationPanel CreateNew()
    {
        if (myPanel == null)
        {
            GameObject obj = new GameObject("DailyPreparationPanel");
            myPanel = (DailyPreparationPanel)obj.AddComponent(typeof(DailyPreparationPanel));
            myPanel.PopulatePanel();
        }

        myPanel.RefreshPanel();
        myPanel.MoveOffScreen();

        return myPanel;
    }

    /// <summary>
    /// Creates every child once. Only the name panel's contents and the background are positioned
    /// here; RefreshPanel owns the rest of the layout. The four pool rows made here are what
    /// SetPreparationChoices and the selection methods iterate.
    /// </summary>
    protected override void PopulatePanel()
    {
        // Setup panel dimensions...
        preparationPools = new DailyPreparationPool[4];

        this.Width = 25f;
        this.Height = 19f;

        // The right column holds the permit, starting at x 17; the left column takes the rest,
        // less its padding.
        rightColumnWidth = Width - rightColumnX;
        leftColumnWidth = Width - leftColumnPadding - rightColumnWidth;


        // Setup background...
        fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 30f, 21f);
        fadeCover.SetColor(new Color(1f, 1f, 1f, 0.3f), 0);
        fadeCover.gameObject.AddComponent(typeof(BoxCollider));
        AddChild(fadeCover);


        // The frame spans Height - 3.3 = 15.7 units; RefreshPanel hangs it 0.7 below the top,
        // which leaves its bottom edge 2.6 above the panel's base, over the status strip.
        contentBorder = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f, 484f, 28f, 538f), leftColumnWidth, Height - 3.3f, 9, 9, 26, 9);
        AddChild(contentBorder);

        header = TextMeshBase.CreateNew("fonts/DDcalli_18");
        AddChild(header);
        header.Text = TextManager.Text("Daily_Panel_Heading");


        flavourText = TextMeshBase.CreateNew("fonts/Arial 24");
        flavourText.DefaultColor = Color.black;

        flavourText.Width = leftColumnWidth - (2f * leftColumnPadding);

        AddChild(flavourText);
        flavourText.Text = TextManager.Text("Daily_Panel_Description");


        // The three blocks share a column 0.75 narrower than the left column. The dungeon block
        // keeps a 3-unit right margin clear for the dungeon picture. The race and class bodies are
        // indented 1.5, leaving room for the left icons that RefreshPanel places at x + 0.4.
        dungeonDescription = new DescriptionBlock(this, leftColumnWidth - (0.75f), 1, 3f, 0f, 4f);
        classDescription = new DescriptionBlock(this, leftColumnWidth - (0.75f), 2, 0f, 1.5f, 3f);
        raceDescription = new DescriptionBlock(this, leftColumnWidth - (0.75f), 3, 0f, 1.5f, 3f);


        // Blank placeholder; SetDungeon destroys it and substitutes the dungeon's layer sprite.
        dungeonSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);

        AddChild(dungeonSprite);


        // The source rectangle is tall and narrow, and the quarter turn below lays the strip
        // horizontally near the panel's bottom.
        statusBackground = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(456f, 1f, 510f, 719f), 1.8f, 24f - (1f / 30f));
        statusBackground.transform.rotation = Quaternion.Euler(0f, 0f, 90f);

        AddChild(statusBackground);


        statusText = TextMeshBase.CreateNew("fonts/Arial 24");
        statusText.Width = leftColumnWidth - 0.5f;

        AddChild(statusText);
        statusText.DefaultColor = Color.red;
        statusText.Text = "This is a regular status message. Everything appears to be okay. DON'T PANIC.";


        // Sizes here are written in thirtieths, which matches the 30 pixels per unit that OnGUI
        // uses.
        permitSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f, 1f, 251f, 483f), 8f + (11f / 30f), 16f + (3f / 30f));

        AddChild(permitSprite);


        classNameText = TextMeshBase.CreateNew("fonts/DDcalli_15");
        raceNameText = TextMeshBase.CreateNew("fonts/DDcalli_15");

        raceNameText.DefaultColor = Color.black;
        classNameText.DefaultColor = Color.black;

        AddChild(classNameText);
        AddChild(raceNameText);

        // SetPreparationChoices later consumes one type per button across these rows, in row
        // order.
        for(int i = 0; i < preparationPools.Length; i++)
        {
            preparationPools[i] = DailyPreparationPool.CreateNew(3);
            preparationPools[i].SetParent(this);
        }

        // Add the buttons and their event handlers...
        playButton = PaperTextButton.CreateNew(4f, 1.5f, textManager.GetText("Kingdom_goplay_button"), 3);
        AddChild(playButton);
        playButton.Color = new Color(0.5f, 1f, 0.5f);
        playButton.AddEvent(InputEventType.MouseRelease, typeof(StartDailyEvent), new object[] { });


        cancelButton = PaperTextButton.CreateNew(4f, 1.5f, textManager.GetText("Kingdom_cancel_button"), 3);
        AddChild(cancelButton);
        cancelButton.Color = new Color(1f, 0.5f, 0.5f);
        cancelButton.AddEvent(InputEventType.MouseRelease, typeof(CancelDailyPrepEvent), new object[] { });


        needsName = false;
        nameLeaderboard = string.Empty;

        // The name prompt is built under one parent, namePanel, so SetDailyStatus can show or hide
        // all of it by moving that parent.
        namePanel = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(10f, 5f, 0);
        AddChild(namePanel);

        SpriteBase nameBox = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/DailyPanelAssetSheet", new Vector4(1f, 484f, 28f, 538f), 9.5f, 4.5f, 9, 9, 26, 9);
        namePanel.AddChild(nameBox);
        nameBox.transform.localPosition = new Vector3(namePanel.HalfWidth - nameBox.HalfWidth, namePanel.HalfHeight - nameBox.HalfHeight, -0.2f);

        TextMeshBase tb = TextMeshBase.CreateNew();
        namePanel.AddChild(tb);
        tb.DefaultColor = TextManager.DefaultTextColour;
        tb.Width = nameBox.Width - 1f;
        tb.Text = "The name your account should display as on the leaderboard (Note: This is one name for all your Kingdoms)";
        tb.transform.localPosition = new Vector3(namePanel.HalfWidth - tb.HalfWidth, namePanel.Height - 2.2f, -0.1f);

        TextMeshBase nameLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        namePanel.AddChild(nameLabel);
        nameLabel.DefaultColor = Color.white;
        nameLabel.Width = nameBox.Width - 1f;
        nameLabel.Text = "Leaderboard Name";
        nameLabel.transform.localPosition = new Vector3(nameBox.transform.localPosition.x + 0.2f, nameBox.transform.localPosition.y + nameBox.Height - 0.2f, -0.3f);

        SpriteBase cover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 30f, 21f);
        cover.SetColor(new Color(1f, 1f, 1f, 0.3f), 0);
        cover.gameObject.AddComponent(typeof(BoxCollider));
        namePanel.AddChild(cover);
        cover.transform.localPosition = new Vector3(namePanel.HalfWidth - cover.HalfWidth, namePanel.HalfHeight - cover.HalfHeight, 0.2f);

        // The OK button gets no handler here; OnGUI replaces its handlers on every call so the
        // event carries the current text.
        NameButton = PaperTextButton.CreateNew(3f, 1f, "OK", 3);
        namePanel.AddChild(NameButton);
        NameButton.transform.localPosition = new Vector3(namePanel.Width - NameButton.Width - 0.8f, 0.7f, -0.3f);

        // Leftover details...
        raceButton = PrepOverlayButton.CreateNew(PrepType.Race);
        classButton = PrepOverlayButton.CreateNew(PrepType.Class);

        raceButton.OverlayIcon = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
        classButton.OverlayIcon = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);

        raceButton.Visible = true;
        classButton.Visible = true;

        raceButton.SpriteSwitchesEnabled = false;
        classButton.SpriteSwitchesEnabled = false;

        AddChild(raceButton);
        AddChild(classButton);

        leftRaceButton = PrepOverlayButton.CreateNew(PrepType.Race);
        leftClassButton = PrepOverlayButton.CreateNew(PrepType.Class);

        leftRaceButton.OverlayIcon = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
        leftClassButton.OverlayIcon = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);

        leftRaceButton.Visible = true;
        leftClassButton.Visible = true;

        leftRaceButton.SpriteSwitchesEnabled = false;
        leftClassButton.SpriteSwitchesEnabled = false;

        AddChild(leftRaceButton);
        AddChild(leftClassButton);

        // Do the other bits as well...
        SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, Height, 2));
        backGround.LocalPosition = new Vector3(0f, 0f, 0.1f);

        Visible = true;
    }

    /// <summary>
    /// Positions everything top-down from the panel height, chaining each element off the one above
    /// it, so a change in text height moves what follows. The description order is dungeon, race,
    /// class, each one block height below the previous; a zero-height race block therefore leaves
    /// the class block directly under the dungeon block.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        contentBorder.LocalPosition = new Vector3(0.5f, Height - 0.7f - contentBorder.Height);

        header.LocalPosition = new Vector3(1f, Height - 0.9f, -0.2f);
        flavourText.LocalPosition = new Vector3(1f, header.LocalPosition.y - header.Height - 0.2f, header.LocalPosition.z);

        // Description...
        dungeonDescription.LocalPosition = flavourText.LocalPosition + new Vector3(-0.125f, -flavourText.Height - 0.6f, 0.1f);

        raceDescription.LocalPosition = dungeonDescription.LocalPosition + new Vector3(0f, -dungeonDescription.Height, 0f);
        classDescription.LocalPosition = raceDescription.LocalPosition + new Vector3(0f, -raceDescription.Height, 0f);

        // The picture is placed 2.55 in from the column's right edge, shifted left by half its own
        // width, and 1 unit lower in z than the block.
        dungeonSprite.LocalPosition = dungeonDescription.LocalPosition +
                                                new Vector3(leftColumnWidth - (2.55f) - dungeonSprite.HalfWidth, 0.2f, -1f);

        leftClassButton.LocalPosition = classDescription.LocalPosition + new Vector3(0.4f, -1.95f);
        leftRaceButton.LocalPosition = raceDescription.LocalPosition + new Vector3(0.4f, -1.95f);


        statusBackground.LocalPosition = new Vector3(0.5f + statusBackground.Width, 0.4f, 0f);
        statusText.LocalPosition = statusBackground.LocalPosition + new Vector3(-statusBackground.Width + 0.25f, 1f, -0.25f);


        // Now do the permit and it's contents...
        float permitSep = 7f / preparationPools.Length;

        permitSprite.LocalPosition = new Vector3(rightColumnX, Height - 0.2f - permitSprite.Height);

        raceNameText.LocalPosition = permitSprite.LocalPosition + new Vector3(3.75f - raceNameText.HalfWidth, 11.4f, -0.2f);
        classNameText.LocalPosition = permitSprite.LocalPosition + new Vector3(4f - classNameText.HalfWidth, 10.75f, -0.2f);

        Vector3 startPos = permitSprite.LocalPosition + new Vector3(1f + (21f / 30f), 7.35f, -0.5f);


        for (int i = 0; i < preparationPools.Length; i++)
        {
            // Rows are spread evenly over 7 units. With four pools the gap is 1.75, so the row
            // offsets from startPos are about -1.33, -3.08, -4.83 and -6.58.
            preparationPools[i].transform.localPosition = startPos + new Vector3(0f, (-i * permitSep) - 1f - (1f / 3f));
        }

        // Final extras...
        playButton.LocalPosition = startPos + new Vector3(-3f - 0f, -7.3f - playButton.Height, -1f);
        // Play hangs 7.3 plus its own height below startPos, under the last pool row, and cancel
        // sits 0.2 to its right.
        cancelButton.LocalPosition = playButton.LocalPosition + new Vector3(0.2f + playButton.Width, 0f);

        raceButton.LocalPosition = permitSprite.LocalPosition + new Vector3(0.785f, 10.1f);
        classButton.LocalPosition = permitSprite.LocalPosition + new Vector3(5.6f, 10.05f);


        // Child positions are local, so snapping the root moves the whole layout together.
        transform.position = DDGameObject.NormalisePixels(transform.position); // Ensures no artifacts are drawn....
    }

    /// <summary>
    /// Only the DailyPreparation state shows the panel; every other state moves it off screen.
    /// </summary>
    public void SetState(KingdomState _currentState)
    {
        if (_currentState == KingdomState.DailyPreparation)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    /// <summary>
    /// Centres the panel at z -2 and the fog cover at -1, then re-lays out so that text or sprites
    /// changed while hidden are placed correctly.
    /// </summary>
    public void Show()
    {
        MoveToCenterOfScreen(-2f);
        fadeCover.MoveToCenterOfScreen(-1f);
        RefreshPanel();
    }

    public void Hide()
    {
        MoveOffScreen();
    }

    // Functions dealing with preps...
    public void SetPreparationChoices(List<Type> _prepTypes)
    {
        // Types are consumed in order across all pools, row by row, so the list needs at least as
        // many entries as there are buttons in total. A shorter list makes the indexer throw
        // partway through and leaves later rows unset. Inventory item types are wrapped in a
        // LockerSlot that holds a built item; any other type must build as a BuildingSlot itself.
        // The built slot supplies the icon, the tooltip text and the object the click handler
        // carries.
        int prepCounter = 0;

        for (int j = 0; j < preparationPools.Length; j++)
        {
            PrepOverlayToggleButton[] buttons = preparationPools[j].GetButtons();

            for (int l = 0; l < buttons.Length; l++)
            {
                buttons[l].slotType = null;
            }

            for (int k = 0; k < buttons.Length; k++)
            {
                BuildingSlot obj;
                if (typeof(InventoryItem).IsAssignableFrom(_prepTypes[prepCounter]))
                {
                    obj = (LockerSlot)InstanceBuilder.Build(typeof(LockerSlot));
                    ((obj as LockerSlot).Item) = (InventoryItem)InstanceBuilder.Build(_prepTypes[prepCounter]);
                }
                else
                {
                    obj = (BuildingSlot)InstanceBuilder.Build(_prepTypes[prepCounter]);
                }

                buttons[k].slotType = _prepTypes[prepCounter];
                buttons[k].OverlayIcon.ChangeSpriteTo(obj.GetSpriteNumber(), obj.GetHueShift());

                // In mouse mode the tooltip text is set and a click raises ClickDailyPrepEvent.
                // Otherwise the tooltip is cleared and a click raises
                // PrepTooltipShowWindowDailyEvent. In both branches the handler of that type is
                // removed before the new one is added with this button's index, slot and pool.
                if(Controls.MouseMode)
                {
                    buttons[k].ToolTip = obj.ListText + "\n!#m#!" + obj.ToolTip;

                    buttons[k].RemoveEvent(InputEventType.MouseRelease, typeof(ClickDailyPrepEvent));
                    buttons[k].AddEvent(InputEventType.MouseRelease, typeof(ClickDailyPrepEvent), new object[] { k, obj, preparationPools[j] });
                }
                else
                {
                    buttons[k].ToolTip = string.Empty;


                    buttons[k].RemoveEvent(InputEventType.MouseRelease, typeof(PrepTooltipShowWindowDailyEvent));
                    buttons[k].AddEvent(InputEventType.MouseRelease, typeof(PrepTooltipShowWindowDailyEvent), new object[] { obj, buttons[k], k, preparationPools[j] });
                }

                prepCounter++;
            }
        }
    }

    /// <summary>
    /// A monster race blanks the race block, which RefreshPanel then lays out with zero height, and
    /// blanks the permit's race name; both race icons are still updated.
    /// </summary>
    public void SetRace(PlayerRace _race)
    {
        raceButton.ChangeOverlayIcon(_race.SpriteNum, 0f);
        leftRaceButton.ChangeOverlayIcon(_race.SpriteNum, 0f);

        if(_race.IsMonsterRace)
        {
            raceDescription.SetText(string.Empty, string.Empty);
            raceNameText.Text = string.Empty;
        }
        else
        {
            raceDescription.SetText(_race.Name, _race.Description);
            raceNameText.Text = _race.Name;
        }
    }

    public void SetClass(PlayerClass _class)
    {
        classButton.ChangeOverlayIcon(_class.SpriteNumber, 0f);
        leftClassButton.ChangeOverlayIcon(_class.SpriteNumber, 0f);
        classDescription.SetText(_class.Name, _class.Description);
        classNameText.Text = _class.Name;
    }

    /// <summary>
    /// The old sprite is destroyed and replaced by the dungeon's large map layer; the new sprite
    /// stays unpositioned until RefreshPanel runs.
    /// </summary>
    public void SetDungeon(DungeonBuildingBase _dungeon)
    {
        dungeonSprite.Destroy();
        dungeonSprite = LayerSet.GetSpriteFromLayer("Layersets/MapLayerSet", _dungeon.LargeLayerName);

        AddChild(dungeonSprite);

        dungeonDescription.SetText(_dungeon.Name, _dungeon.Description);
    }

    /// <summary>
    /// Always starts with a new PotionSlot and then adds each pool's selected slot, so the result
    /// holds between 1 and 1 + pool count entries.
    /// </summary>
    public List<BuildingSlot> GetPreparations()
    {
        List<BuildingSlot> retVal = new List<BuildingSlot>();

        retVal.Add(new PotionSlot());

        for (int i = 0; i < preparationPools.Length; i++)
        {
            if (preparationPools[i].SelectedSlot != null)
            {
                retVal.Add(preparationPools[i].SelectedSlot);
            }
        }

        return retVal;
    }

    /// <summary>
    /// One entry per pool, shifted by one, so an unselected pool (-1) reports 0 and the first
    /// button reports 1.
    /// </summary>
    public List<int> GetPreparationsIndex()
    {
        List<int> retVal = new List<int>();

        for (int i = 0; i < preparationPools.Length; i++)
        {
            retVal.Add(preparationPools[i].SelectedIndex + 1);
        }

        return retVal;
    }

    /// <summary>
    /// Matches by reference and clears every pool that holds the slot; unlike ResetSelectedPreps,
    /// it does not call Refresh on the pools.
    /// </summary>
    public void DeselectPreparation(BuildingSlot _prep)
    {
        for (int i = 0; i < preparationPools.Length; i++)
        {
            if (preparationPools[i].SelectedSlot == _prep)
            {
                preparationPools[i].SelectedSlot = null;
                preparationPools[i].SelectedIndex = -1;
            }
        }
    }

    public void ResetSelectedPreps()
    {
        for(int i = 0; i < preparationPools.Length; i++)
        {
            preparationPools[i].SelectedSlot = null;
            preparationPools[i].SelectedIndex = -1;
            preparationPools[i].Refresh();
        }
    }

    /// <summary>
    /// The name prompt is shown by centring namePanel at z -2 over the panel and hidden by parking
    /// it at (-100, -100); needsName also gates the text field in OnGUI.
    /// </summary>
    public void SetDailyStatus(bool _playButtonStatus, bool _canclButtonStatus, bool _needsName, string _statusMessage)
    {
        playButton.ButtonEnabled = _playButtonStatus;
        cancelButton.ButtonEnabled = _canclButtonStatus;

        statusText.Text = _statusMessage;

        needsName = _needsName;

        if(_needsName)
        {
            namePanel.transform.localPosition = new Vector3(HalfWidth - namePanel.HalfWidth, HalfHeight - namePanel.HalfHeight, -2f);
        }
        else
        {
            namePanel.transform.localPosition = new Vector3(-100f, -100f, 0f);
        }
    }

    /// <summary>
    /// Unity may call this several times per frame. The screen scale assumes an 800 by 600
    /// reference at 30 pixels per unit. At 1920 by 1080 the scale is 1.8 and x_fix is (1920 - 1440)
    /// / 2 = 240, which centres the narrower area. GUI y counts down from the top, hence 20 (600 /
    /// 30) minus the panel's y. The OK handler is rebuilt on each call so it carries the current
    /// text, and an Enter key-up queues the same event directly.
    /// </summary>
    public void OnGUI()
    {
        if (needsName)
        {
            float x_scale = (Camera.main.pixelHeight / 600f);
            float x_fix = (Camera.main.pixelWidth - (800f * x_scale)) / 2f;

            float name_xPos = ((namePanel.transform.position.x + 0.75f) * 30f * x_scale) + x_fix,
                  name_yPos = ((20f - namePanel.transform.position.y - namePanel.Height + 1.25f) * 30f * x_scale),
                  name_width = ((namePanel.Width - 1.5f) * 30f * x_scale),
                  name_height = 20f * x_scale;

            nameLeaderboard = GUI.TextField(new Rect(name_xPos, name_yPos, name_width, name_height), nameLeaderboard);
            NameButton.ClearAllEvents();
            NameButton.AddEvent(InputEventType.MouseRelease, typeof(SetLeaderboardNameEvent), new object[] { nameLeaderboard });

            if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Return)
            {
                EventManager.AddEvent(new SetLeaderboardNameEvent(nameLeaderboard));
            }
        }
    }
}
