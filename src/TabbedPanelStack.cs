/*
 * Keeps a set of info panels, each wrapped in a PanelStackTab whose toggle button sits in one
 * ToggleButtonGroup, and shows one selected panel at a time. AddPanel selects a panel that is
 * already present; otherwise it takes a pooled button, appends a new tab, lays all tabs out again
 * and selects the new one. RemovePanel returns the button to the pool, renumbers the tabs that
 * remain, lays them out and falls back to the tab with the lowest priority number. LateUpdate
 * compares the selection once per frame and notifies the panels involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TabbedPanelStack : DDGameObject
{
    /// <summary>
    /// The list order defines the tab numbers, and RemovePanel renumbers after each removal so that
    /// TabNumber always equals the list index.
    /// </summary>
    private List<PanelStackTab> panelTabs;
    private ToggleButtonGroup panelTabGroup;
    private PanelStackTab selectedTab;
    private PanelStackTab lastSelectedTab;
    /// <summary>
    /// Holds buttons not attached to any tab. It is initialised here so that CreateNew can fill it
    /// before any panel is added.
    /// </summary>
    private Stack<TabToggleButton> unusedToggleButtons = new Stack<TabToggleButton>();
    private bool hiddenTabs;

    public int CurrentPanelIndex
    {
        // Returns -1 when nothing is selected.
        get { return selectedTab == null ? -1 : selectedTab.TabNumber; }
    }

    public int Count
    {
        get { return panelTabs.Count; }
    }

    public InfoPanelBase CurrentPanel
    {
        get { return selectedTab == null ? null : selectedTab.Panel; }
    }

    public bool HiddenTabs
    {
        get { return hiddenTabs; }
    }

    public static TabbedPanelStack CreateNew()
    {
        GameObject go = new GameObject("Tabbed Panel Stack");
        TabbedPanelStack panelStack = (TabbedPanelStack)go.AddComponent(typeof(TabbedPanelStack));
        panelStack.panelTabs = new List<PanelStackTab>();
        panelStack.panelTabGroup = new ToggleButtonGroup();

        // Create the right hand edge of the tabs panel.
        SpriteBase rightTabEdge = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(918f, 291f, 959, 500f), 1.3666666f, 6.96666666f);
        rightTabEdge.transform.position = new Vector3(19.9333332f, rightTabEdge.Width, -2.1f);
        rightTabEdge.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));

		SpriteBase middleTabEdge = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841f, 291f, 875f, 593f), 	1.13333333f, 10.0666666f);
        middleTabEdge.transform.position = new Vector3(19.9333332f, 0, -2.1f);

		SpriteBase leftTabEdge = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(876f, 291f, 917f, 500f), 	1.3666666f, 6.96666666f);
        leftTabEdge.transform.position = new Vector3(19.9333332f, middleTabEdge.Height - leftTabEdge.Width + leftTabEdge.Width, -2.1f);
        leftTabEdge.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));

        // Five tab buttons are made in advance. AddPanel pops from this stack and makes another
        // once it is empty.
        for (int t = 0; t < 5; t++)
        {
            // Five tab buttons are made in advance. AddPanel pops from this stack and makes
            // another once it is empty.
            panelStack.unusedToggleButtons.Push(panelStack.CreateToggleButton());
        }

        return panelStack;
    }

    private PanelStackTab GetTab(InfoPanelBase _panel)
    {
        for (int t = 0; t < panelTabs.Count; t++)
        {
            if (panelTabs[t].Panel == _panel)
            {
                return panelTabs[t];
            }
        }
        return null;
    }

    private TabToggleButton CreateToggleButton()
    {
        int ON_SPRITE = 12289;
        int ON_HOVER_SPRITE = 12290;

        TabToggleButton button = TabToggleButton.CreateNew(4.1f, 1.16666666666666f, ON_SPRITE, ON_SPRITE, ON_HOVER_SPRITE, ON_HOVER_SPRITE);
        button.transform.localPosition = new Vector3(-100, -100, 0);    // Hide the button by moving it off screen.
        AddChild(button);
        button.Visible = false;
        button.PlaySounds = false;
        return button;
    }

    public void AddPanel(InfoPanelBase _panel, bool _setAsPreference)
    {
        PanelStackTab tab = GetTab(_panel);
        if (tab == null)
        {
            // Reuses a pooled button when one is available, and otherwise builds a new hidden one.
            TabToggleButton button = unusedToggleButtons.Count > 0 ? unusedToggleButtons.Pop() : CreateToggleButton();
            panelTabGroup.AddButton(button);

            // Passes the current count, which is the index the tab will occupy after the Add.
            tab = new PanelStackTab(this, _panel, button, panelTabs.Count);
            panelTabs.Add(tab);
            AddChild(_panel);

            PositionTabs();
        }

        // This also runs for a panel that is already stacked, so adding it again only selects it.
        SelectTab(tab, _setAsPreference);
    }

    protected void PositionTabs()
    {
        // Splits 6 units evenly among the tabs, so 3 tabs gives 2 each. With no tabs the division
        // gives infinity, but the loop body never runs.
        float spacing = 6f / panelTabs.Count;
        for (int t = 0; t < panelTabs.Count; t++)
        {
            panelTabs[t].Position(t, spacing);
        }
    }

    public void HideTabs()
    {
        for (int p = 0; p < panelTabs.Count; p++)
        {
            panelTabs[p].HideButton();
        }

        hiddenTabs = true;
    }

    public void ShowTabs()
    {
        for (int p = 0; p < panelTabs.Count; p++)
        {
            panelTabs[p].ShowButton();
        }

        hiddenTabs = false;
    }

    public void RefreshCurrentPanel()
    {
        if (selectedTab != null)
        {
            selectedTab.Refresh();
        }
    }

    public void RefreshPanels()
    {
        for (int p = 0; p < panelTabs.Count; p++)
        {
            panelTabs[p].Refresh();
        }
    }

    public void RemovePanels(RemoveOnEnum _type)
    {
        for (int p = 0; p < panelTabs.Count; p++)
        {
            // RemoveOn is tested as bit flags, so any bit shared with _type removes the panel. The
            // p-- is needed because RemovePanel shifts the next tab into index p.
            if ((panelTabs[p].Panel.RemoveOn & _type) > 0)
            {
                RemovePanel(panelTabs[p].Panel);
                p--;
            }
        }
    }

    public void RemovePanels(Type _type)
    {
        for (int p = 0; p < panelTabs.Count; p++)
        {
            // Matches only the exact runtime type. Subclasses of _type are kept.
            if (panelTabs[p].Panel.GetType() == _type)
            {
                RemovePanel(panelTabs[p].Panel);
                p--;
            }
        }
    }

    public void RemovePanel(InfoPanelBase _panel)
    {
        PanelStackTab tab = GetTab(_panel);
        if (tab != null)
        {
            panelTabGroup.RemoveButton(tab.Button);
            // The button is kept for reuse by a later AddPanel rather than discarded.
            unusedToggleButtons.Push(tab.Button);

            tab.Destroy();
            panelTabs.Remove(tab);

            for (int p = 0; p < panelTabs.Count; p++)
            {
                panelTabs[p].SetTabNumber(p);
            }

            PositionTabs();

            // This runs after renumbering, so the fallback choice sees the final list.
            ShowHighestPriorityPanel();
        }
    }

    public void SetPanelPriority(InfoPanelBase _panel, int _newPriority)
    {
        PanelStackTab tab = GetTab(_panel);
        if (tab != null)
        {
            // Nothing is reselected here. The new value only matters the next time
            // ShowHighestPriorityPanel runs.
            tab.Priority = _newPriority;
        }
    }

    public void ShowHighestPriorityPanel()
    {
        PanelStackTab highestTab = null;
        // The lowest Priority value wins. The strict < keeps the earliest tab on ties, and an
        // empty list yields null, which clears the selection.
        float highestValue = float.PositiveInfinity;
        for (int p = 0; p < panelTabs.Count; p++)
        {
            PanelStackTab tab = panelTabs[p];
            if (tab.Priority < highestValue)
            {
                highestTab = tab;
                highestValue = tab.Priority;
            }
        }

        SelectTab(highestTab, false);
    }

    public void ShowPanel(InfoPanelBase _panel, bool _wasSelected)
    {
        PanelStackTab tab = GetTab(_panel);
        if (tab != null)
        {
            SelectTab(tab, _wasSelected);
        }
    }

    private void SelectTab(PanelStackTab _tab, bool _wasSelected)
    {
        // Choosing the tab that is already selected does nothing, including no priority change.
        if (selectedTab != _tab)
        {
            if (selectedTab != null)
            {
                selectedTab.Deselect();
            }

            if (_tab == null)
            {
                selectedTab = null;
                return;
            }

            _tab.Select();
            panelTabGroup.ToggleButtonOn(_tab.Button);

            // Update priorities for all the previously selected, and reset to 1 for a selected panel.
            if (_wasSelected)
            {
                for (int t = 0; t < panelTabs.Count; t++)
                {
                    panelTabs[t].Priority++;
                }
                _tab.Priority = 1;
            }

            selectedTab = _tab;
        }
    }

    public void ShowPanel(int _panelIndex, bool _wasSelected)
    {
        if (panelTabs.Count > 0)
        {
            // Wraps around by one step only. Any negative index goes to the last tab, and any
            // index at or past Count goes to the first.
            if (_panelIndex < 0)
            {
                _panelIndex = panelTabs.Count - 1;
            }

            if (_panelIndex >= panelTabs.Count)
            {
                _panelIndex = 0;
            }

            SelectTab(panelTabs[_panelIndex], _wasSelected);
        }
    }

    public InfoPanelBase GetPanel(int _index)
    {
        // The List indexer throws ArgumentOutOfRangeException for an index outside 0..Count-1.
        return panelTabs[_index].Panel;
    }

    // this will either give us the regular enemy panel (true) or the Selected enemy panel (false)
    public InfoPanelBase GetEnemyPanel(bool regularEnemyPanel)
    {
        for (int i = 0; i < this.Count; i++)
        {
            InfoPanelBase thisPanel = this.GetPanel(i);

            // Uses an exact type comparison. The first match in tab order is returned, and null if
            // none matches.
            if (regularEnemyPanel == false && thisPanel.GetType() == typeof(EnemySelectedInfoPanel))
            {
                return thisPanel;
            }
            if (regularEnemyPanel == true && thisPanel.GetType() == typeof(EnemyInfoPanel))
            {
                return thisPanel;
            }
        }
        return null;
    }

    void LateUpdate()
    {
        // Only the state at the end of the frame is compared, so several selection changes within
        // one frame give one notification. OnSelected is called on both the new and the previous
        // panel.
        if (selectedTab != lastSelectedTab)
        {
            if (selectedTab != null)
            {
                selectedTab.Panel.OnSelected();
            }
            if (lastSelectedTab != null)
            {
                lastSelectedTab.Panel.OnSelected();
            }
        }
        lastSelectedTab = selectedTab;
    }

}
