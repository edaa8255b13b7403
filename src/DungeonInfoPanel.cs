/*
 * Shows a column of stacked sub-panels for one dungeon building, rebuilt only when SetDungeonInfo
 * receives a different building. RefreshPanel creates a header, optional class, badge and quest
 * panels and a details panel, links them and opens them from the bottom up so each gets a target
 * height. OpenPanel computes those TargetY values so the chosen panel sits clear of its
 * neighbours, with tops kept at least the 2-unit separation apart. Every RefreshPanel also
 * refreshes each sub-panel, whether or not it rebuilt them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DungeonInfoPanel : InfoPanelBase
{
    /// <summary>
    /// SetDungeonInfo sets this when the building changes, and a rebuild clears it; while it is
    /// false, RefreshPanel only refreshes the existing panels.
    /// </summary>
    protected bool needsRefresh;

    protected DungeonBuildingBase dungeonBuilding;

    protected List<DungeonPanel_Base> panels;
    /// <summary>
    /// Holds the index of the last panel passed to OpenPanel and is reset to -1 on rebuild; opening
    /// the panel that is already open does nothing.
    /// </summary>
    protected int openPanelIndex;

    /// <summary>
    /// maxHeight caps how high a panel's TargetY may go. RefreshPanel sets minHeight to 2.5 before
    /// opening panels, and that value becomes the bottom panel's TargetY.
    /// </summary>
    protected float maxHeight = 19f,
                    minHeight = 19f,
                    seperation = 2f;

    public DungeonBuildingBase Dungeon
    {
        get { return dungeonBuilding; }
    }

    public List<DungeonPanel_Base> Panels
    {
        get { return panels; }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Each call builds a new instance. With no building set yet, the first RefreshPanel only
    /// refreshes an empty list.
    /// </summary>
    public static DungeonInfoPanel CreateNew()
    {
        GameObject obj = new GameObject("Dungeon Info Panel");
        DungeonInfoPanel newWindow = (DungeonInfoPanel)obj.AddComponent(typeof(DungeonInfoPanel));

        newWindow.PopulatePanel();
        newWindow.RefreshPanel();

        return newWindow;
    }

    protected override void PopulatePanel()
    {
        panels = new List<DungeonPanel_Base>();

        Width = 20f / 3f;
    }

    /// <summary>
    /// Panels are added header first, then class and badge panels unless completion is hidden, a
    /// quest panel only when some quests are viable, and details last. All of them start at TargetY
    /// 0, with z falling by 0.4 per panel.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        if(dungeonBuilding != null && needsRefresh)
        {
            for(int i = 0; i < panels.Count; i++)
            {
                panels[i].Destroy();
            }
            panels.Clear();

            panels.Add(DungeonPanel_Header.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            if (!Dungeon.Dungeon.HideCompletion)
            {
                panels.Add(DungeonPanel_Classes.CreateNew(this));
                AddChild(panels[panels.Count - 1]);
                panels[panels.Count - 1].Visible = true;
                minHeight -= panels[panels.Count - 1].Height;

                panels.Add(DungeonPanel_Badges.CreateNew(this));
                AddChild(panels[panels.Count - 1]);
                panels[panels.Count - 1].Visible = true;
                minHeight -= panels[panels.Count - 1].Height;
            }

            List<QuestBase> questList = KingdomManager.questManager.GetViableQuests(Dungeon);

            if (questList.Count > 0)
            {
                panels.Add(DungeonPanel_Quests.CreateNew(this, questList));
                AddChild(panels[panels.Count - 1]);
                panels[panels.Count - 1].Visible = true;
                minHeight -= panels[panels.Count - 1].Height;
            }

            panels.Add(DungeonPanel_Details.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;
            minHeight -= panels[panels.Count - 1].Height;

            minHeight = 2.5f;


            int localCounter = 0;
            foreach (DungeonPanel_Base dungeon in panels)
            {
                dungeon.transform.localPosition = new Vector3(-1f / 3f, 0f - dungeon.Height, -localCounter * 0.4f);
                dungeon.TargetY = 0;

                localCounter++;
            }


            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].PreviousPanel = null;
                panels[i].NextPanel = null;
            }

            // The links skip the header: index 1 gets no previous panel and the header gets
            // neither link, so only panels from index 1 on are chained.
            for (int i = 1; i < panels.Count; i++)
            {
                if (i > 1)
                {
                    panels[i].PreviousPanel = panels[i - 1];
                }

                if (i < panels.Count - 1)
                {
                    panels[i].NextPanel = panels[i + 1];
                }
            }

            // Opening from the last panel upward stacks each panel's TargetY on the one below it.
            // The header is opened last, and only for a dungeon with no runs.
            openPanelIndex = -1;
            for (int i = panels.Count - 1; i >= 1; i--)
            {
                OpenPanel(panels[i]);
            }


            if (dungeonBuilding.DungeonRuns.Count <= 0)
            {
                OpenPanel(panels[0]);
            }


            // Only the header is moved to its target at once; the other panels receive only
            // TargetY here.
            panels[0].transform.localPosition = new Vector3(panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);


            needsRefresh = false;
        }

        for (int i = 0; i < panels.Count; i++)
        {
            panels[i].RefreshPanel();
        }
    }

    /// <summary>
    /// Example with four panels each 3 high and a separation of 2: opening index 3 sets its TargetY
    /// to 2.5 (the cap 19 - 3 - 6 = 10 is not hit). The upward pass then raises index 2 to 4.5,
    /// index 1 to 6.5 and index 0 to 8.5. Opening index 2 afterwards sets it to 2.5 + 3 = 5.5 and
    /// lifts index 1 and index 0 to 7.5 and 9.5.
    /// </summary>
    public virtual void OpenPanel(DungeonPanel_Base _panel)
    {
        if (panels.Contains(_panel) && panels.IndexOf(_panel) != openPanelIndex)
        {
            int tarIndex = panels.IndexOf(_panel);
            openPanelIndex = tarIndex;

            if (tarIndex == panels.Count - 1)
            {
                panels[tarIndex].TargetY = minHeight - 0f;
            }
            else
            {
                panels[tarIndex].TargetY = panels[tarIndex + 1].TargetY + panels[tarIndex + 1].Height;
            }

            // The clamp lowers the limit by 2 units per index, so each deeper panel's top stays
            // below the limit of the one before it.
            if (panels[tarIndex].TargetY > maxHeight - panels[tarIndex].Height - (tarIndex * seperation))
            {
                panels[tarIndex].TargetY = maxHeight - panels[tarIndex].Height - (tarIndex * seperation);
            }
            
            if (tarIndex != 0)
            {
                for (int i = tarIndex - 1; i >= 0; i--)
                {
                    // Earlier panels only move up, and only when their top would not clear the
                    // next panel's top by the separation.
                    if (panels[i].TargetY + panels[i].Height < panels[i + 1].TargetY + panels[i + 1].Height + seperation)
                    {
                        panels[i].TargetY = panels[i + 1].TargetY + panels[i + 1].Height - panels[i].Height + seperation;
                    }
                }
            }

            if (tarIndex != panels.Count - 1)
            {
                // The first panel below the opened one is pushed down so its top does not pass the
                // opened panel's TargetY; later panels keep their tops at least the separation
                // under the previous top. This pass only lowers panels.
                for (int i = tarIndex + 1; i < panels.Count; i++)
                {
                    if (i == tarIndex + 1)
                    {
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY - panels[i].Height;
                        }
                    }
                    else
                    {
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY + panels[i - 1].Height - seperation)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY + panels[i - 1].Height - panels[i].Height - seperation;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Passing the same building again leaves the layout untouched, including which panel is open;
    /// a different, non-null building triggers a full rebuild.
    /// </summary>
    public void SetDungeonInfo(DungeonBuildingBase _dungeonBuilding)
    {
        needsRefresh = false;

        if (dungeonBuilding != _dungeonBuilding)
        {
            needsRefresh = true;
            dungeonBuilding = _dungeonBuilding;
        }
        
        if(needsRefresh)
        {
            RefreshPanel();
        }
    }
}
