/*
 * Builds a backpack building with a sprite button pinned near the right edge of the panel and a
 * centred name label. It has no panel of its own and its upgrade does nothing. Each time the prep
 * overlay buttons are set up, it refills its slots with one Lockerable loot item per item type and
 * records in noItems whether any were found. The next preparation-state overlay uses that flag to
 * bring the button forward and to queue the backpack tutorial quest if it is not finished.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Backpack_Building : BuildingBase
{
    /// <summary>
    /// This is reset and recomputed in SetupPrepOverlayButtons. It stays true until that method
    /// finds at least one Lockerable item.
    /// </summary>
    private bool noItems = true;

    public Backpack_Building()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 2000;
        name = "Backpack_Building";

        SpriteBase spr = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
            new Vector4(2, 619f, 193f, 872f), 6.366667f, 8.433333f);
        SpriteBase sprOver = SpriteLoader.GetSpriteLoader().CloneSprite(spr, spr.Width, spr.Height);

        buildingButton = ButtonBase.CreateNew(6.366667f, 8.433333f, spr,
             null, null, sprOver);
        parentPanel.AddChild(buildingButton);
        // This right-aligns the button within 20 units, plus a 0.2 nudge. With a width of
        // 6.366667, x comes to 13.833333.
        buildingButton.transform.localPosition = new Vector3(20 - buildingButton.Width + 0.2f, 0f, -1f);

        // label
        TextMeshBase nameText = TextMeshBase.CreateNew("fonts/DDcalli_24");        
        nameText.DefaultColor = new UnityEngine.Color(1f, 0.93333334f, 0.8666667f);
        nameText.Text = TextManager.getTextManager().GetText("Backpack_DisplayName");
        buildingButton.AddChild(nameText);
        // Centres the label horizontally and places it 0.65 below the button's top. For example, a
        // label 3 wide gives x = 3.183333 − 1.5 = 1.683333.
        nameText.transform.localPosition = new Vector3(buildingButton.Width / 2 - nameText.Width / 2, buildingButton.Height - 0.65f, -0.2f);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        slots.Add(new BackpackSlot());
    }

    /// <summary>
    /// This is left empty, so no building panel is created for the backpack.
    /// </summary>
    protected override void CreateBuildingPanel() {
    }

    /// <summary>
    /// This is left empty, so upgrading has no effect; canUpgrade is false as well.
    /// </summary>
    public override void Upgrade() {
    }

    public override void SetStateOverlay(KingdomState kingdomStates) {
        base.SetStateOverlay(kingdomStates);
        // The button is first pushed back to z = 3. It comes forward again only in the preparation
        // state when there are items to show.
        buildingButton.transform.localPosition = new Vector3(buildingButton.transform.localPosition.x, buildingButton.transform.localPosition.y, 3f);


        // This depends on noItems from the most recent SetupPrepOverlayButtons call, so that
        // method must run before this point for the check to reflect current loot.
        if (kingdomStates == KingdomState.Preparation && !noItems) {

            // if the backpack quest not complete add it
            if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutBackpackQuest))) {
                // add
                EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutBackpackQuest)));
            }

            // set button zdepth
            buildingButton.transform.localPosition = new Vector3(buildingButton.transform.localPosition.x, buildingButton.transform.localPosition.y, -1f);
        }

    }


    public override void SetupPrepOverlayButtons() {

        int itemCount = 0;
        // Slots grown by an earlier call stay in the list, but the loop below empties them, so
        // stale items are not shown.
        noItems = true;

        // clear all the data
        foreach (var slot in slots) {
            slot.Item = null;
            slot.Cost = 0;
        }

        // item types already placed
        List<Type> backupClassTypes = new List<Type>();

        // set the items
        // if items available
        if (InfoCarrier.GetInfoCarrier().LootData.loot != null) {
            foreach (var item in InfoCarrier.GetInfoCarrier().LootData.loot) {
                // Unlike the level 2 guild, this test requires every Lockerable bit to be present.
                // Duplicates are skipped by concrete type, so three items of two types fill two
                // slots.
                if ((item.ItemType & InventoryItemType.Lockerable) == InventoryItemType.Lockerable && !backupClassTypes.Contains(item.GetType())) {
                    backupClassTypes.Add(item.GetType());
                    // if there are not enough slots, create more
                    if (slots.Count < itemCount + 1) {
                        slots.Add(new BackpackSlot());
                    }

                    slots[itemCount].Item = item;
                    // The price is twice the item's base value; a base value of 50 gives a cost of
                    // 100.
                    slots[itemCount].Cost = item.BaseValue * 2;
                    ++itemCount;
                    noItems = false;
                }
            }
        }

        // The base runs after the slots are filled, so the buttons it builds see the new items and
        // costs.
        base.SetupPrepOverlayButtons();
    }

    private void LinkButtonGroups(Type _buildingType) {

        // If several buildings match, the last one in the kingdom's list wins, and its prep button
        // group is shared with this building.
        foreach (var building in KingdomManager.kingdom.Buildings) {
            // if there is a building linked to the same type because they both fill the same slots in different ways
            if (building.GetType() == _buildingType) {
                prepButtonsGroup = building.PrepButtonsGroup;
            }
        }
    }
}
