/*
 * Shows one popup panel of toggle buttons, one per slot of a building, and keeps a single instance
 * in a static field. CreateNew builds the panel once through PopulatePanel, then on every call
 * repositions it, refreshes it, shows it and registers it as a popup. PopulatePanel lays the
 * buttons out in centred rows and sizes a background to fit them. RefreshPanel walks the
 * building's slots in the same order as the buttons, pairing each slot with the button at the same
 * index. Right-click, the ghost button and Destroy close or unregister the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class WitchPanel : BuildingPanel_Base
{
    protected List<PrepOverlayToggleButton> potionButtons;

    private BuildingBase building;

    /// <summary>
    /// Holds the shared panel. Once it exists, later calls reuse it with the building it was first
    /// built for, and their _building argument is not used.
    /// </summary>
    private static WitchPanel myPanel;

    public static WitchPanel CreateNew(BuildingBase _building)
    {
        if (!myPanel)
        {
            GameObject tempPanel = new GameObject("Witch Panel");
            WitchPanel temp = (WitchPanel)tempPanel.AddComponent(typeof(WitchPanel));
            temp.building = _building;
            // building must be set before PopulatePanel, which reads its slots and overlay centre.
            temp.PopulatePanel();
            myPanel = temp;
        }
        // Puts the panel's right edge at the building's overlay centre and its vertical middle 20
        // units above it, at z -10 so it sits in front.
        myPanel.transform.localPosition = new Vector3(myPanel.building.OverlayCentrePoint.x - myPanel.Width, myPanel.building.OverlayCentrePoint.y - myPanel.Height / 2f + 20f, -10f);
        myPanel.RefreshPanel();
        myPanel.Visible = true;
        // Registration here is paired with the unregister event sent in Destroy.
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(myPanel, 0.3f));
        return myPanel;
    }

    protected override void PopulatePanel()
    {
        panels = new List<BuildingSubPanel_Base>();
        potionButtons = new List<PrepOverlayToggleButton>();
        int posCount = 0;
        int rowCount = 0;
        // Gives the number of buttons in each row for 1 to 9 slots. Any other count leaves every
        // entry zero.
        int[] pattern = { 0, 0, 0, 0 };
        switch (building.Slots.Count)
        {
            case 1: pattern[0] = 1; break;
            case 2: pattern[0] = 2; break;
            case 3: pattern[0] = 2; pattern[1] = 1; break;
            case 4: pattern[0] = 2; pattern[1] = 2; break;
            case 5: pattern[0] = 3; pattern[1] = 2; break;
            case 6: pattern[0] = 3; pattern[1] = 3; break;
            case 7: pattern[0] = 2; pattern[1] = 3; pattern[2] = 2; break;
            case 8: pattern[0] = 3; pattern[1] = 3; pattern[2] = 2; break;
            case 9: pattern[0] = 3; pattern[1] = 3; pattern[2] = 3; break;
        }
        posCount = 0;
        rowCount = 0;
        float yMax = 0;
        float xMax = 0;
        float maxveW = 0;
        float rows = 0f;
        // maxveW becomes the widest row's button count, and the row layout centres every row
        // across that width.
        foreach (int i in pattern)
        {
            if (i > 0) rows += 1;
            if (i > maxveW) maxveW = i;
        }

        foreach (OccupiedSlot slot in building.Slots)
        {
            ++posCount;
            PrepOverlayToggleButton temp = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            // The span is split into maxveW + 1 equal gaps. For 5 slots the pattern is {3,2}: row
            // 0 places buttons at 1/4, 2/4 and 3/4 of the span, and row 1 places its two buttons
            // at 1/3 and 2/3.
            float xWidth = (maxveW + 1) * (temp.Width + 0.3f);
            temp.slotType = slot.GetType();
            temp.Cost = slot.Cost;
            temp.MouseOut();
            AddChild(temp);
            // In mouse mode the toggle sets the slot's prep state directly. Otherwise a release
            // opens a tooltip window for the slot instead.
            if (Controls.MouseMode)
            {
                temp.AddEvent(MouseEventToggles.toggledOn, typeof(SetPotionPrepEvent), slot, true);
                temp.AddEvent(MouseEventToggles.toggledOff, typeof(SetPotionPrepEvent), slot, false);
            }
            else
            {
                temp.AddEvent(InputEventType.MouseRelease, typeof(PrepTooltipShowWindowEvent), slot, temp, building, true);
            }

            temp.transform.localPosition = new Vector3(xWidth / (pattern[rowCount] + 1) * posCount - temp.Width, rowCount * (temp.Height + 0.6f) + 0.8f, -0.15f);
            xMax = Mathf.Max(xMax, temp.transform.localPosition.x + temp.Width);
            yMax = Mathf.Max(yMax, temp.transform.localPosition.y + temp.Height);
            potionButtons.Add(temp);
            temp.Visible = true;
            // When the current row holds as many buttons as its pattern entry, the next button
            // starts a new row at position 1.
            if (posCount >= pattern[rowCount])
            {
                ++rowCount;
                posCount = 0;
            }
        }
        // The background is sized from the furthest button edges found above, plus a 0.2 margin.
        SpriteBase b = SpriteLoader.GetSpriteLoader().CreatePaperSprite(xMax + 0.2f, yMax + 0.2f, 1);
        SetBackground(b);

        transform.localPosition = new Vector3(building.OverlayCentrePoint.x - Width, building.OverlayCentrePoint.y - Height / 2f + 20f, -10f);

        // Releasing this ghost button, placed at the world origin, closes the panel and re-applies
        // the kingdom's current state. This is the same thing a right-click does in Update.
        GhostButton gButt = GhostButton.CreateNew(30f, 20f);
        AddChild(gButt);
        gButt.transform.localPosition = new Vector3(0, 0, 0.1f);
        gButt.transform.position = new Vector3(0, 0, gButt.transform.position.z);
        gButt.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
        gButt.AddEvent(InputEventType.MouseRelease, typeof(SetStateEvent), KingdomManager.kingdom.CurrentState);
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(1))
        {
            EventManager.AddEvent(new UIClosePanelEvent(this));
            EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        }
    }

    public override void RefreshPanel()
    {
        int i = 0;
        // The index i relies on potionButtons having been filled in the same slot order by
        // PopulatePanel.
        foreach (BuildingSlot slot in building.Slots)
        {
            if (potionButtons[i].OverlayIcon != null) potionButtons[i].OverlayIcon.Destroy();
            potionButtons[i].ToggledOn = false;

            // Buttons are only enabled or toggled during Preparation. An active quest's prepList
            // acts as a ban list when prepListBan is set and as an allow list otherwise.
            if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
            {
                bool enab = true;
                if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                {
                    QuestBase Quest = InfoCarrier.GetInfoCarrier().ActiveQuest;
                    if (Quest.prepListBan)
                    {
                        if (Quest.prepList.Contains(slot.GetType())) enab = false;
                    }
                    else
                    {
                        if (!Quest.prepList.Contains(slot.GetType())) enab = false;
                    }
                }
                potionButtons[i].ButtonEnabled = enab;

                Witch_Potion slt = slot as Witch_Potion;
                if (slt != null)
                {
                    slt.CheckToggle();
                    potionButtons[i].ToggledOn = slt.Toggle;
                }
            }
            potionButtons[i].MouseOut();

            // A sprite path takes priority over a sprite number. If neither is set, the button
            // keeps no icon, since the old icon was already destroyed.
            if (slot.GetSpritePath().Length > 0)
            {
                SpriteBase temp = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30, 1f, 1f);
                potionButtons[i].OverlayIcon = temp;
            }
            else if (slot.GetSpriteNumber() > -1)
            {
                SpriteBase temp = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1f, 1f, slot.GetHueShift());
                potionButtons[i].OverlayIcon = temp;
            }

            potionButtons[i].ToolTip = slot.ToolTip;
            if (KingdomManager.kingdom.CurrentState != KingdomState.Quest)
            {
                if (slot.Cost > 0) //if the slot costs
                {
                    // Affordability counts the cost already committed. With 100 gold, a
                    // preparation cost of 80 and a slot cost of 30, the total is 110, which
                    // exceeds 100, so the first prefix is used.
                    if (slot.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold) //if slot costs more then we have left
                    {
                        potionButtons[i].ToolTip = "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost + "\n" + "!#w#!" + potionButtons[i].ToolTip;
                    }
                    else
                    {
                        potionButtons[i].ToolTip = "!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost + "\n" + "!#w#!" + potionButtons[i].ToolTip;
                    }
                }
            }
            ++i;
        }

    }

    public override void Destroy()
    {
        EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
        base.Destroy();
    }
}
