/*
 * Shows one quest as a stack of header, details and reward sub-panels, each given a vertical
 * TargetY. SetQuestInfo raises needsRefresh only when the quest changes, and RefreshPanel then
 * destroys and rebuilds the sub-panels, links their neighbours and computes their targets through
 * OpenPanel. OpenPanel marks one panel open, places it on the panel below, caps its height, and
 * moves the panels above and below so they keep a seperation gap. Every RefreshPanel call ends by
 * refreshing each sub-panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestInfoPanel:InfoPanelBase
{
    protected bool needsRefresh;
    protected QuestBase quest;
    protected List<QuestPanel_Base> panels;
    /// <summary>
    /// -1 means no panel is open; OpenPanel does nothing for the panel already at this index.
    /// </summary>
    protected int openPanelIndex;
    /// <summary>
    /// Upper bound for a panel's top, minus 2 per index; see OpenPanel.
    /// </summary>
    protected float maxHeight = 19.0f;
    protected float minHeight = 19.0f;

    protected float seperation = 2f;

    public QuestBase Quest
    {
        get { return quest; }
    }

    public List<QuestPanel_Base> Panels
    {
        get { return panels; }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = QuestInfoPanel.RemoveOnEnum.Never;
    }

    public static QuestInfoPanel CreateNew()
    {
        GameObject tempGO = new GameObject();
        QuestInfoPanel tempPanel = (QuestInfoPanel)tempGO.AddComponent(typeof(QuestInfoPanel));

        tempPanel.PopulatePanel();

        tempPanel.RefreshPanel();

        return tempPanel;
    }

    protected override void PopulatePanel()
    {
        panels = new List<QuestPanel_Base>();

        Width = 6.6666666f;

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The panels are rebuilt only when a quest is set and SetQuestInfo saw it change.
        if (quest != null && needsRefresh)
        {
            // The old sub-panels are destroyed before the list is cleared.
            for (int i = 0; i < panels.Count; ++i)
            {
                panels[i].Destroy();
            }
            panels.Clear();

            panels.Add(QuestPanel_Header.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            panels.Add(QuestPanel_Details.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;
            minHeight -= panels[panels.Count - 1].Height;

            panels.Add(QuestPanel_Reward.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;
            minHeight -= panels[panels.Count - 1].Height;
            // minHeight ends at 2.5, and OpenPanel uses it as the TargetY of the last panel.
            minHeight = 2.5f;
 
            int i_panel = 0;
            foreach (QuestPanel_Base panel in panels)
            {
               // Each panel starts one height below the origin, and each later panel is 0.4 lower
               // in z.
               panel.transform.localPosition = new Vector3( -0.333333333f, -panel.Height, -i_panel * 0.4f);
               panel.TargetY = 0;
               i_panel++;
            }
					

            for (int i = 0; i < panels.Count; ++i)
            {
                panels[i].PreviousPanel = null;
                panels[i].NextPanel = null;
            }

			// The header at index 0 gets no links, and index 1 gets no PreviousPanel, so with
			// three panels only details.Next = reward and reward.Previous = details are set.
			for (int i = 1; i < panels.Count; ++i)
			{
				if (i > 1)
				{
					panels[i].PreviousPanel = panels[i -1];
				}

				if (i < panels.Count - 1)
				{
					panels[i].NextPanel = panels[i + 1];
				}
			}

            openPanelIndex = -1;
            // Opening from the last panel to the first lets each target build on the one below,
            // and leaves panel 0 open with openPanelIndex 0.
            for (int i = panels.Count - 1; i >= 0; --i)
            {
                OpenPanel(panels[i]);
            }

            // Only the header is moved to its target here; the others keep the start position set
            // above.
            panels[0].transform.localPosition = new Vector3(panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);

            needsRefresh = false;
        }

        for (int i = 0; i < panels.Count; ++i)
        {
            panels[i].RefreshPanel();
        }
    }

    public virtual void OpenPanel(QuestPanel_Base _panel)
    {
        if (panels.Contains(_panel) == true)
        {
            // Panels not in the list, and the one already open, are ignored.
            if (panels.IndexOf(_panel) != openPanelIndex)
            {
                int i_panel = panels.IndexOf(_panel);

                openPanelIndex = i_panel;

                // The last panel rests at minHeight, and any other sits directly on top of the
                // next panel's target.
                if (i_panel == panels.Count - 1)
                {
                    panels[i_panel].TargetY = minHeight;
                }
                else
                {
                    panels[i_panel].TargetY = panels[i_panel + 1].TargetY + panels[i_panel + 1].Height;
                }

                // Caps the top at maxHeight minus 2 per index: a panel 5 high at index 1 gets at
                // most 19 - 5 - 2 = 12.
                if (panels[i_panel].TargetY > maxHeight - panels[i_panel].Height - (i_panel * seperation))
                {
                    panels[i_panel].TargetY = maxHeight - panels[i_panel].Height - (i_panel * seperation);
                }

                if (i_panel != 0)
                {
                    // Going upward, each panel's top must be at least seperation above the top of
                    // the panel below, and is raised to exactly that if not.
                    for (int i = i_panel - 1; i >= 0; --i)
                    {
                        if (panels[i].TargetY + panels[i].Height < panels[i + 1].TargetY + panels[i + 1].Height + seperation)
                        {
                            panels[i].TargetY = panels[i + 1].TargetY + panels[i + 1].Height - panels[i].Height + seperation;
                        }
                    }
                }

                if (i_panel != panels.Count - 1)
                {
                    for (int i = i_panel + 1; i < panels.Count; ++i)
                    {
                        if (i == i_panel + 1)
                        {
                            // The panel right below the open one is lowered until its top is no
                            // higher than the open panel's bottom.
                            if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY)
                            {
                                panels[i].TargetY = panels[i - 1].TargetY - panels[i].Height;
                            }
                        }
                        else
                        {
                            // Further down, each top must be at least seperation below the
                            // previous panel's top, and is lowered to that if not.
                            if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY + panels[i - 1].Height - seperation)
                            {
								panels[i].TargetY = panels[i - 1].TargetY + panels[i - 1].Height - panels[i].Height - seperation;
								
							}
                        }
                    }
                }
            }
        }
    }

    public void SetQuestInfo(QuestBase _quest)
    {
        // The same quest again causes no rebuild. A null after a quest sets needsRefresh, but
        // RefreshPanel keeps the old panels, because it rebuilds only for a non-null quest.
        needsRefresh = false;
        if (quest != _quest)
        {
            needsRefresh = true;
            quest = _quest;
        }

        if (needsRefresh)
        {
            RefreshPanel();
        }
    }
}
