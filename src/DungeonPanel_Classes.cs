/*
 * Shows a grid of character-class icons for a dungeon, with the classes that have won it lit and
 * the rest faded, under a title that counts them. Both CreateNew overloads share one instance.
 * PopulatePanel builds one button per class type and lays them out once, in up to five rows of
 * five. RefreshPanel needs parentPanel set; it tints the buttons from the dungeon's
 * ClassVictories, shows special classes only once their building or quest is done, and positions
 * the holder, header, title and background. Update normalises the header and title once each slide
 * ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DungeonPanel_Classes : DungeonPanel_Base
{
    private static DungeonPanel_Classes myPanel;
    protected List<ButtonBase> classImages;
    /// <summary>
    /// Same indices as classImages; RefreshPanel pairs them by position.
    /// </summary>
    protected List<Type> classTypes;
    protected TextMeshBase titleText;
    protected SpriteBase headerSprite;
    protected DDGameObject classHolder;

    public new void Update()
    {
        base.Update();

        if (stoppedMoving && !normalisedText)
        {
            normalisedText = true;
            titleText.NormalisePosition();
            headerSprite.NormalisePosition();
        }
    }

    /// <summary>
    /// Creates the panel off-screen, ready for use
    /// </summary>
    /// <returns></returns>
    public static DungeonPanel_Classes CreateNew()
    {
        if (myPanel == null)
        {
            GameObject go = new GameObject("DungeonPanel_Classes");
            myPanel = (DungeonPanel_Classes)go.AddComponent(typeof(DungeonPanel_Classes));
            myPanel.PopulatePanel();
        }

        myPanel.MoveOffScreen();
        return myPanel;
    }

    /// <summary>
    /// Creates the panel in the correct position.
    /// </summary>
    /// <returns></returns>
    public static DungeonPanel_Classes CreateNew(DungeonInfoPanel _parent)
    {
        if (myPanel == null)
        {
            GameObject go = new GameObject("DungeonPanel_Classes");
            myPanel = (DungeonPanel_Classes)go.AddComponent(typeof(DungeonPanel_Classes));
            myPanel.PopulatePanel();
        }

        myPanel.parentPanel = _parent;
        myPanel.RefreshPanel();
        return myPanel;
    }

    protected override void PopulatePanel()
    {
        float border = 0.2f;

        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51211, 6.6666665f, 1.3f);
        AddChild(headerSprite);

        // Sized for five rows of one-unit buttons plus borders: 5 * 1.2 = 6 high.
        classHolder = DDGameObject.CreateNew(Width, 5 * (1 + border));

        AddChild(classHolder);

        classImages = new List<ButtonBase>();
        classTypes = KingdomObject.GetFullClassList();
        for (int i = 0; i < classTypes.Count; i++)
        {
            // A temporary instance of each class supplies the button's sprite and tooltip name.
            PlayerClass p = (PlayerClass)InstanceBuilder.Build(classTypes[i]);


            ButtonBase bb = ButtonBase.CreateNew(1, 1, p.GetSprite(true));
            bb.UseDefaultWindowTooltip = true;
            bb.ToolTip = p.Name;
            bb.PlaySounds = false;

            classImages.Add(bb);
        }

        int totalWidth = 5;
        int totalHeight = 5;

        // Rows go from the top down: one-unit buttons have their bottoms at 5.0, 3.8, 2.6, 1.4 and
        // 0.2, and x runs 0.4, 1.6, 2.8, 4.0, 5.2.
        float yPos = totalHeight * (1 + border);

        for (int y = 0; y < totalHeight; y++)
        {
            float xPos = border + border;
            for (int x = 0; x < totalWidth; x++)
            {
                if (y * totalWidth + x >= classImages.Count) break;

                classHolder.AddChild(classImages[y * totalWidth + x]);

                classImages[y * totalWidth + x].transform.localPosition = new Vector3(xPos, yPos - classImages[y * totalWidth + x].Height, -0.2f);

                xPos += classImages[y * totalWidth + x].Width + border;
            }
            yPos -= classImages[y * totalWidth].Height + border;
        }

        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = Color.black;
        titleText.Width = 6;

        base.PopulatePanel();
    }

    /// <summary>
    /// Sets/resets up the panel, but does not recreate it.
    /// </summary>
    public override void RefreshPanel()
    {
        float posY = 0;
        float border = 0.2f;

        int found = 0;

        for (int i = 0; i < classImages.Count; i++)
        {
            // Each button is reset to visible at 20% alpha, then lit at full colour if the class
            // is in the dungeon's ClassVictories; found counts these even for classes hidden
            // below.
            classImages[i].ButtonEnabled = true;
            classImages[i].Visible = true;
            classImages[i].Color = new Color(1, 1, 1, 0.2f);
            classHolder.transform.localPosition = new Vector3(0, 0, 0);
            if (parentPanel.Dungeon.ClassVictories.Contains(classTypes[i]))
            {
                found++;
                classImages[i].ButtonEnabled = true;
                classImages[i].Visible = true;
                classImages[i].Color = Color.white;
            }
        }

        // The goat man class needs a GoatGlade_lvl1 in the kingdom; each of the other four special
        // classes needs its own quest in CompleteQuests.
        bool goatMan = KingdomManager.kingdom.GetBuilding<GoatGlade_lvl1>() != null;
        bool halfDragon = false, vampire = false, gorgon = false, RatKing = false;

        foreach (var item in KingdomManager.questManager.CompleteQuests)
        {
            if (item == typeof(HalfDragonQuest))
            {
                halfDragon = true;
            }

            if (item == typeof(VampireClassQuest))
            {
                vampire = true;
            }

            if (item == typeof(GorgonClassQuest))
            {
                gorgon = true;
            }

            if (item == typeof(RatMonarchClassQuest))
            {
                RatKing = true;
            }
        }
        // Special classes get LockVisibility and have Visible set from their unlock flag;
        // ClassGoatMan is tested on its own, outside the else-if chain, and other classes keep the
        // visibility set above.
        for (int i = 0; i < classTypes.Count; i++)
        {
            if (classTypes[i] == typeof(ClassGoatMan))
            {
                classImages[i].LockVisibility = true;
                classImages[i].Visible = goatMan;
            }
            
            if (classTypes[i] == typeof(ClassHalfDragon))
            {
                classImages[i].LockVisibility = true;
                classImages[i].Visible = halfDragon;
            }
            else if (classTypes[i] == typeof(ClassVampire))
            {
                classImages[i].LockVisibility = true;
                classImages[i].Visible = vampire;
            }
            else if (classTypes[i] == typeof(ClassGorgon))
            {
                classImages[i].LockVisibility = true;
                classImages[i].Visible = gorgon;
            }
            else if (classTypes[i] == typeof(ClassRatMonarch))
            {
                classImages[i].LockVisibility = true;
                classImages[i].Visible = RatKing;
            }     

        }
        // With none of the five special classes unlocked, the holder sits at x = 0.9 instead of
        // 0.2.
        if (!gorgon && !halfDragon && !vampire && !RatKing && !goatMan)
        {
            classHolder.transform.localPosition = new Vector3(border + 0.5f + border, posY, 0);
        } else
        {
            classHolder.transform.localPosition = new Vector3(border, posY, 0);
        }

        posY = classHolder.transform.localPosition.y + classHolder.Height;
        // Formats the template with the won count and the class count minus one (4 of 12 gives 4
        // and 11), and appends " + 1" when the goat glade exists.
        titleText.Text = string.Format(textManager.GetText("Kingdom_map_classCompleteDetails"), found, classTypes.Count - 1) + (goatMan ? " + 1" : string.Empty);


        headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, posY + border, -0.1f);
        titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (0.7f / 3), -0.15f);

        SpriteBase sb = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + border, 1);
        SetBackground(sb);

        // Here the base refresh, which attaches DungeonPanel_Attach to the new background, runs
        // before the title and header are normalised.
        base.RefreshPanel();

        titleText.NormalisePosition();
        headerSprite.NormalisePosition();
    }
}
