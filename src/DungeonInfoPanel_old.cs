/*
 * Builds and refreshes a side panel that describes one dungeon building: its name, description,
 * difficulty icons, boss icons, the quests that involve it, and a grid of class or badge victories
 * with completion counts. PopulatePanel runs once to create every fixed element and both icon
 * grids, leaving the per-dungeon lists empty. RefreshPanel then fills in text, rebuilds the
 * difficulty and boss icons, and reuses pooled quest rows for the current dungeonBuilding.
 * SetDungeonInfo stores a building and refreshes, and showBadges chooses which of the two grids
 * stays in place while the other is shifted aside. Nothing below base.RefreshPanel runs while
 * dungeonBuilding is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DungeonInfoPanel_old : InfoPanelBase
{
    /// <summary>
    /// Class types in the same order as classImages, so index i of one matches index i of the
    /// other; RefreshPanel relies on this pairing when checking class victories.
    /// </summary>
    public List<Type> classTypes;
    public List<ButtonBase> classImages;
    public DDGameObject classHolder;

    /// <summary>
    /// Instances built from the full accolade list, paired with accoladeButtons by index in the
    /// same way classTypes pairs with classImages.
    /// </summary>
    public List<AccoladeBase> accoladeTypes;
    public List<ButtonBase> accoladeButtons;

    /// <summary>
    /// RefreshPanel grows or shrinks this list so that it holds one icon more than the dungeon's
    /// numeric difficulty value.
    /// </summary>
    public List<ButtonBase> difficultyButtons;

    /// <summary>
    /// Every boss icon is destroyed and rebuilt on each refresh instead of being pooled.
    /// </summary>
    public List<ButtonBase> bossButtons;

    public DDGameObject badgeHolder;

    /// <summary>
    /// Pooled quest rows: questButtons and questNames grow together and share indices, and spare
    /// slots are hidden rather than destroyed when fewer quests apply.
    /// </summary>
    public List<ButtonBase> questButtons;
    public List<TextMeshBase> questNames;

    public DungeonBuildingBase dungeonBuilding;

    public ButtonBase menuButton;

    public PaperTextButton selectButton;

    public PaperTextButton classCompletionButton;
    public PaperTextButton badgeCompletionButton;

    public TextMeshBase dungeonName, dungeonDesc, dungeonDifficulty, classText, accoladeText, bossText, questText, completionText;

    /// <summary>
    /// When true, the badge grid stays in place and the class grid is shifted aside; when false,
    /// the reverse happens.
    /// </summary>
    public bool showBadges;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // RemoveOn is set after the base setup, so it overrides whatever value the base setup
        // assigned.
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Builds every element and then refreshes; because no dungeonBuilding is set yet, that refresh
    /// runs only the base refresh.
    /// </summary>
    public static DungeonInfoPanel_old CreateNew()
    {
        GameObject obj = new GameObject();

        DungeonInfoPanel_old script = (DungeonInfoPanel_old)obj.AddComponent(typeof(DungeonInfoPanel_old));

        script.PopulatePanel();
        script.RefreshPanel();

        return script;
    }

    protected override void PopulatePanel()
    {
        Color textColor = new Color(0.24f, 0.12f, 0);

        ClearBackground();

        // The paper background is wider than the panel's Width (7.33 against 6.67) and is shifted
        // left by a third, so it overhangs the left edge.
        SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(7.3333335f, 19, 2);
        AddChild(background);
        background.transform.localPosition = new Vector3(-1.0f / 3.0f, 0, 0.1f);
        // Height and Width are set before any child is placed, because every later position is
        // derived from them.
        Height = 19f;
        Width = 6.6666665f;

        this.transform.localPosition = new Vector3(20, 0, 0);
        float padding = 0.2f;

        menuButton = PaperTextButton.CreateNew(6.6666665f, 1f, "Menu", 2);
        AddChild(menuButton);
        // The menu button sits at the panel's top edge, at y = Height, above the dungeon name.
        menuButton.transform.localPosition = new Vector3(0, Height, -1.0f);
        menuButton.AddEvent(InputEventType.MouseClick, typeof(UIShowMenuEvent));

        dungeonName = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(dungeonName);
        dungeonName.DefaultColor = textColor;
        dungeonName.Text = "Dungeon Name";
        dungeonName.Width = Width;
        dungeonName.transform.localPosition = new Vector3(Width / 2 - dungeonName.Width / 2, Height - padding, -0.1f);

        dungeonDesc = TextMeshBase.CreateNew("fonts/Arial 24");
        dungeonDesc.DefaultColor = textColor;
        AddChild(dungeonDesc);
        dungeonDesc.Text = "Dungeon Description";
        dungeonDesc.Width = Width - padding;
        // Header texts stack downward: each one's y is the previous element's y, minus that
        // element's height, minus padding.
        dungeonDesc.transform.localPosition = new Vector3(Width / 2 - dungeonDesc.Width / 2, dungeonName.transform.localPosition.y - dungeonName.Height - padding, -0.1f);

        dungeonDifficulty = TextMeshBase.CreateNew("fonts/PortCred_16");
        dungeonDifficulty.DefaultColor = textColor;
        AddChild(dungeonDifficulty);
        dungeonDifficulty.Text = textManager.GetText("Kingdom_map_difficulty");
        dungeonDifficulty.Width = Width;
        dungeonDifficulty.transform.localPosition = new Vector3(0, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - padding, -0.1f);

        // The difficulty, boss and quest lists start empty; RefreshPanel creates their entries
        // once a dungeon is known.
        difficultyButtons = new List<ButtonBase>();

        bossText = TextMeshBase.CreateNew("fonts/PortCred_16");
        bossText.DefaultColor = textColor;
        AddChild(bossText);
        bossText.Text = textManager.GetText("Kingdom_map_bosses");
        bossText.Width = 5;
        bossText.transform.localPosition = new Vector3(0, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding, -0.1f);
        
        bossButtons = new List<ButtonBase>();

        questText = TextMeshBase.CreateNew("fonts/PortCred_16");
        questText.DefaultColor = textColor;
        AddChild(questText);
        questText.Text = textManager.GetText("Kingdom_map_quests");
        questText.Width = Width;
        questText.transform.localPosition = new Vector3(0, bossText.transform.localPosition.y - bossText.Height - padding, -0.1f);

        questButtons = new List<ButtonBase>();

        questNames = new List<TextMeshBase>();

        classCompletionButton = PaperTextButton.CreateNew(Width / 2, 1f, "Classes 0/0", 0, "fonts/DDcalli_15");
        AddChild(classCompletionButton);
        // The two completion buttons are each half the panel's width, one ending at the centre and
        // one starting there, both at y = 7.2.
        classCompletionButton.transform.localPosition = new Vector3(Width / 2 - classCompletionButton.Width, 7f + padding, -0.1f);
        // Both buttons raise SwitchDungeonInfoEvent on release, and they differ only in the false
        // or true argument they pass.
        classCompletionButton.AddEvent(InputEventType.MouseRelease, typeof(SwitchDungeonInfoEvent), false);

        badgeCompletionButton = PaperTextButton.CreateNew(Width / 2, 1f, "Badges 0/0", 1, "fonts/DDcalli_15");
        AddChild(badgeCompletionButton);
        badgeCompletionButton.transform.localPosition = new Vector3(Width / 2, 7f + padding, -0.1f);
        badgeCompletionButton.AddEvent(InputEventType.MouseRelease, typeof(SwitchDungeonInfoEvent), true);
        
        completionText = TextMeshBase.CreateNew("fonts/PortCred_16");
        completionText.DefaultColor = textColor;
        AddChild(completionText);
        completionText.Text = "Completion: 0%";
        completionText.transform.localPosition = new Vector3(Width / 2 - completionText.Width / 2, classCompletionButton.transform.localPosition.y + padding, -0.1f);

        classText = TextMeshBase.CreateNew("fonts/PortCred_16");
        classText.DefaultColor = textColor;
        AddChild(classText);
        classText.Text = textManager.GetText("Kingdom_map_classVictory");
        // classText and accoladeText both sit at y = 7; RefreshPanel keeps only one of them
        // visible, depending on showBadges.
        classText.transform.localPosition = new Vector3(Width / 2 - classText.Width / 2, 7, -0.1f);
        //sprites for classes
        classImages = new List<ButtonBase>();

        classTypes = KingdomObject.GetFullClassList();

        RaceHuman human = new RaceHuman(false);

        for (int i = 0; i < classTypes.Count; i++)
        {
            // A throwaway instance of each class supplies its sprite and its tooltip name.
            PlayerClass c = InstanceBuilder.Build(classTypes[i]) as PlayerClass;

            ButtonBase button = ButtonBase.CreateNew(1, 1, c.GetSprite(false), null, null);
            button.ToolTip = c.Name;

            classImages.Add(button);
        }

        float startY = classText.transform.localPosition.y - classText.Height - padding;
        float startX;

        // classLoop is the number of columns per row and classPerLine the number of rows, so at
        // most 5 × 4 = 20 class icons are placed; any further entries in classImages are never
        // added to classHolder.
        int classLoop = 5;
        int classPerLine = 4;
        padding = 0.2f;

        classHolder = DDGameObject.CreateNew(10, 10);
        AddChild(classHolder);
        classHolder.transform.localPosition = new Vector3(0, 0, 0);

        for (int i = 0; i < classPerLine; i++)
        {
            startX = padding + padding;
            for (int l = 0; l < classLoop; l++)
            {
                if (i * classLoop + l >= classImages.Count)
                {
                    break;
                }

                // The icon index is row × 5 + column; with the 1 × 1 icons, row 1, column 2 is
                // index 7, at x = 0.4 + 2 × (1 + 0.2) = 2.8.
                classHolder.AddChild(classImages[i * classLoop + l]);
                classImages[i * classLoop + l].transform.localPosition = new Vector3(startX, startY - classImages[i * classLoop + l].Height, -0.1f);
                startX += classImages[i * classLoop + l].Width + padding;
            }
            // After each row, startY drops by the height of that row's first icon plus padding.
            startY -= classImages[i * classLoop].Height + padding;
        }

        accoladeText = TextMeshBase.CreateNew("fonts/PortCred_16");
        accoladeText.DefaultColor = textColor;
        AddChild(accoladeText);
        accoladeText.Text = textManager.GetText("Kingdom_map_badgeVictory");
        accoladeText.transform.localPosition = new Vector3(Width / 2 - accoladeText.Width / 2, 7, -0.1f);
        accoladeButtons = new List<ButtonBase>();
        accoladeTypes = new List<AccoladeBase>();
        List<Type> fullList = KingdomObject.GetFullAccoladeList();
        for (int i = 0; i < fullList.Count; i++)
        {
            accoladeTypes.Add(InstanceBuilder.Build(fullList[i]) as AccoladeBase);
        }

        // Each badge tooltip is the accolade's name and description, separated by a newline.
        for (int i = 0; i < accoladeTypes.Count; i++)
        {
            ButtonBase button = ButtonBase.CreateNew(1, 1, accoladeTypes[i].GetSprite(), null, null);

            button.ToolTip = accoladeTypes[i].Name + "\n" + accoladeTypes[i].Description;

            accoladeButtons.Add(button);
        }

        // The badge grid starts at the same y as the class grid, since only one of them is shown
        // at a time; it has 5 columns and 3 rows, for up to 15 badges.
        startY = classText.transform.localPosition.y - classText.Height - padding;

        classLoop = 5;
        classPerLine = 3;
        padding = 0.2f;

        badgeHolder = DDGameObject.CreateNew(10, 10);
        AddChild(badgeHolder);
        badgeHolder.transform.localPosition = new Vector3(0, 0, 0);

        for (int i = 0; i < classPerLine; i++)
        {
            startX = padding + padding;
            for (int l = 0; l < classLoop; l++)
            {
                if (i * classLoop + l >= accoladeButtons.Count)
                {
                    break;
                }

                badgeHolder.AddChild(accoladeButtons[i * classLoop + l]);
                accoladeButtons[i * classLoop + l].transform.localPosition = new Vector3(startX, startY - accoladeButtons[i * classLoop + l].Height, -0.1f);
                startX += accoladeButtons[i * classLoop + l].Width + padding;
            }
            startY -= accoladeButtons[i * classLoop].Height + padding;
        }

        //footer, selection button
        selectButton = PaperTextButton.CreateNew(4, 1, textManager.GetText("Kingdom_map_selectDungeon"), 2);
        AddChild(selectButton);
        // The select button is 4 units wide, so x = Width / 2 − 2 centres it, 0.2 above the bottom
        // edge.
        selectButton.transform.localPosition = new Vector3(Width / 2 - 2, 0.2f, -0.2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        float padding = 0.2f;

        if (dungeonBuilding != null)
        {
            dungeonName.Text = dungeonBuilding.Name;
            dungeonName.transform.localPosition = new Vector3(Width / 2 - dungeonName.Width / 2, Height - padding, -0.1f);

            dungeonDesc.Text = dungeonBuilding.Description;
            // The description is repositioned from the name's current height, and every later
            // element is placed from the one above it, so these lines must come first.
            dungeonDesc.transform.localPosition = new Vector3(Width / 2 - dungeonDesc.Width / 2, dungeonName.transform.localPosition.y - dungeonName.Height - padding, -0.1f);

            // Easy is the default text, and any rating not named in the switch keeps it.
            string difficultyText = textManager.GetText("Dungeon_DifficultyEasy");

            switch (dungeonBuilding.Dungeon.DifficultyRating)
            {
                case Difficulty.Normal:
                    difficultyText = textManager.GetText("Dungeon_DifficultyNormal");
                    break;
                case Difficulty.Hard:
                    difficultyText = textManager.GetText("Dungeon_DifficultyHard");
                    break;
                case Difficulty.Vicious:
                    difficultyText = textManager.GetText("Dungeon_DifficultyVicious");
                    break;
            }

            // The gaps below the description, difficulty and boss labels use two paddings here,
            // against one in PopulatePanel.
            dungeonDifficulty.transform.localPosition = new Vector3(0, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - padding - padding, -0.1f);
            dungeonDifficulty.Visible = true;

            // The bound is re-read on every pass as the list shrinks. For example, with rating 1
            // and 4 icons, index 2 is removed twice; then the bound becomes max(1, 1) = 1 and 2
            // icons remain. With fewer icons than rating + 1, the missing ones are created.
            for (int i = 0; i <= Mathf.Max((int)dungeonBuilding.Dungeon.DifficultyRating, difficultyButtons.Count - 1); i++)
            {
                if (i >= difficultyButtons.Count)
                {
                    SpriteBase difficultySprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1, 1);
                    ButtonBase difficultyButton = ButtonBase.CreateNew(1, 1, difficultySprite, null, null);

                    AddChild(difficultyButton);
                    difficultyButtons.Add(difficultyButton);
                }
                // Icon i sits to the right of the difficulty label, stepping by its width plus
                // 0.1, and is centred vertically on the label.
                difficultyButtons[i].transform.localPosition = new Vector3(dungeonDifficulty.transform.localPosition.x + dungeonDifficulty.Width + padding + i * (difficultyButtons[i].Width + 0.1f), dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height / 2 - difficultyButtons[i].Height / 2, -0.2f);

                difficultyButtons[i].ToolTip = difficultyText;

                // Surplus icons are destroyed after positioning; i-- revisits the same index,
                // because RemoveAt shifts the later icons down by one.
                if (i > (int)dungeonBuilding.Dungeon.DifficultyRating)
                {
                    difficultyButtons[i].Destroy();
                    difficultyButtons.RemoveAt(i);
                    i--;
                }

            }

            bossText.transform.localPosition = new Vector3(0, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding - padding, -0.1f);

            string btext = string.Empty;

            foreach (ButtonBase button in bossButtons)
            {
                button.Destroy();
            }

            bossButtons.Clear();

            // With no fixed bosses, a single random-boss icon is shown in the first slot.
            if (dungeonBuilding.Dungeon.BossTypeList.Count == 0)
            {
                btext = textManager.GetText("Dungeon_BossRandom");
                SpriteBase randomSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1, 1);
                ButtonBase randomButton = ButtonBase.CreateNew(1, 1, randomSprite, null, null);

                AddChild(randomButton);
                randomButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + padding, bossText.transform.localPosition.y - bossText.Height / 2 - randomButton.Height / 2, -0.2f);

                randomButton.ToolTip = btext;
                bossButtons.Add(randomButton);
            }
            else
            {
                int bossSlot = 0;
                foreach (Type t in dungeonBuilding.Dungeon.BossTypeList)
                {
                    // Each boss type is built as a temporary instance, with the argument 10, only
                    // to read its name, drop and sprite; Kill is called once they have been read.
                    EnemyBoss boss = InstanceBuilder.Build(t, 10) as EnemyBoss;

                    btext = boss.Name;
                    // Trophy is tested as a flag bit, so the drop's name is appended whenever the
                    // item type includes Trophy, even alongside other bits.
                    if (boss.DropItem != null && (boss.DropItem.ItemType & InventoryItemType.Trophy) == InventoryItemType.Trophy)
                    {
                        btext += "\n(" + boss.DropItem.Name + ")";
                    }

                    SpriteBase sprite = boss.GetSprite(1, 1);

                    ButtonBase button = ButtonBase.CreateNew(1, 1, sprite, null, null);

                    AddChild(button);
                    // Slot n is placed at bossText's right edge plus padding plus n × (width +
                    // padding); with 1-wide icons, slot 2 lies 2.4 beyond slot 0.
                    button.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + padding + bossSlot * (button.Width + padding), bossText.transform.localPosition.y - bossText.Height / 2 - button.Height / 2, -0.2f);

                    button.ToolTip = btext;
                    bossButtons.Add(button);
                    boss.Kill();
                    bossSlot++;
                }

                // AddRandom appends a random-boss icon after the fixed bosses, placed in the next
                // slot, bossSlot.
                if (dungeonBuilding.Dungeon.AddRandom)
                {
                    btext = textManager.GetText("Dungeon_BossRandom");
                    SpriteBase randomSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1, 1);
                    ButtonBase randomButton = ButtonBase.CreateNew(1, 1, randomSprite, null, null);

                    AddChild(randomButton);
                    randomButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + padding + bossSlot * (randomButton.Width + padding), bossText.transform.localPosition.y - bossText.Height / 2 - randomButton.Height / 2, -0.2f);

                    randomButton.ToolTip = btext;
                    bossButtons.Add(randomButton);
                }
            }
            bossText.Visible = true;
            // questText starts hidden and becomes visible only when at least one quest row is
            // filled below.
            questText.Visible = false;
            questText.transform.localPosition = new Vector3(0, bossText.transform.localPosition.y - bossText.Height - padding - padding, -0.1f);
            // Every pooled row is disabled and hidden first, so rows left over from a previously
            // shown dungeon stay hidden unless they are reused below.
            for (int i = 0; i < questNames.Count; i++)
            {
                // Hidden rows are moved to z = 0.1; a reused row gets −0.1 again when it is
                // repositioned.
                questButtons[i].transform.localPosition = new Vector3(questButtons[i].transform.localPosition.x, questButtons[i].transform.localPosition.y, 0.1f);
                questButtons[i].ButtonEnabled = false;
                questButtons[i].Visible = false;
                questNames[i].Visible = false;
            }

            int questSlot = 0;

            foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
            {
                if (!quest.Hidden)
                {
                    bool foundQuest = false;
                    // A visible quest tied to this dungeon through its Dungeon field is listed,
                    // whatever the completion check below finds.
                    if (quest.Dungeon == dungeonBuilding.DungeonType)
                    {
                        foundQuest = true;
                    }
                    // A quest that names this dungeon in DungeonList is listed unless it is found
                    // completed here. The check runs only when the list holds more than one
                    // dungeon and the quest is a VictoryQuestBase, so single-dungeon entries are
                    // always listed.
                    if (quest.DungeonList.ContainsKey(dungeonBuilding.DungeonType))
                    {
                        bool completed = false;
                        if (quest.DungeonList.Count > 1)
                        {
                            VictoryQuestBase vquest = quest as VictoryQuestBase;
                            if (vquest != null)
                            {
                                bool tryClass = false;
                                bool tryRace = false;
                                bool success = false;

                                // A class or race requirement applies only when its list is
                                // non-empty.
                                if (vquest.classList.Count > 0)
                                {
                                    tryClass = true;
                                }
                                if (vquest.raceList.Count > 0)
                                {
                                    tryRace = true;
                                }

                                List<Type> clist = new List<Type>();
                                List<Type> rlist = new List<Type>();

                                foreach (DungeonRunSaveData run in dungeonBuilding.DungeonRuns)
                                {
                                    // success is set for each run that both won and escaped. It is
                                    // cleared by a class or race outside the quest's lists.
                                    success = false;
                                    if (run.Victory && run.Escape)
                                    {
                                        success = true;
                                    }

                                    if (tryClass && !vquest.classList.Contains(run.Class.Type))
                                    {
                                        success = false;
                                    }

                                    if (tryRace && !vquest.raceList.Contains(run.Race.Type))
                                    {
                                        success = false;
                                    }

                                    if (success)
                                    {
                                        if (tryClass && !clist.Contains(run.Class.Type))
                                        {
                                            clist.Add(run.Class.Type);
                                        }
                                        if (tryRace && !rlist.Contains(run.Race.Type))
                                        {
                                            rlist.Add(run.Race.Type);
                                        }
                                    }

                                    // Completion needs as many distinct qualifying classes and
                                    // races as the quest lists hold. For example, a quest with 2
                                    // classes and no races completes once two runs with different
                                    // listed classes have both won and escaped. With both lists
                                    // empty, the counts match after the first run.
                                    if (clist.Count >= vquest.classList.Count && rlist.Count >= vquest.raceList.Count)
                                    {
                                        completed = true;
                                        break;
                                    }
                                }
                            }

                        }

                        if (!completed)
                        {
                            foundQuest = true;
                        }
                    }

                    if (foundQuest)
                    {
                        questText.Visible = true;

                        // A pooled slot is reused when available. Otherwise a new button and label
                        // pair is appended, so questSlot always indexes a valid slot below.
                        if (questButtons.Count > questSlot)
                        {
                            questButtons[questSlot].ButtonEnabled = true;
                            questButtons[questSlot].Visible = true;

                            questNames[questSlot].Text = quest.Name;
                            questNames[questSlot].Visible = true;
                        }
                        else
                        {
                            List<Vector3> corners = new List<Vector3>();
                            // The quest row's mesh is a 5 × 0.7 rectangle, given as four corners
                            // in clockwise order.
                            corners.Add(new Vector3(0, 0, 0) * 1.0f);
                            corners.Add(new Vector3(0, 0.7f, 0) * 1.0f);
                            corners.Add(new Vector3(5, 0.7f, 0) * 1.0f);
                            corners.Add(new Vector3(5, 0, 0) * 1.0f);

                            Mesh m = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(corners);
                            ButtonBase button = ButtonBase.CreateNew(0.5f, 0.5f, m, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 0.5f, 0.5f), null, null);
                            AddChild(button);
                            questButtons.Add(button);

                            TextMeshBase questNameText = TextMeshBase.CreateNew("fonts/Arial 24");
                            questNameText.DefaultColor = questText.DefaultColor;
                            AddChild(questNameText);
                            questNameText.Text = quest.Name;
                            questNames.Add(questNameText);

                        }

                        // Events are cleared before new ones are added, because a reused slot
                        // still carries the handlers of the quest it showed before.
                        questButtons[questSlot].ClearAllEvents();
                        // Click and hover both raise ShowQuestInfoEvent for this quest, with the
                        // two flag arguments swapped; moving the mouse out raises
                        // HideExtraInfoEvent.
                        questButtons[questSlot].AddEvent(InputEventType.MouseClick, typeof(ShowQuestInfoEvent), quest, true, false);
                        questButtons[questSlot].AddEvent(InputEventType.MouseOver, typeof(ShowQuestInfoEvent), quest, false, true);
                        questButtons[questSlot].AddEvent(InputEventType.MouseOut, typeof(HideExtraInfoEvent));
                        // Rows step down by questText.Height + padding per quest index questSlot.
                        questButtons[questSlot].transform.localPosition = new Vector3(0, questText.transform.localPosition.y - questText.Height - padding - questButtons[questSlot].Height - questSlot * (questText.Height + padding), -0.1f);

                        // The name label sits to the right of its button, at the row's y without
                        // the button height subtracted; slot 2's row is lower than slot 0's by 2 ×
                        // (questText.Height + padding).
                        questNames[questSlot].transform.localPosition = new Vector3(questButtons[questSlot].transform.localPosition.x + questButtons[questSlot].Width + padding, questText.transform.localPosition.y - questText.Height - padding - questSlot * (questText.Height + padding), -0.1f);

                        questSlot++;
                    }
                }
            }

            int badgesWon = 0;

            accoladeText.Visible = true;
            AccoladesEnum acco = dungeonBuilding.AccoladeVictories;
            for (int i = 0; i < accoladeTypes.Count; i++)
            {
                accoladeButtons[i].ButtonEnabled = true;
                accoladeButtons[i].Visible = true;
                // Every badge starts dimmed to alpha 0.2 and turns fully white only if it has been
                // earned.
                accoladeButtons[i].Color = new Color(1, 1, 1, 0.2f);
                // The holder is reset to x = 0 here, so a grid shifted aside on an earlier refresh
                // comes back before showBadges picks one grid again.
                badgeHolder.transform.localPosition = new Vector3(0, 0, 0);
                // A badge counts as earned only when every bit of its FlagEnum is set in
                // AccoladeVictories.
                if ((accoladeTypes[i].FlagEnum & acco) == accoladeTypes[i].FlagEnum)
                {
                    badgesWon++;
                    accoladeButtons[i].Color = Color.white;
                }
                // The ViciousAccolade badge stays hidden until GoatTowerQuest01 is complete, but
                // it still counts toward badgesWon if earned.
                if (accoladeTypes[i].GetType() == typeof(ViciousAccolade) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(GoatTowerQuest01)))
                {
                    accoladeButtons[i].ButtonEnabled = false;
                    accoladeButtons[i].Visible = false;
                }
            }

            int classesWon = 0;

            classText.Visible = true;
            for (int i = 0; i < classImages.Count; i++)
            {
                classImages[i].ButtonEnabled = true;
                classImages[i].Visible = true;
                classImages[i].Color = new Color(1, 1, 1, 0.2f);
                classHolder.transform.localPosition = new Vector3(0, 0, 0);
                // classTypes[i] matches classImages[i] because both lists were filled in the same
                // order.
                if (dungeonBuilding.ClassVictories.Contains(classTypes[i]))
                {
                    classesWon++;
                    classImages[i].Color = Color.white;
                }
            }


            // Three classes are hidden until their unlocking quest appears in CompleteQuests. This
            // runs after the dimming loop, so it overrides that loop's Visible = true, while
            // classesWon may still count those classes.
            bool half = false, vamp = false, gorgon = false;
            foreach (Type t in KingdomManager.questManager.CompleteQuests)
            {
                if (t == typeof(HalfDragonQuest))
                {
                    half = true;
                }
                if (t == typeof(VampireClassQuest))
                {
                    vamp = true;
                }
                if (t == typeof(GorgonClassQuest))
                {
                    gorgon = true;
                }
            }

            for (int i = 0; i < classTypes.Count; i++)
            {
                if (classTypes[i] == typeof(ClassHalfDragon))
                {
                    classImages[i].Visible = half;
                }
                else if (classTypes[i] == typeof(ClassVampire))
                {
                    classImages[i].Visible = vamp;
                }
                else if (classTypes[i] == typeof(ClassGorgon))
                {
                    classImages[i].Visible = gorgon;
                }
            }

            if (showBadges)
            {
                classText.Visible = false;
                // Shifting the unused holder 10 units right, beyond the panel's width, moves its
                // grid out of view; the icons' own Visible flags are left as set above.
                classHolder.transform.localPosition = new Vector3(10, 0, 0);
            }
            else
            {
                accoladeText.Visible = false;
                badgeHolder.transform.localPosition = new Vector3(10, 0, 0);
            }

            int percentage = dungeonBuilding.PercentageComplete;

            classCompletionButton.Text = string.Format(textManager.GetText("Kingdom_map_classCompleteDetails"), classesWon, classTypes.Count);
            // The completion buttons are placed from classText's y plus padding, which matches the
            // 7.2 used in PopulatePanel.
            classCompletionButton.transform.localPosition = new Vector3(Width / 2 - classCompletionButton.Width, classText.transform.localPosition.y + padding, -0.2f);

            // The badge total shown is accoladeTypes.Count − 1, not the full count.
            badgeCompletionButton.Text = string.Format(textManager.GetText("Kingdom_map_badgeCompleteDetails"), badgesWon, accoladeTypes.Count - 1);
            badgeCompletionButton.transform.localPosition = new Vector3(Width / 2, classText.transform.localPosition.y + padding, -0.2f);

            completionText.Text = string.Format(textManager.GetText("Kingdom_map_completePercent"), percentage);
            // completionText sits above the completion buttons, at their y plus their height plus
            // its own height plus padding.
            completionText.transform.localPosition = new Vector3(Width / 2 - completionText.Width / 2, classCompletionButton.transform.localPosition.y + classCompletionButton.Height + completionText.Height + padding, -0.1f);

            // HideCompletion overrides every earlier visibility choice, so this block must stay
            // after them.
            if (dungeonBuilding.Dungeon.HideCompletion)
            {
                dungeonDifficulty.Visible = false;
                bossText.Visible = false;
                questText.Visible = false;
                completionText.Visible = false;
                classCompletionButton.Visible = false;
                badgeCompletionButton.Visible = false;
                classText.Visible = false;

                for (int i = 0; i < classImages.Count; i++)
                {
                    classImages[i].ButtonEnabled = false;
                    classImages[i].Visible = false;
                }
                accoladeText.Visible = false;

                for (int i = 0; i < accoladeButtons.Count; i++)
                {
                    accoladeButtons[i].ButtonEnabled = false;
                    accoladeButtons[i].Visible = false;
                }
            }

            // Events are cleared so that only the current dungeon's SetDungeonEvent is attached,
            // and the button starts out disabled.
            selectButton.ClearAllEvents();
            selectButton.AddEvent(InputEventType.MouseRelease, typeof(SetDungeonEvent), dungeonBuilding.Dungeon, dungeonBuilding.Name, false);
            selectButton.ButtonEnabled = false;

            // With a ForceQuest, selection is enabled only when that quest type is currently
            // active or already complete; without one, it is always enabled.
            if (dungeonBuilding.Dungeon.ForceQuest != null)
            {
                QuestBase quest = null;
                foreach (QuestBase findquest in KingdomManager.questManager.CurrentQuests)
                {
                    if (findquest.GetType() == dungeonBuilding.Dungeon.ForceQuest)
                    {
                        quest = findquest;
                        break;
                    }
                }
                if (quest != null)
                {
                    selectButton.ButtonEnabled = true;
                }
                foreach (Type t in KingdomManager.questManager.CompleteQuests)
                {
                    if (t == dungeonBuilding.Dungeon.ForceQuest)
                    {
                        selectButton.ButtonEnabled = true;
                        break;
                    }
                }
            }
            else
            {
                selectButton.ButtonEnabled = true;
            }
        }
    }

    /// <summary>
    /// Stores the building and refreshes immediately; the panel shows nothing specific to a dungeon
    /// until this is called.
    /// </summary>
    public void SetDungeonInfo(DungeonBuildingBase _dungeonBuilding)
    {
        dungeonBuilding = _dungeonBuilding;
        RefreshPanel();
    }
}
