/*
 * Sets up the second Witch tier, which offers potions rather than classes. Slot setup fixes potion
 * capacity at three and adds four potion slots, and the overlay setup builds one hidden toggle
 * button per potion space in a grid. Each overlay state change hides the grid and, in Preparation,
 * fills it with the held potions' icons. Upgrading stays locked until a quest is complete.
 */
using System.Collections.Generic;
using UnityEngine;

public class Witch_lvl1 : BuildingBase
{
    /// <summary>
    /// Potion grid buttons, created in SetupRaceClassOverlayButtons and filled by SetStateOverlay
    /// in potion-list order.
    /// </summary>
    protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

    public Witch_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // Starts locked; SetStateOverlay unlocks it once WitchQuest03 is among the completed
        // quests.
        canUpgrade = false;
        upgradeCost = 600;
        name = "Witch01";
        layerButtonName = "Witch1";
        overlayCenterPoint = new Vector3(17.566668f, -10.633333f, -3);

        spriteNum_Header = 53268;
        string image = "textures/Buildings/AdventurersGuild_lvl1";

        seriesBuildings.Add(typeof(Witch_lvl0));
        seriesBuildings.Add(typeof(Witch_lvl2));
        seriesBuildings.Add(typeof(Witch_lvl3));

        flagsOn.SetFlag((int)EGameFlags.FF_Witch1_BUILT, true);
    }

    protected override void CreateBuildingPanel()
    {
        // Outside the Overview state the panel is a WitchPanel instead of the base one.
        if (KingdomManager.kingdom.CurrentState == KingdomState.Overview)
        {
            base.CreateBuildingPanel();
        }
        else
        {
            buildingPanel = WitchPanel.CreateNew(this);
        }
    }

    protected override void SetupSlots()
    {
        // Base slot setup is not called. The shared upgrade slot list is emptied and potion
        // capacity is fixed at 3, the same MaxSize the overlay grid takes its size from.
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
        KingdomManager.kingdom.Potions.MaxSize = 3;

        slots.Add(new Witch_Health());
        slots.Add(new Witch_Mana());
        slots.Add(new Witch_Antidote());
        slots.Add(new Witch_Fortitude());

        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void AddShopPool()
    {
       base.AddShopPool();

    }

    public override void SetupRaceClassOverlayButtons()
    {
        base.SetupRaceClassOverlayButtons();


        int gridWidth = 3;

        int gridH = gridWidth;
        // Rows for MaxSize potions at three per row, rounded up: 3 potions give ceil(3/3) = 1 row,
        // and 4 would give 2.
        int gridHeight = Mathf.CeilToInt((float)KingdomManager.kingdom.Potions.MaxSize / (float)gridWidth);
        // The grid centre is moved from overlay coordinates into the button's local space and
        // raised 20 units; an overlay point with zero x and y centres the grid on the button
        // instead.
        Vector3 realGridCenter = overlayCenterPoint - buildingButton.transform.localPosition;
        realGridCenter.y += 20;
        if (overlayCenterPoint.x == 0 && overlayCenterPoint.y == 0)
        {
            realGridCenter = new Vector3(buildingButton.Width / 2, buildingButton.Height / 2, 0);
        }
        float cellWidth = 4 / 3f * 1.0f;

        // These offsets centre the grid: with cells of 4/3, xOffset = -2 + 2/3 = -4/3, so three
        // columns sit at -4/3, 0 and 4/3, and a single row gives yOffset 0.
        float xOffset = cellWidth * gridH / -2f + cellWidth / 2f;
        float cellHeight = 4 / 3f * 1.0f;
        float yOffset = cellHeight * gridHeight / -2f + cellHeight / 2f;
        int x = 0;
        int y = 0;
        // Bounds start inverted (min 100, max -100) so the first button replaces them; x holds the
        // left and right edges, y the bottom and top.
        Vector2 xMinMax = new Vector2(100, -100);
        Vector2 yMinMax = new Vector2(100, -100);

        for (int i = 0; i < KingdomManager.kingdom.Potions.MaxSize; i++)
        {
            PrepOverlayToggleButton button = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            buildingButton.AddChild(button);
            button.transform.localPosition = realGridCenter + new Vector3(x * cellWidth + xOffset - button.Width / 2, y * cellHeight + yOffset - button.Height / 2, 0);
            button.Visible = false ;
            prepOverlayButtons.Add(button);
            if (button.transform.localPosition.x < xMinMax.x)
            {
                xMinMax.x = button.transform.localPosition.x;
            }
            if (button.transform.localPosition.x + button.Width > xMinMax.y)
            {
                xMinMax.y = button.transform.localPosition.x + button.Width;
            }
            if (button.transform.localPosition.y < yMinMax.x)
            {
                yMinMax.x = button.transform.localPosition.y;
            }
            if (button.transform.localPosition.y + button.Height > yMinMax.y)
            {
                yMinMax.y = button.transform.localPosition.y + button.Height;
            }

            button.AddEvent(InputEventType.MouseRelease, typeof(UIShowBuildingPanelEvent), this);
            x++;
            if (x >= gridWidth)
            {
                x = 0;
                y++;
            }
        }

        if (prepGrouping != null)
        {
            // Any earlier backing sprite is destroyed first, so repeated calls leave just one.
            prepGrouping.Destroy();
        }

        // add a rect slice for any prep icons
        if (xMinMax.y - xMinMax.x > 0)
        {
            // This is reached only once a button has set the bounds: with MaxSize 0 they stay at
            // 100 and -100, the width is -200, and no backing is made.
            float extraWidth = 0.2f;
            float extraHeight = 0.2f;
            // The backing spans the buttons' bounds plus 0.2 each way and is shifted by half of
            // that so the padding is even.
            prepGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel_cutout", new Vector4(0, 0, 32, 32), xMinMax.y - xMinMax.x + extraWidth, yMinMax.y - yMinMax.x + extraHeight, 3, 3);
            buildingButton.AddChild(prepGrouping);
            prepGrouping.transform.localPosition = new Vector3(xMinMax.x - extraWidth / 2, yMinMax.x - extraHeight / 2, -1);
        }
    }

    public override void SetupPrepOverlayButtons()
    {
        // The inherited prep button list stays empty; this building's overlay buttons are the
        // potion grid.
        prepButtons = new List<PrepOverlayToggleButton>();
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        
        // The quest check runs before the base call so canUpgrade is already updated when the base
        // overlay is set.
        foreach (System.Type type in KingdomManager.questManager.CompleteQuests)
        {
            if (type == typeof(WitchQuest03))
            {
                canUpgrade = true;
            }
        }

        base.SetStateOverlay(kingdomStates);

        // Every state first hides and disables the grid and pushes it back to z 2; only
        // Preparation shows it again.
        foreach (PrepOverlayToggleButton prepOverlayButton in prepOverlayButtons)
        {
            prepOverlayButton.Visible = false;
            prepOverlayButton.ButtonEnabled = false;
            prepOverlayButton.transform.localPosition = new Vector3(prepOverlayButton.transform.localPosition.x, prepOverlayButton.transform.localPosition.y, 2);
        }
        if (prepGrouping != null)
        {
            prepGrouping.Visible = false;
        }
        if (kingdomStates == KingdomState.Preparation)
        {
            // Old icons, toggles and tooltips are reset so buttons beyond the current potion count
            // show empty.
            foreach (PrepOverlayToggleButton prepOverlayButton in prepOverlayButtons)
            {
                if (prepOverlayButton.OverlayIcon != null)
                {
                    prepOverlayButton.OverlayIcon.Destroy();
                }

                prepOverlayButton.ToggledOn = false;
                prepOverlayButton.ToolTip = string.Empty;
            }
            if (prepGrouping != null)
            {
                prepGrouping.Visible = true;
            }
            int i = 0;
            // Buttons are filled in potion-list order; a list longer than the grid would push i
            // past the last button and fail.
            foreach (InventoryItem item in KingdomManager.kingdom.Potions.PotionList)
            {
                prepOverlayButtons[i].ClearAllEvents();
                prepOverlayButtons[i].AddEvent(InputEventType.MouseRelease, typeof(UIShowBuildingPanelEvent), this);
                prepOverlayButtons[i].AddEvent(InputEventType.MouseOver, typeof(UIShowItemInfoPanelEvent), item);
                prepOverlayButtons[i].AddEvent(InputEventType.MouseOut, typeof(UIHideItemInfoPanelEvent));
                prepOverlayButtons[i].OverlayIcon = item.CreateSprite(1, 1);
                prepOverlayButtons[i].ToggledOn = true;
                prepOverlayButtons[i].MouseOut();
                i++;
            }
            bool buttonEn = true;
            // With an active quest, its prepListBan value decides whether the buttons respond;
            // with none, they are enabled.
            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
            {
                buttonEn = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
            }
            foreach (PrepOverlayToggleButton prepOverlayButton in prepOverlayButtons)
            {
                prepOverlayButton.Visible = true;
                prepOverlayButton.ButtonEnabled = buttonEn;
                prepOverlayButton.MouseOut();
                prepOverlayButton.transform.localPosition = new Vector3(prepOverlayButton.transform.localPosition.x, prepOverlayButton.transform.localPosition.y, -0.3f);
            }
        }

        
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // Spawns level 2 after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl2)));
    }
}
