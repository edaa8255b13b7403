/*
 * Builds the rewards card of a quest info panel. It has a select button at the bottom, then rows
 * for gold, an item and a custom reward, then a header and title, all stacked upward from y = 0.
 * Like the other quest panel parts, it is one reused static instance created through CreateNew,
 * and its parent must be set before RefreshPanel reads the quest. RefreshPanel decides whether the
 * quest can be selected by checking the kingdom's buildings against the quest's race and class
 * lists. It then lays out only the rewards the quest has and builds a paper background sized to
 * the result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestPanel_Reward : QuestPanel_Base
{
    protected TextMeshBase titleText;
    protected SpriteBase headerSprite;
    /// <summary>
    /// The reward buttons and texts are public and stay alive between refreshes. Rows the quest
    /// does not use are moved off screen rather than removed.
    /// </summary>
    public ButtonBase goldButton;
    public ButtonBase itemButton;
    public ButtonBase customButton;
    public TextMeshBase goldText;
    public TextMeshBase itemName;
    public TextMeshBase customText;
    public PaperTextButton selectButton;
    /// <summary>
    /// Holds whether the quest can be chosen. It is computed in RefreshPanel and written back to
    /// the select button after base.RefreshPanel.
    /// </summary>
    public bool selectable;
    private static QuestPanel_Reward myPanel;

    public void Update()
    {
        base.Update();
        if (this.stoppedMoving && !this.normalisedText)
        {
            this.normalisedText = true;
            this.titleText.NormalisePosition();
            // The texts are created in PopulatePanel, but they are null-checked before use here
            // and at the end of RefreshPanel.
            if (this.goldText != null)
            {
                this.goldText.NormalisePosition();
            }
            if (this.itemName != null)
            {
                this.itemName.NormalisePosition();
            }
            if (this.customText != null)
            {
                this.customText.NormalisePosition();
            }
            this.headerSprite.NormalisePosition();
        }

    }

    public static QuestPanel_Reward CreateNew()
    {
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("QuestPanel_Reward");
            myPanel = (QuestPanel_Reward)gameObject.AddComponent(typeof(QuestPanel_Reward));
            myPanel.PopulatePanel();
        }
        // This overload only parks the shared panel off screen. It does not set a parent or
        // refresh the content.
        myPanel.MoveOffScreen();
        return myPanel;
    }
    public static QuestPanel_Reward CreateNew(QuestInfoPanel _parent)
    {
        if (myPanel == null)
        {
            GameObject gameObject = new GameObject("QuestPanel_Reward");
            myPanel = (QuestPanel_Reward)gameObject.AddComponent(typeof(QuestPanel_Reward));
            myPanel.PopulatePanel();
        }
        // The parent is assigned before RefreshPanel, because every part of that method reads
        // parentPanel.Quest.
        myPanel.parentPanel = _parent;
        myPanel.RefreshPanel();
        return myPanel;
    }
    protected override void PopulatePanel()
    {
        Color defaultColor = new Color(0.24f, 0.12f, 0f);
        this.selectButton = PaperTextButton.CreateNew(4f, 1f, this.textManager.GetText("Kingdom_map_selectDungeon"), UIColor.Green);
        this.AddChild(this.selectButton);
        SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1f, 1f);
        // The gold icon is a fixed sprite. Its buttons have sprite switching and sounds turned
        // off, so they act as icons that show tooltips rather than as clickable controls.
        this.goldButton = ButtonBase.CreateNew(1f, 1f, spriteFromNumber, null, null);
        this.AddChild(this.goldButton);
        this.goldButton.SpriteSwitchesEnabled = false;
        this.goldButton.ButtonEnabled = true;
        this.goldButton.Visible = true;
        this.goldButton.PlaySounds = false;
        this.goldText = TextMeshBase.CreateNew("fonts/PortCred_16");
        this.goldText.DefaultColor = defaultColor;
        this.AddChild(this.goldText);
        // The item and custom buttons start with blank sprites. RefreshPanel swaps in the real
        // sprite number for each quest.
        this.itemButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false), null, null);
        this.AddChild(this.itemButton);
        this.itemButton.SpriteSwitchesEnabled = false;
        this.itemButton.ButtonEnabled = true;
        this.itemButton.Visible = true;
        this.itemButton.PlaySounds = false;
        this.itemName = TextMeshBase.CreateNew("fonts/PortCred_16");
        this.itemName.DefaultColor = defaultColor;
        this.AddChild(this.itemName);
        this.customButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false), null, null);
        this.AddChild(this.customButton);
        this.customButton.SpriteSwitchesEnabled = false;
        this.customButton.ButtonEnabled = true;
        this.customButton.Visible = true;
        this.customButton.PlaySounds = false;
        this.customText = TextMeshBase.CreateNew("fonts/PortCred_16");
        this.customText.DefaultColor = defaultColor;
        this.AddChild(this.customText);
        this.headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51209, 6.66666651f, 1.29999995f);
        this.AddChild(this.headerSprite);
        this.titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        this.AddChild(this.titleText);
        this.titleText.DefaultColor = Color.black;
        this.titleText.Text = this.textManager.GetText("Kingdom_quest_rewards");
        this.titleText.Width = 6f;
        // Unlike the header panel, this one calls base.PopulatePanel after building its own
        // children.
        base.PopulatePanel();
    }
    public override void RefreshPanel()
    {
        // y is the running cursor, building upward from 0. gap is the 0.2 gap used between
        // rows.
        float y = 0f;
        float gap = 0.2f;
        // The list is the quest's DungeonList keys plus its single Dungeon, if there is one. Only
        // its Count is used later: an empty list makes the quest unselectable.
        List<Type> dungeons = new List<Type>(this.parentPanel.Quest.DungeonList.Keys);
        if (this.parentPanel.Quest.Dungeon != null)
        {
            dungeons.Add(this.parentPanel.Quest.Dungeon);
        }
        bool raceOffered = false;
        // A quest with no race list counts as offering a race. Otherwise, at least one building
        // must list one of the quest's races among its RaceTypes or as a key of its
        // RaceClassTypes.
        if (this.parentPanel.Quest.raceList.Count > 0)
        {
            foreach (BuildingBase buildingBase in KingdomManager.kingdom.Buildings)
            {
                foreach (Type key in this.parentPanel.Quest.raceList)
                {
                    // The break only leaves the inner loop, so the outer loop still visits the
                    // other buildings. raceOffered stays true once set.
                    if (buildingBase.RaceTypes.Contains(key))
                    {
                        raceOffered = true;
                        break;
                    }
                    if (buildingBase.RaceClassTypes.ContainsKey(key))
                    {
                        raceOffered = true;
                        break;
                    }
                }
            }
        }
        else
        {
            raceOffered = true;
        }
        bool classOffered = false;
        if (this.parentPanel.Quest.classList.Count > 0)
        {
            // The classes are checked against the first viable dungeon. If that entry is null, the
            // quest's own classList is used instead. A class counts as offered if any building
            // lists it in ClassTypes or as a value in RaceClassTypes.
            Type type = KingdomManager.questManager.GetViableDungeons(this.parentPanel.Quest)[0];
            List<Type> classes;
            if (type != null)
            {
                classes = KingdomManager.questManager.GetViableClasses(this.parentPanel.Quest, type);
            }
            else
            {
                classes = this.parentPanel.Quest.classList;
            }
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                foreach (Type value in classes)
                {
                    if (building.ClassTypes.Contains(value))
                    {
                        classOffered = true;
                        break;
                    }
                    if (building.RaceClassTypes.ContainsValue(value))
                    {
                        classOffered = true;
                        break;
                    }
                }
            }
        }
        else
        {
            classOffered = true;
        }
        // The select button sits two gaps above 0, at y = 0.4. The cursor then moves to its top
        // plus one gap. For example, with a button height of 1, y becomes 0.4 + 1 + 0.2 = 1.6.
        this.selectButton.transform.localPosition = new Vector3(this.Width / 2f - this.selectButton.Width / 2f, y + gap + gap, -0.2f);
        y = this.selectButton.transform.localPosition.y + this.selectButton.Height + gap;
        if (raceOffered && classOffered)
        {
            // The old SetQuestEvent is removed before the new one is added, so a refreshed panel
            // does not stack handlers on the reused button.
            this.selectButton.RemoveEvent(InputEventType.MouseRelease, typeof(SetQuestEvent));
            this.selectButton.AddEvent(InputEventType.MouseRelease, typeof(SetQuestEvent), new object[]
            {
                this.parentPanel.Quest,
                this.parentPanel.Quest.Name
            });
            this.selectButton.ButtonEnabled = true;
            this.selectable = true;
        }
        else
        {
            this.selectButton.ButtonEnabled = false;
            this.selectable = false;
        }
        // A quest with no dungeons stays unselectable, even if the race and class checks passed.
        if (dungeons.Count <= 0)
        {
            this.selectButton.ButtonEnabled = false;
            this.selectable = false;
        }
        // The select button glows until AdvisorTutorialMapQuest_2 is among the completed quests.
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutorialMapQuest_2)))
        {
            this.selectButton.SetGlow(true);
        }
        if (this.parentPanel.Quest.Reward > 0)
        {
            this.goldButton.ToolTip = this.parentPanel.Quest.Reward + this.textManager.GetText("Kingdom_quest_goldTooltip");
            // Each reward row spans 6 units: the icon, a gap, then text wrapped to whatever is
            // left. For example, a 1-wide icon gives text 4.8 wide. The row starts at Width/2 - 3
            // so that the whole group is centred.
            this.goldText.Width = 6f - this.goldButton.Width - gap;
            this.goldText.Text = this.parentPanel.Quest.Reward.ToString();
            // The row height is the taller of the text and the icon. The icon is centred
            // vertically inside the row, and the text's y adds half its own height where the
            // icon's y subtracts half of the icon's.
            float rowHeight = this.goldText.Height;
            if (rowHeight < this.goldButton.Height)
            {
                rowHeight = this.goldButton.Height;
            }
            this.goldButton.transform.localPosition = new Vector3(this.Width / 2f - (this.goldButton.Width + this.goldText.Width + gap) / 2f, y + gap + (rowHeight / 2f - this.goldButton.Height / 2f), -0.2f);
            this.goldText.transform.localPosition = new Vector3(this.goldButton.transform.localPosition.x + this.goldButton.Width + gap, y + gap + (rowHeight / 2f + this.goldText.Height / 2f), -0.1f);
            // The cursor moves up by the row height plus a gap. Each later row therefore stacks
            // above the ones already placed.
            y += rowHeight + gap;
        }
        else
        {
            this.goldButton.MoveOffScreen();
            this.goldText.MoveOffScreen();
        }
        if (this.parentPanel.Quest.RewardItem != null)
        {
            // The item row only appears when the quest has a RewardItem. It shows the item's
            // sprite and uses the item's name for both the tooltip and the label.
            this.itemButton.normalSprite.ChangeSpriteTo(this.parentPanel.Quest.RewardItem.spriteNumber, 0f);
            this.itemButton.ToolTip = this.parentPanel.Quest.RewardItem.Name;
            this.itemName.Width = 6f - this.itemButton.Width - gap;
            this.itemName.Text = this.parentPanel.Quest.RewardItem.Name;
            float rowHeight = this.itemName.Height;
            if (rowHeight < this.itemButton.Height)
            {
                rowHeight = this.itemButton.Height;
            }
            this.itemButton.transform.localPosition = new Vector3(this.Width / 2f - (this.itemButton.Width + this.itemName.Width + gap) / 2f, y + gap + (rowHeight / 2f - this.itemButton.Height / 2f), -0.2f);
            this.itemName.transform.localPosition = new Vector3(this.itemButton.transform.localPosition.x + this.itemButton.Width + gap, y + gap + (rowHeight / 2f + this.itemName.Height / 2f), -0.1f);
            y += rowHeight + gap;
        }
        else
        {
            this.itemButton.MoveOffScreen();
            this.itemName.MoveOffScreen();
        }
        // A CustomRewardSpriteNum of 0 means there is no custom reward. Any other value shows that
        // sprite, with the quest's hue shift, and its tooltip text.
        if (this.parentPanel.Quest.CustomRewardSpriteNum != 0)
        {
            this.customButton.normalSprite.ChangeSpriteTo(this.parentPanel.Quest.CustomRewardSpriteNum, this.parentPanel.Quest.CustomRewardHueShift);
            this.customButton.ToolTip = this.parentPanel.Quest.CustomRewardTooltip;
            this.customText.Width = 6f - this.customButton.Width - gap;
            this.customText.Text = this.parentPanel.Quest.CustomRewardTooltip;
            float rowHeight = this.customText.Height;
            if (rowHeight < this.customButton.Height)
            {
                rowHeight = this.customButton.Height;
            }
            this.customButton.transform.localPosition = new Vector3(this.Width / 2f - (this.customButton.Width + this.customText.Width + gap) / 2f, y + gap + (rowHeight / 2f - this.customButton.Height / 2f), -0.2f);
            this.customText.transform.localPosition = new Vector3(this.customButton.transform.localPosition.x + this.customButton.Width + gap, y + gap + (rowHeight / 2f + this.customText.Height / 2f), -0.1f);
            y += rowHeight + gap;
        }
        else
        {
            this.customButton.MoveOffScreen();
            this.customText.MoveOffScreen();
        }
        // The header sits one gap above the last row. The title is placed 0.1667 below the
        // header's top edge.
        this.headerSprite.transform.localPosition = new Vector3(this.Width / 2f - this.headerSprite.Width / 2f, y + gap, -0.1f);
        this.titleText.transform.localPosition = new Vector3(this.Width / 2f - this.titleText.Width / 2f, this.headerSprite.transform.localPosition.y + this.headerSprite.Height - 0.166666675f, -0.15f);
        // A new paper sprite is created on every refresh. Its height reaches one gap above the
        // title's y.
        SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.baseWidth, this.titleText.transform.localPosition.y + gap, 1);
        this.SetBackground(spriteBase);
        base.RefreshPanel();
        // The enabled state is applied again after base.RefreshPanel, so the value from the race,
        // class and dungeon checks is the one that holds.
        this.selectButton.ButtonEnabled = this.selectable;
        this.selectButton.Visible = true;
        // The select button is hidden and disabled whenever the parent panel's world x is below
        // 19.
        if (this.parentPanel.transform.position.x < 19f)
        {
            this.selectButton.ButtonEnabled = false;
            this.selectButton.Visible = false;
        }
        this.titleText.NormalisePosition();
        if (this.goldText != null)
        {
            this.goldText.NormalisePosition();
        }
        if (this.itemName != null)
        {
            this.itemName.NormalisePosition();
        }
        if (this.customText != null)
        {
            this.customText.NormalisePosition();
        }
        this.headerSprite.NormalisePosition();
    }
}
