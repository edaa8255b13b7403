/*
 * Shows a grid of accolade badges for a dungeon, with each won accolade lit and the rest faded,
 * under a title that counts the wins. Both CreateNew overloads share one instance, which
 * PopulatePanel fills once with a header, a title and one button per accolade type. The overload
 * that takes a parent then sets parentPanel and calls RefreshPanel. RefreshPanel reads the
 * dungeon's accolade flags, lays out and tints the buttons, and places the header, title and paper
 * background above the grid. Update normalises the header and title once each slide ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DungeonPanel_Badges : DungeonPanel_Base
{
    protected TextMeshBase titleText;
    protected SpriteBase headerSprite;
    protected DDGameObject badgeHolder;
    protected List<ButtonBase> accoladeButtons;
    protected List<AccoladeBase> accoladeTypes;

    /// <summary>
    /// Single shared instance reused by both CreateNew overloads, so PopulatePanel builds the
    /// children only once and later calls only move or refresh them.
    /// </summary>
    private static DungeonPanel_Badges myPanel;

    /// <summary>
    /// Hides the base Update and calls it first so the slide still animates; the TargetY setter
    /// clears normalisedText, so normalising runs once per finished move rather than every frame.
    /// </summary>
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
    public static DungeonPanel_Badges CreateNew()
    {
        // The parameterless overload only moves the panel off-screen and does not refresh it,
        // because no parent is set to read a dungeon from.
        if (myPanel == null)
        {
            GameObject go = new GameObject("Badges Dungeon Panel");
            myPanel = (DungeonPanel_Badges)go.AddComponent(typeof(DungeonPanel_Badges));
            myPanel.PopulatePanel();
        }

        myPanel.MoveOffScreen();
        return myPanel;
    }

    /// <summary>
    /// Creates the panel in the correct position.
    /// </summary>
    /// <returns></returns>
    public static DungeonPanel_Badges CreateNew(DungeonInfoPanel _parent)
    {
        if (myPanel == null)
        {
            GameObject go = new GameObject("Badges Dungeon Panel");
            myPanel = (DungeonPanel_Badges)go.AddComponent(typeof(DungeonPanel_Badges));
            myPanel.PopulatePanel();
        }

        // parentPanel must be set before RefreshPanel, which reads parentPanel.Dungeon.
        myPanel.parentPanel = _parent;
        myPanel.RefreshPanel();
        return myPanel;
    }

    protected override void PopulatePanel()
    {
        float border = 0.2f;

        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51212, 6.6666665f, 1.3f);
        AddChild(headerSprite);

        badgeHolder = DDGameObject.CreateNew(Width, 1);
        accoladeButtons = new List<ButtonBase>();
        accoladeTypes = new List<AccoladeBase>();

        // One instance of each accolade type supplies the sprite, tooltip and flag; accoladeTypes
        // and accoladeButtons share indices, which RefreshPanel relies on.
        List<Type> list = KingdomObject.GetFullAccoladeList();

        for (int index = 0; index < list.Count; index++)
        {
            accoladeTypes.Add(InstanceBuilder.Build(list[index]) as AccoladeBase);
        }

        // Sized for three rows of one-unit buttons, each with a 0.2 border: 3 * 1.2 = 3.6 high.
        badgeHolder = DDGameObject.CreateNew(Width, 3 * (1 + border));
        AddChild(badgeHolder);
        for (int i = 0; i < accoladeTypes.Count; i++)
        {
            ButtonBase bb = ButtonBase.CreateNew(1, 1, accoladeTypes[i].GetSprite());
            bb.UseDefaultWindowTooltip = true;
            bb.ToolTip = accoladeTypes[i].Name + "\n" + accoladeTypes[i].Description;
            bb.PlaySounds = false;

            accoladeButtons.Add(bb);
            badgeHolder.AddChild(bb);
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

        AccoladesEnum acc = parentPanel.Dungeon.AccoladeVictories;

        // Grid of 5 columns by 3 rows, so at most 15 buttons are positioned.
        int totalWidth = 5;
        int totalHeight = 3;

        float posX = 0;
        float posYTotal = totalHeight * (1 + border);

        for (int y = 0; y < totalHeight; y++)
        {
            posX = border + border;
            for (int x = 0; x < totalWidth; x++)
            {
                if (y * totalWidth + x >= accoladeButtons.Count) break;

                // Each button's top sits at posYTotal, so one-unit buttons end up at y = 2.6, 1.4
                // and 0.2, and at x = 0.4, 1.6, 2.8, 4.0 and 5.2.
                accoladeButtons[y * totalWidth + x].transform.localPosition = new Vector3(posX, posYTotal - accoladeButtons[y * totalWidth + x].Height, -0.2f);

                posX += accoladeButtons[y * totalWidth + x].Width + border;
            }
            posYTotal -= accoladeButtons[y * totalWidth].Height + border;
        }

        int found = 0;
        bool wickedFound = false;
        for (int i = 0; i < accoladeTypes.Count; i++)
        {
            // Each button is first reset to enabled, visible and 20% alpha, so a refresh for
            // another dungeon clears the previous state.
            accoladeButtons[i].ButtonEnabled = true;
            accoladeButtons[i].Visible = true;
            accoladeButtons[i].Color = new Color(1f, 1f, 1f, 0.2f);
            // Won when every bit of the accolade's flag is set in AccoladeVictories: flag 0b100
            // against victories 0b110 gives 0b100 and matches.
            if ((accoladeTypes[i].FlagEnum & acc) == accoladeTypes[i].FlagEnum)
            {
                found++;
                accoladeButtons[i].Color = Color.white;
                // The vicious accolade is lit but is taken back out of found; instead it sets
                // wickedFound, which adds " + 1" to the title.
                if (accoladeTypes[i].GetType() == typeof(ViciousAccolade))
                {
                    found--;
                    wickedFound = true;
                }
            }
            // Until GoatTowerQuest01 is complete, the vicious button is hidden and disabled, and
            // posY drops by one row (1.2), which moves the holder down by that amount.
            if (accoladeTypes[i].GetType() == typeof(ViciousAccolade) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(GoatTowerQuest01)))
            {
                accoladeButtons[i].ButtonEnabled = false;
                accoladeButtons[i].Visible = false;
                posY -= 1 + border;
            }
        }
        string secretMessage = string.Empty;
        if (wickedFound)
        {
            secretMessage = " + 1";
        }

        badgeHolder.transform.localPosition = new Vector3(border, posY, 0f);

        // From here posY is the holder's top edge, and the header is placed just above it.
        posY = badgeHolder.transform.localPosition.y + badgeHolder.Height;
        // Formats the template with the won count and the type count minus one (7 won of 10 types
        // gives 7 and 9), then appends the vicious marker.
        titleText.Text = string.Format(textManager.GetText("Kingdom_map_badgeCompleteDetails"), found, accoladeTypes.Count - 1) + secretMessage;

        headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, posY + border, -0.1f);
        titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (0.7f / 3), -0.15f);

        // The paper background spans baseWidth and reaches up to the title plus one border.
        SpriteBase sb = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + border, 1);
        SetBackground(sb);

        titleText.NormalisePosition();
        headerSprite.NormalisePosition();

        // Runs last because the base attaches its DungeonPanel_Attach to the background that was
        // just set.
        base.RefreshPanel();
    }
}
