/*
 * Places a quest on the kingdom map as a jiggling toggle button. The button shows quest info when
 * toggled and binds SetQuestEvent on double-click only when the kingdom's buildings hold a
 * required race and class. The constructor links this object to its quest and takes the main map
 * panel as parent. SetupQuestBuilding then builds or refreshes the button before calling two
 * overlay hooks that subclasses fill. The button is created once, while its events, tooltip and
 * double-click gate are rebuilt on every SetupButtons call.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class QuestBuildingBase
{
    /// <summary>
    /// Null until the first SetupButtons call creates it; Demolish and the reuse check in
    /// SetupButtons both test for null.
    /// </summary>
    protected ToggleButton buildingButton = null;
    protected InfoPanelBase parentPanel = null;
    protected QuestBase attachedQuest = null;
    /// <summary>
    /// In this class, used only as the button position when no kingdom dungeon building matches a
    /// viable dungeon, and then with z fixed at -1.
    /// </summary>
    protected Vector2 mapPos;

    public QuestBuildingBase(QuestBase _quest, Vector2 _position)
    {
        attachedQuest = _quest;
        mapPos = _position;
        parentPanel = KingdomManager.interfaceManager.MainMapPanel;
        // Back-link so the quest can reach this building; the Quest setter below replaces
        // attachedQuest without touching this link.
        attachedQuest.QuestBuilding = this;
    }

    #region Accessors
    public QuestBase Quest
    {
        get { return attachedQuest; }
        set { attachedQuest = value; }
    }
    public ToggleButton BuildingButton
    {
        get { return buildingButton; }
    }
    #endregion

    /// <summary>
    /// SetupButtons runs first and creates buildingButton, so the overlay hooks, which are empty
    /// here, can use the button when a subclass overrides them.
    /// </summary>
    public virtual void SetupQuestBuilding()
    {
        SetupButtons();
        SetupOverlay();
        SetStateOverlay(KingdomManager.kingdom.CurrentState);
    }

    public virtual void SetupButtons()
    {
        // Race gate: true when the quest lists no races; otherwise true when any kingdom building
        // has one of them in RaceTypes or as a key of RaceClassTypes. The break only leaves the
        // race loop, but the flag is never reset. Example: raceList holding RaceGoblin and a
        // building whose RaceTypes contains it gives true.
        bool enableDoubleCLick = false;

        // If the quest is racially based or has race class limits, the race must exist either standalone or in an hour glass to enable double clicks
        if (Quest.raceList.Count > 0)
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                foreach (Type race in Quest.raceList)
                {
                    if (building.RaceTypes.Contains(race))
                    {
                        enableDoubleCLick = true;
                        break;
                    }
                    if (building.RaceClassTypes.ContainsKey(race))
                    {
                        enableDoubleCLick = true;
                        break;
                    }
                }
            }
        }
        else
        {
            enableDoubleCLick = true;
        }

        // If the quest is class based, a matching class must be in a class building to enable doubleclick
        bool enableDoubleCLickClass = false;
        // Class gate with the same shape: true when classList is empty; otherwise true when a
        // building holds a viable class in ClassTypes or as a value of RaceClassTypes.
        if (Quest.classList.Count > 0)
        {
            // Only the first viable dungeon narrows the classes. This index needs at least one
            // entry in the list, and a null first entry falls back to the full classList.
            Type dungeon = KingdomManager.questManager.GetViableDungeons(Quest)[0];
            List<Type> classTypes;
            if (dungeon != null)
                classTypes = KingdomManager.questManager.GetViableClasses(Quest, dungeon);
            else
                classTypes = Quest.classList;

            // Find the viable classes in the kingdom and verify
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                foreach (Type classz in classTypes)
                {
                    if (building.ClassTypes.Contains(classz))
                    {
                        enableDoubleCLickClass = true;
                        break;
                    }
                    if (building.RaceClassTypes.ContainsValue(classz))
                    {
                        enableDoubleCLickClass = true;
                        break;
                    }
                }
            }
        }
        else
            enableDoubleCLickClass = true;

        // Built only once; later calls skip straight to rebinding events and the tooltip.
        if (buildingButton == null)
        {
            List<Type> dungeons = KingdomManager.questManager.GetViableDungeons(Quest);
            DungeonBuildingBase questDungeon = null;
            // Finds the first kingdom dungeon building, in Dungeons order, whose DungeonType
            // matches any viable dungeon; the outer break stops the scan at that first match.
            if (dungeons.Count > 0)
            {
                foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
                {
                    foreach (Type dungeon in dungeons)
                    {
                        if (dungeonBuilding.DungeonType == dungeon)
                        {
                            questDungeon = dungeonBuilding;
                            break;
                        }
                    }
                    if (questDungeon != null)
                        break;
                }
            }
            // Each anim layer is offset by (12/30, 5/30), about (0.4, 0.167), and its child sprite
            // by the negative of that, so the two offsets cancel and only the animation moves the
            // sprite.
            float jiggleX = 12, jiggleY = 5;
            float spriteScale = 1.1333333f;
            SpriteBase highlightDungeonTopBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203f, 472f, 271f, 540f), spriteScale, spriteScale);
            highlightDungeonTopBG.SetColor(new Color(0f, 0f, 0f, 0f), 0f);
            SpriteBase dungeonDownBG = SpriteLoader.GetSpriteLoader().CloneSprite(highlightDungeonTopBG, spriteScale, spriteScale);
            SpriteBase highlightDungeonBottomBG = SpriteLoader.GetSpriteLoader().CloneSprite(highlightDungeonTopBG, spriteScale, spriteScale);
            SpriteBase dungeonOverBG = SpriteLoader.GetSpriteLoader().CloneSprite(highlightDungeonTopBG, spriteScale, spriteScale);

            AnimTransform intrestTopLayer = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            highlightDungeonTopBG.AddChild(intrestTopLayer);
            intrestTopLayer.transform.localPosition = new Vector3(jiggleX / 30, jiggleY / 30, 0);
            AnimTransform intrestDownLayer = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            dungeonDownBG.AddChild(intrestDownLayer);
            intrestDownLayer.transform.localPosition = new Vector3(jiggleX / 30, jiggleY / 30, 0);
            AnimTransform intrestOutLayer = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            highlightDungeonBottomBG.AddChild(intrestOutLayer);
            intrestOutLayer.transform.localPosition = new Vector3(jiggleX / 30, jiggleY / 30, 0);
            AnimTransform intrestOverLayer = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            dungeonOverBG.AddChild(intrestOverLayer);
            intrestOverLayer.transform.localPosition = new Vector3(jiggleX / 30, jiggleY / 30, 0);

            // One visible sprite per button state, cut from four regions of the same sheet; the
            // top one uses the same region as the backgrounds.
            SpriteBase jiggleTopSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203f, 472f, 271f, 540f), spriteScale, spriteScale);
            SpriteBase jiggleDownSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(274f, 472f, 342f, 540f), spriteScale, spriteScale);
            SpriteBase jiggleOutSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(345f, 472f, 413f, 540f), spriteScale, spriteScale);
            SpriteBase jiggleOverSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(416f, 472f, 484f, 540f), spriteScale, spriteScale);

            // Top layer bounce
            intrestTopLayer.AddChild(jiggleTopSprite);
            jiggleTopSprite.transform.localPosition = new Vector3(-jiggleX / 30, -jiggleY / 30, 0);
            // Down layer bounce
            intrestDownLayer.AddChild(jiggleDownSprite);
            jiggleDownSprite.transform.localPosition = new Vector3(-jiggleX / 30, -jiggleY / 30, 0);
            // Out layer bounce
            intrestOutLayer.AddChild(jiggleOutSprite);
            jiggleOutSprite.transform.localPosition = new Vector3(-jiggleX / 30, -jiggleY / 30, 0);
            // Over layer bounce
            intrestOverLayer.AddChild(jiggleOverSprite);
            jiggleOverSprite.transform.localPosition = new Vector3(-jiggleX / 30, -jiggleY / 30, 0);

            buildingButton = ToggleButton.CreateNew(spriteScale, spriteScale, highlightDungeonTopBG, highlightDungeonBottomBG, dungeonDownBG, highlightDungeonBottomBG);
            buildingButton.AddChild(dungeonOverBG);
            dungeonOverBG.transform.localPosition = new Vector3(0.33333334f, -0.16666667f, 0.3f);

            // add menu to kingdom
            parentPanel.AddChild(buildingButton);

            // With a matching dungeon building, placement is left to that building's
            // SetupQuestFlags; only without one is the button put at mapPos.
            if (questDungeon != null)
                questDungeon.SetupQuestFlags();
            else
                buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1f);

            //Funny Shake
            float playTime = highlightDungeonTopBG.transform.position.x / 8;
            intrestTopLayer.Play(playTime, true);
            intrestDownLayer.Play(playTime, true);
            intrestOutLayer.Play(playTime, true);
            intrestOverLayer.Play(playTime, true);
        }

        // Clearing first keeps repeated SetupButtons calls from stacking handlers and lets the
        // double-click gate be re-evaluated.
        buildingButton.ClearAllEvents();
        // SetQuestEvent
        if (enableDoubleCLick && enableDoubleCLickClass)
            buildingButton.AddEvent(InputEventType.MouseDoubleClick, typeof(SetQuestEvent), Quest, Quest.Name);

        buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowQuestInfoEvent), Quest, true, false);
        buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent));

        buildingButton.AddEvent(InputEventType.MouseOver, typeof(HighlightDungeonsEvent), Quest); 
        buildingButton.AddEvent(InputEventType.MouseOut, typeof(HideExtraInfoEvent));

        // creat tool tip
        buildingButton.ToolTip = Quest.Name;
        buildingButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
        buildingButton.ToolTipVerticalDock = ToolTipVDock.Top;
        // The tooltip docks at the top unless the button's local y exceeds 16: y = 17 docks at the
        // bottom, and y = 16 stays at the top.
        if (buildingButton.transform.localPosition.y > 8 + 8)
        {
            buildingButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
        }
        // Runs on every call, not only when the button is first built.
        KingdomManager.kingdom.QuestGroup.AddButton(buildingButton);
    }

    /// <summary>
    /// Assumes SetupButtons has already created buildingButton; z is kept at -1, as in the fallback
    /// placement.
    /// </summary>
    public void MoveButton(float _x, float _y)
    {
        buildingButton.transform.localPosition = new Vector3(_x, _y, -1f);
    }

    /// <summary>
    /// Empty hook for subclasses, called right after SetupButtons.
    /// </summary>
    protected virtual void SetupOverlay()
    {
    }

    /// <summary>
    /// Does nothing if SetupButtons has not created the button yet.
    /// </summary>
    public virtual void Demolish()
    {
        if (buildingButton != null)
        {
            buildingButton.Destroy();
        }
    }

    /// <summary>
    /// Empty hook; SetupQuestBuilding passes it the kingdom's current state.
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
    }
}
