using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexMainPanel : InfoPanelBase
{
    protected Dictionary<String, CodexCategoryEnum> categoryEnums = new Dictionary<String, CodexCategoryEnum>();
    private Dictionary<String, CodexBasePanel> panels = new Dictionary<String, CodexBasePanel>();
    protected static Dictionary<String, CodexEntryStruct> entryData;
    public static Dictionary<String, CodexEntryStruct> EntryData
    {
        get { return entryData; }
    }

    public static EffectManager effectManager;

    protected static Dictionary<Type, List<string>> godGoodStrings;
    protected static Dictionary<Type, List<string>> godBadStrings;


    protected static CodexMainPanel myPanel;
    protected DDGameObject leftPage;
    protected DDGameObject rightPage;
    protected ButtonBase pageMinus;
    protected ButtonBase pagePlus;
    protected ButtonBase closeButton;
    protected TextMeshBase headerLeftPage;
    protected TextMeshBase headerRightPage;
    protected SpriteBase headerLeftSprite1;
    protected SpriteBase headerRightSprite1;
    protected SpriteBase headerLeftSprite2;
    protected SpriteBase headerRightSprite2;
    protected Dictionary<CodexCategoryEnum, ButtonBase> categoryButtons;
    protected Dictionary<CodexCategoryEnum, int> categoryButtonSpriteNums;
    protected Dictionary<CodexCategoryEnum, TextMeshBase> categoryButtonText;
    protected Dictionary<CodexCategoryEnum, DDGameObject> categoryButtonsNew;
    protected Dictionary<CodexCategoryEnum, String> categoryButtonsNames;
    protected List<CodexCategoryEnum> categoryOrder;
    protected Dictionary<CodexCategoryEnum, List<string>> entryLists;
    protected GhostButton blocker;
    protected GhostButton clicker;

    public CodexCategoryEnum currentCategory = CodexCategoryEnum.contents;
    public int currentOffset = 0;
    public string seekEntry;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static CodexMainPanel CreateNew() // Using statics because this will replace previous
    {
        if (myPanel == null)
        {
            GameObject newGO = new GameObject("Codex");
            myPanel = newGO.AddComponent<CodexMainPanel>() as CodexMainPanel;
            myPanel.PopulatePanel();
        }

        myPanel.currentCategory = CodexCategoryEnum.contents;
        myPanel.currentOffset = 0;

        return myPanel;
    }

    protected override void PopulatePanel()
    {
        SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(20.0f, 18.0f, 0);
        bg.name = "CodexBackground";
        SetBackground(bg);
        bg.transform.localPosition = new Vector3(0.0f, 0.0f, -0.5f);

        SpriteBase spine = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 5.0666666f, 18.733334f,
            new Vector4(1, 1, 153, 103), new Vector4(1, 105, 153, 255), new Vector4(1, 258, 153, 359), new Vector2(80, 74));
        AddChild(spine);
        spine.transform.localPosition = new Vector3((Width / 2.0f) - (spine.Width / 2.0f), -0.3f, 1f - 1.55f);

        SpriteBase pin1 = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 1f * (1f + (5f / 6f)), 18.766666f,
            new Vector4(155, 1, 210, 103), new Vector4(155, 105, 210, 255), new Vector4(155, 258, 210, 359), new Vector2(64, 61));
        AddChild(pin1);
        pin1.transform.localPosition = new Vector3(-1f, -0.3f - (1f * (1f / 15f)), 1f - 1.55f);

        SpriteBase pin2 = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 1f * (1f + (5f / 6f)), 18.766666f,
            new Vector4(212, 1, 267, 103), new Vector4(212, 105, 267, 255), new Vector4(212, 258, 267, 359), new Vector2(64, 61));
        AddChild(pin2);
        pin2.transform.localPosition = new Vector3(Width - 1, -0.3f - (1f * (1f / 15f)), 1f - 1.55f);

        SpriteBase arrowUp = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55296, 4.766667f, 1.5f);
        SpriteBase arrowDown = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55297, 4.766667f, 1.5f);
        SpriteBase arrowPress = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55298, 4.766667f, 1.5f);

        pageMinus = ButtonBase.CreateNew(4.766667f, 1.5f, arrowUp, arrowDown, arrowPress);
        AddChild(pageMinus);
        pageMinus.transform.localPosition = new Vector3(-1f, -pageMinus.Height + 1f * (1f / 15f), 1f - 1.3f);

        SpriteBase arrowUp2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55299, 4.766667f, 1.5f);
        SpriteBase arrowDown2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55300, 4.766667f, 1.5f);
        SpriteBase arrowPress2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55301, 4.766667f, 1.5f);

        pagePlus = ButtonBase.CreateNew(4.766667f, 1.5f, arrowUp2, arrowDown2, arrowPress2);
        AddChild(pagePlus);
        pagePlus.transform.localPosition = new Vector3(Width - pagePlus.Width + 1f, -pagePlus.Height + 1f * (1f / 15f), 1f - 1.3f);

        SpriteBase closeUp = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55302, 4.766667f, 1.5f);
        SpriteBase closeDown = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55303, 4.766667f, 1.5f);
        SpriteBase closePress = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55304, 4.766667f, 1.5f);
        SpriteBase closeIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(56330, 1f, 1f);

        closeButton = ButtonBase.CreateNew(4.766667f, 1.5f, closeUp, closeDown, closePress);
        AddChild(closeButton);
        closeButton.transform.localPosition = new Vector3(Width - 1f, Height - 0.8f, 1f - 1.3f);
        closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });

        // Add the close icon
        closeButton.AddChild(closeIcon);
        closeIcon.transform.localPosition = new Vector3(2.4666667f, 0.1f, 1f - 1.3f);

        headerLeftPage = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(headerLeftPage);
        headerLeftPage.DefaultColor = new Color(0.24f, 0.12f, 0f);

        headerLeftSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(269, 322, 300, 338), 1f + (1f / 30f), 8f / 15f);
        AddChild(headerLeftSprite1);

        headerLeftSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(269, 340, 300, 356), 1f + (1f / 30f), 8f / 15f);
        AddChild(headerLeftSprite2);

        headerRightPage = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(headerRightPage);
        headerRightPage.DefaultColor = new Color(0.24f, 0.12f, 0f);

        headerRightSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(269, 322, 300, 338), 1f + (1f / 30f), 8f / 15f);
        AddChild(headerRightSprite1);

        headerRightSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(269, 340, 300, 356), 1f + (1f / 30f), 8f / 15f);
        AddChild(headerRightSprite2);

        categoryButtonsNames = new Dictionary<CodexCategoryEnum, String>();
        categoryButtons = new Dictionary<CodexCategoryEnum, ButtonBase>();
        categoryButtonText = new Dictionary<CodexCategoryEnum, TextMeshBase>();
        categoryButtonsNew = new Dictionary<CodexCategoryEnum, DDGameObject>();

        SetupMappings();

        String namesPrefix = String.Empty;
        String tooltipsPrefix = String.Empty;

        float buttonHeight = 1f;
        int buttonOdd = 0;

        ToggleButtonGroup toggles = new ToggleButtonGroup();

        foreach (CodexCategoryEnum category in categoryOrder)
        {
            namesPrefix = categoryButtonsNames[category];
            tooltipsPrefix = categoryButtonsNames[category];
            if (category == CodexCategoryEnum.credits)
            {
                namesPrefix = TextManager.getTextManager().GetText("Codex_Menu_Credits_Marker");
                tooltipsPrefix = String.Empty;
            }
            else if (namesPrefix.IndexOf(" ") < 0)
            {
                namesPrefix = TextManager.getTextManager().GetText("System_Menu");
                tooltipsPrefix = String.Empty;
            }
            else
            {
                namesPrefix = namesPrefix.Substring(namesPrefix.IndexOf('{'), namesPrefix.Length - namesPrefix.IndexOf('{'));
                tooltipsPrefix = tooltipsPrefix.Substring(0, tooltipsPrefix.IndexOf('{'));
            }

            SpriteBase buttonUp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 1 , 801, 123, 49);
            SpriteBase buttonDown = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 125, 801, 123, 49);
            SpriteBase buttonSelected = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 249, 801, 123, 49);

            ToggleButton newButton = ToggleButton.CreateNew(4f, 1.5f + (1f / 30f), buttonUp, null, buttonDown, buttonSelected);
            AddChild(newButton);
            newButton.ToolTip = tooltipsPrefix;

            SpriteBase icon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( categoryButtonSpriteNums[category],
                1f, 1f);
            newButton.AddChild(icon);
            icon.transform.localPosition = new Vector3(newButton.Width - 3f, 
                newButton.Height / 2.0f - icon.Height / 2.0f + 0.15f, 1f - 1.4f);

            TextMeshBase newButtonText = TextMeshBase.CreateNew("fonts/PortCred_16");
            newButtonText.DefaultColor = new Color(1.0f, (216f / 255f), (107f / 255f));
            newButton.AddChild(newButtonText);
            newButtonText.Text = namesPrefix;
            newButtonText.LockVisibility = true;
            newButtonText.Visible = true;
            newButtonText.transform.localPosition = new Vector3(newButton.Width - 1.7f,
                newButton.Height / 2.0f + newButtonText.Height / 2.0f + (1f / 10f), 1f - 1.4f);
            if (category == CodexCategoryEnum.credits)
            {
                newButtonText.transform.localPosition = new Vector3(newButton.Width - 1.9f,
                    newButton.Height / 2.0f + newButtonText.Height / 2.0f + (1f / 10f), 1f - 1.4f);
            }
            categoryButtonText.Add(category, newButtonText);

            DDGameObject newIcon = CodexBasePanel.GetNewSymbol();
            newButton.AddChild(newIcon);
            newIcon.transform.localPosition = new Vector3(newButton.Width - newIcon.Width, newButton.Height, 1f - 1.4f);
            newIcon.LockVisibility = true;
            newIcon.Visible = false;
            categoryButtonsNew.Add(category, newIcon);

            newButton.transform.localPosition = new Vector3(Width - (2f / 5f), Height - newButton.Height - buttonHeight, 1f - 1.8f);
            buttonHeight+= newButton.Height + (1f / 5f);
            categoryButtons.Add(category, newButton);

            toggles.AddButton(newButton);

            buttonOdd++;
            if (buttonOdd >= 3)
            {
                buttonOdd = 0;
            }
        }

        blocker = GhostButton.CreateNew(Width, Height);
        AddChild(blocker);
        blocker.transform.localPosition = new Vector3(0, 0, 0);

        clicker = GhostButton.CreateNew(30, 30);
        AddChild(clicker);
        clicker.transform.position = new Vector3(0, 0, blocker.transform.position.z + 0.01f);
        clicker.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });
    }

    public void SetPage(CodexCategoryEnum _category, int _pageNum)
    {
        currentCategory = _category;
        currentOffset = _pageNum;
        RefreshPanel();
    }

    /// <summary>
    /// Receives a codex entry key ID and searches through the codex entries of that type for that ID.
    /// Once it is found, remembers that ID as the starting point.
    /// </summary>
    /// <param name="_codexEntry">A codex entry key ID. Format:  # + "|" + typeid + "|" + data1 + "|" + data2 + "|" + data3</param>
    public void SeekItem(String _codexEntry)
    {
        String[] statusChange = _codexEntry.Split('|');
        CodexCategoryEnum category = (CodexCategoryEnum)int.Parse(statusChange[0]);
        if (entryLists.ContainsKey(category))
        {
            currentCategory = category;
            seekEntry = _codexEntry;
            RefreshPanel();
        }
    }

    public override void Update()
    {
        if (transform.position.x < -10)
        {
            return;
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            pageMinus.FireEvent(InputEventType.MouseRelease);
        }

        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            pagePlus.FireEvent(InputEventType.MouseRelease);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        List<CodexBasePanel> listPanels = new List<CodexBasePanel>(panels.Values);

        for (int p = 0; p < listPanels.Count; p++)
        {
            listPanels[p].Destroy();
        }

        panels.Clear();

        ParseEntries();

        transform.position = new Vector3(13 - (Width / 2) - 1, 10 - (Height / 2) + 0.5f, -7.5f);

        if (leftPage != null)
        {
            leftPage.Destroy();
        }

        leftPage = DDGameObject.CreateNew(9, 17);
        AddChild(leftPage);
        leftPage.transform.localPosition = new Vector3(0.5f, 0.0f, -0.6f);

        if (rightPage != null)
        {
            rightPage.Destroy();
        }

        rightPage = DDGameObject.CreateNew(9, 17);
        AddChild(rightPage);
        rightPage.transform.localPosition = new Vector3(Width - rightPage.Width - 0.5f, 0.0f, -0.6f);

        float pageHeight = leftPage.Height;
        float height = 0;
        int pageNum = 2;
        int page = 0;
        int pageMinusOffset = -1;
        int pagePlusOffset = 1000;
        int muPageOffset = 0;
        int muHeight = 0;
        bool foundOffset = false;

        while (!entryLists.ContainsKey(currentCategory))
        {
            currentCategory = GetNextCategory(currentCategory, 1);
            currentOffset = 0;
        }

        String headerPage = categoryButtonsNames[currentCategory];

        if (headerPage.IndexOf("{") > 0)
        {
            headerPage = headerPage.Substring(0, headerPage.IndexOf("{"));
        }

        headerLeftPage.Text = headerPage;
        headerLeftPage.transform.localPosition = leftPage.transform.localPosition +
            (new Vector3(leftPage.Width / 2.0f - headerLeftPage.Width / 2.0f, leftPage.Height + headerLeftPage.Height, -0.6f) );

        headerLeftSprite1.transform.localPosition = new Vector3(headerLeftPage.transform.localPosition.x - headerLeftSprite1.Width - 0.1f,
            headerLeftPage.transform.localPosition.y - (headerLeftPage.Height / 2.0f) - (headerLeftSprite1.Height / 2.0f), -0.6f);

        headerLeftSprite2.transform.localPosition = new Vector3(headerLeftPage.transform.localPosition.x + headerLeftPage.Width + 0.1f,
            headerLeftPage.transform.localPosition.y - (headerLeftPage.Height / 2.0f) - (headerLeftSprite2.Height / 2.0f), -0.6f);

        headerRightPage.Text = headerPage;
        headerRightPage.transform.localPosition = rightPage.transform.localPosition +
            (new Vector3(rightPage.Width / 2.0f - headerRightPage.Width / 2.0f, rightPage.Height + headerRightPage.Height, -0.6f));

        headerRightSprite1.transform.localPosition = new Vector3(headerRightPage.transform.localPosition.x - headerRightSprite1.Width - 0.1f,
            headerRightPage.transform.localPosition.y - (headerRightPage.Height / 2.0f) - (headerRightSprite1.Height / 2.0f), -0.6f);

        headerRightSprite2.transform.localPosition = new Vector3(headerRightPage.transform.localPosition.x + headerRightPage.Width + 0.1f,
            headerRightPage.transform.localPosition.y - (headerRightPage.Height / 2.0f) - (headerRightSprite2.Height / 2.0f), -0.6f);

        bool newEntries = false;
        List<String> deleteList = new List<String>();
        foreach (String _entryID in entryLists[currentCategory])
        {
            if (!entryData.ContainsKey(_entryID))
            {
                CodexBasePanel pan = GetCodexPanel(_entryID, this);
                if (pan != null)
                {
                    if (!panels.ContainsKey(_entryID))
                    {
                        panels.Add(_entryID, pan);
                    }
                    newEntries = true;
                }
                else
                {
                    deleteList.Add(_entryID);
                }
            }
        }

        foreach (String _entryID in InfoCarrier.GetInfoCarrier().CodexEntriesNew)
        {
            if (!entryData.ContainsKey(_entryID))
            {
                CodexBasePanel pan = GetCodexPanel(_entryID, this);
                // Made for its entry's data only; the entry shows on its own page.
                if (pan != null)
                {
                    pan.Destroy();
                }
            }
        }

        foreach (String _entryID in deleteList)
        {
            entryLists[currentCategory].Remove(_entryID);
        }

        if (newEntries)
        {
            CodexComparer comper = new CodexComparer();
            if (entryLists.ContainsKey(currentCategory))
            {
                entryLists[currentCategory].Sort(comper);
            }
        }

        if (seekEntry != String.Empty)
        {
            currentOffset = entryLists[currentCategory].IndexOf(seekEntry);
            seekEntry = string.Empty;
        }

        while (muPageOffset < entryLists[currentCategory].Count)
        {
            if ((height == 0) || (height + entryData[entryLists[currentCategory][muPageOffset]].height < pageHeight))
            {
                if (foundOffset)
                {
                    CodexBasePanel pan = panels[entryLists[currentCategory][muPageOffset]];
                    DDGameObject parent;

                    if (page == 0)
                    {
                        parent = leftPage;
                    }
                    else
                    {
                        parent = rightPage;
                    }

                    parent.AddChild(pan);
                    pan.transform.localPosition = new Vector3(0.0f, pageHeight - height - pan.Height, -0.1f);
                    pan.MarkAsRead(entryLists[currentCategory][muPageOffset]);
                }

                height += entryData[entryLists[currentCategory][muPageOffset]].height;
                muPageOffset++;

                if (muPageOffset < entryLists[currentCategory].Count
                    && currentCategory == CodexCategoryEnum.gods
                    && entryLists[currentCategory][muPageOffset].Contains(((int)CodexCategoryEnum.gods) + "|main|"))
                {
                    // Force the next god page to go onto a new page.
                    height = pageHeight;
                }

                if ((muPageOffset - 1 == currentOffset) && !foundOffset)
                {
                    foundOffset = true;
                    page = 0;
                    muPageOffset = muHeight;
                    height = 0;
                }
            }
            else
            {
                page++;
                height = 0;
            }

            if (page >= pageNum)
            {
                if (foundOffset)
                {
                    pagePlusOffset = muPageOffset;
                    break;
                }

                pageMinusOffset = muHeight;
                page = 0;
                muHeight = muPageOffset;
                height = 0;
            }
        }

        CodexCategoryEnum savedCategory = currentCategory;

        if (pageMinusOffset < 0)
        {
            savedCategory = GetNextCategory(savedCategory, -1);
            while (!entryLists.ContainsKey(savedCategory))
            {
                savedCategory = GetNextCategory(savedCategory, -1);
            }
            pageMinusOffset = entryLists[savedCategory].Count - 1;
        }

        pageMinus.ClearAllEvents();
        if (currentCategory != CodexCategoryEnum.contents)
        {
            pageMinus.AddEvent(InputEventType.MouseRelease, typeof(CodexSetPageEvent), new object[] { savedCategory, pageMinusOffset });
        }

        savedCategory = currentCategory;

        if (pagePlusOffset >= entryLists[savedCategory].Count)
        {
            savedCategory = GetNextCategory(currentCategory, 1);
            while (!entryLists.ContainsKey(savedCategory))
            {
                savedCategory = GetNextCategory(savedCategory, 1);
            }
            pagePlusOffset = 0;
        }

        pagePlus.ClearAllEvents();
        pagePlus.AddEvent(InputEventType.MouseRelease, typeof(CodexSetPageEvent), new object[] { savedCategory, pagePlusOffset });

        /// Button and page management

        foreach (CodexCategoryEnum cat in categoryOrder)
        {
            if (categoryButtonsNew[cat] != null)
            {
                categoryButtonsNew[cat].Visible = false;
            }

            String temp = categoryButtonsNames[cat];

            if (cat == CodexCategoryEnum.credits)
            {
                temp = TextManager.getTextManager().GetText("Codex_Menu_Credits");
            }
            else if (temp.IndexOf(" ") < 0)
            {
                temp = TextManager.getTextManager().GetText("System_Menu");
            }
            else
            {
                temp = temp.Substring(temp.IndexOf('{'), temp.Length - temp.IndexOf('{'));
            }

            categoryButtonText[cat].Text = String.Format(temp, 0);
            ((ToggleButton)categoryButtons[cat]).ToggledOn = false;
            if (currentCategory == cat)
            {
                ((ToggleButton)categoryButtons[cat]).ToggledOn = true;
            }
            categoryButtons[cat].ButtonEnabled = true;
            categoryButtons[cat].MouseOut();

            if (entryLists.ContainsKey(cat))
            {
                if (cat != CodexCategoryEnum.gods)
                {
                    categoryButtonText[cat].Text = String.Format(temp, entryLists[cat].Count);
                }
                else
                {
                    int godCount = 0;
                    foreach (String _entry in entryLists[cat])
                    {
                        if (_entry.Contains("|main|"))
                        {
                            godCount++;
                        }
                    }
                    categoryButtonText[cat].Text = String.Format(temp, godCount);
                }
                categoryButtons[cat].ClearAllEvents();
                categoryButtons[cat].AddEvent(InputEventType.MouseRelease, typeof(CodexSetPageEvent), new object[] { cat, 0 });
            }
            else
            {
                categoryButtons[cat].ButtonEnabled = false;
                categoryButtons[cat].MouseOut();
            }
        }

        int newCount = Enum.GetValues(typeof(CodexCategoryEnum)).Length;
        String[] newestEntries = new String[newCount];
        CodexComparer comparer = new CodexComparer();
        foreach (String _newEntry in InfoCarrier.GetInfoCarrier().CodexEntriesNew)
        {
            if (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(_newEntry))
            {
                String[] data = _newEntry.Split('|');
                String debug = data[1];
                CodexCategoryEnum cat = (CodexCategoryEnum)int.Parse(data[0]);

                if (entryLists.ContainsKey(cat) && categoryButtons.ContainsKey(cat))
                {
                    if (newestEntries[(int)cat] == null || comparer.Compare(_newEntry, newestEntries[(int)cat]) < 0)
                    {
                        categoryButtons[cat].ClearAllEvents();
                        categoryButtonsNew[cat].Visible = true;
                        categoryButtons[cat].AddEvent(InputEventType.MouseRelease, typeof(CodexSeekItemEvent), new object[] { this, GodLikesDislikesMask(_newEntry) });
                        newestEntries[(int)cat] = _newEntry;
                    }
                }
            }
            else
            {
                EventManager.AddEvent(new CodexRemoveEntryEvent(_newEntry));
            }
        }

        Visible = true;
    }

    public static String GodLikesDislikesMask(String _entry)
    {
        if (_entry.Contains("GodHappy"))
        {
            String[] split1 = _entry.Split('|');
            String[] split2 = split1[2].Split('_');

            return split1[0] + "|good_main|God" + split2[1];
        }
        else if (_entry.Contains("GodAngry"))
        {
            String[] split1 = _entry.Split('|');
            String[] split2 = split1[2].Split('_');

            return split1[0] + "|bad_main|God" + split2[1];
        }
        return _entry;
    }

    private CodexCategoryEnum GetNextCategory(CodexCategoryEnum _currentCategory, int _diff)
    {
        int catIndex = categoryOrder.IndexOf(_currentCategory);
        if (catIndex >= 0)
        {
            if (catIndex + _diff < 0)
            {
                catIndex = categoryOrder.Count - 1;
            }
            else if (catIndex + _diff >= categoryOrder.Count)
            {
                catIndex = 0;
            }
            else
            {
                catIndex += _diff;
            }
        }
        return categoryOrder[catIndex];
    }

    private void ParseEntries()
    {
        entryData = new Dictionary<string, CodexEntryStruct>();

        entryLists = new Dictionary<CodexCategoryEnum, List<string>>();

        foreach (String _entry in InfoCarrier.GetInfoCarrier().CodexEntries)
        {
            if (_entry.IndexOf('|') >= 0)
            {
                String[] statusChange = _entry.Split('|');
#if MONO
				CodexCategoryEnum entryCat;
#else
                CodexCategoryEnum entryCat = CodexCategoryEnum.contents;
#endif
                if (!categoryEnums.TryGetValue(statusChange[0], out entryCat))
                {
#if MONO
					entryCat = (CodexCategoryEnum) System.Enum.Parse(typeof(CodexCategoryEnum), statusChange[0]);
#else
                    entryCat = (CodexCategoryEnum)Enum.Parse(typeof(CodexCategoryEnum), statusChange[0]);
#endif
                    categoryEnums.Add(statusChange[0], entryCat);
                }

                List<string> outList;
                if (!entryLists.TryGetValue(entryCat, out outList))
                {
                    outList = new List<string>();
                    entryLists.Add(entryCat, outList);
                }

                outList.Add(_entry);
            }
            else
            {
                // Remove invalid codex entries here!
                EventManager.AddEvent(new CodexRemoveEntryEvent(_entry));
            }
        }
    }

    private void SetupMappings()
    {
        seekEntry = string.Empty;

        godGoodStrings = new Dictionary<Type, List<string>>();
        godBadStrings = new Dictionary<Type, List<string>>();

        Type godType = typeof(GodGlowingGuardian);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_01");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_04");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_05");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_06");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_07");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_08");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_09");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_02");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_03");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_04");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_05");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_06");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_07");

        godType = typeof(GodBinlor);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_Binlor_01");
        godGoodStrings[godType].Add("GodHappy_Binlor_02");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_Binlor_01");
        godBadStrings[godType].Add("GodAngry_Binlor_02");

        godType = typeof(GodEarthmother);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_Earthmother_01");
        godGoodStrings[godType].Add("GodHappy_Earthmother_02");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_Earthmother_01");
        godBadStrings[godType].Add("GodAngry_Earthmother_03");

        godType = typeof(GodTikkiTooki);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_01");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_02");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_03");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_04");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_TikkiTooki_01");
        godBadStrings[godType].Add("GodAngry_TikkiTooki_02");

        godType = typeof(GodMysteraAnnur);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_MysteraAnnur_02");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_MysteraAnnur_02");
        godBadStrings[godType].Add("GodAngry_MysteraAnnur_03");

        godType = typeof(GodTaurog);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_Taurog_01");
        godGoodStrings[godType].Add("GodHappy_Taurog_02");
        godGoodStrings[godType].Add("GodHappy_Taurog_03");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_Taurog_01");

        godType = typeof(GodJehoraJeheyu);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_JehoraJeheyu");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_JehoraJeheyu");

        godType = typeof(GodDracul);
        godGoodStrings.Add(godType, new List<string>());
        godGoodStrings[godType].Add("GodHappy_Dracul_01");
        godGoodStrings[godType].Add("GodHappy_Dracul_02");
        godGoodStrings[godType].Add("GodHappy_Dracul_03");
        godGoodStrings[godType].Add("GodHappy_Dracul_04");
        godGoodStrings[godType].Add("GodHappy_Dracul_05");

        godBadStrings.Add(godType, new List<string>());
        godBadStrings[godType].Add("GodAngry_Dracul_01");
        godBadStrings[godType].Add("GodAngry_Dracul_02");
        godBadStrings[godType].Add("GodAngry_Dracul_03");

        godType = typeof(GodPactmaker);
        godGoodStrings.Add(godType, new List<string>());

        godBadStrings.Add(godType, new List<string>());

        effectManager = new EffectManager(Affects.None);

        ParseEntries();

        categoryOrder = new List<CodexCategoryEnum>();
        categoryOrder.Add(CodexCategoryEnum.contents);
        categoryOrder.Add(CodexCategoryEnum.races);
        categoryOrder.Add(CodexCategoryEnum.classes);
        categoryOrder.Add(CodexCategoryEnum.effects_player);
        categoryOrder.Add(CodexCategoryEnum.glyphs);
        categoryOrder.Add(CodexCategoryEnum.items);
        categoryOrder.Add(CodexCategoryEnum.bosses);
        categoryOrder.Add(CodexCategoryEnum.effects_enemy);
        categoryOrder.Add(CodexCategoryEnum.gods);
        categoryOrder.Add(CodexCategoryEnum.credits);

        categoryButtonSpriteNums = new Dictionary<CodexCategoryEnum, int>();
        categoryButtonSpriteNums.Add(CodexCategoryEnum.contents, 56320);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.races, 56321);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.classes, 56322);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.glyphs, 56323);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.items, 56324);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.bosses, 56325);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.effects_player, 56326);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.effects_enemy, 56327);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.gods, 56328);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.credits, 56329);

        categoryButtonsNames.Add(CodexCategoryEnum.contents, textManager.GetText("Codex_Menu_Contents"));
        categoryButtonsNames.Add(CodexCategoryEnum.races, String.Format(textManager.GetText("Codex_Menu_Races"), "{0}", 7));
        if (InfoCarrier.GetInfoCarrier().SpecialEdition)
        {
            categoryButtonsNames.Add(CodexCategoryEnum.classes, String.Format(textManager.GetText("Codex_Menu_Classes"), "{0}", 21));
        }
        else
        {
            categoryButtonsNames.Add(CodexCategoryEnum.classes, String.Format(textManager.GetText("Codex_Menu_Classes"), "{0}", 20));
        }
        categoryButtonsNames.Add(CodexCategoryEnum.glyphs, String.Format(textManager.GetText("Codex_Menu_Glyphs"), "{0}", 13));
        categoryButtonsNames.Add(CodexCategoryEnum.items, String.Format(textManager.GetText("Codex_Menu_Items"), "{0}", 114));
        if (InfoCarrier.GetInfoCarrier().SpecialEdition)
        {
            categoryButtonsNames.Add(CodexCategoryEnum.bosses, String.Format(textManager.GetText("Codex_Menu_Bosses"), "{0}", 99));
        }
        else
        {
            categoryButtonsNames.Add(CodexCategoryEnum.bosses, String.Format(textManager.GetText("Codex_Menu_Bosses"), "{0}", 91));
        }
        categoryButtonsNames.Add(CodexCategoryEnum.effects_player, String.Format(textManager.GetText("Codex_Menu_PlayerStatuses"), "{0}", 55));
        categoryButtonsNames.Add(CodexCategoryEnum.effects_enemy, String.Format(textManager.GetText("Codex_Menu_EnemyStatuses"), "{0}", 32));
        categoryButtonsNames.Add(CodexCategoryEnum.gods, String.Format(textManager.GetText("Codex_Menu_Gods"), "{0}", 9));
        categoryButtonsNames.Add(CodexCategoryEnum.credits, String.Format(textManager.GetText("Codex_Menu_Credits"), "{0}"));
    }

    private static CodexBasePanel GetCodexPanel(String _codexKey, InfoPanelBase _codex)
    {
        float codexWidth = 9;
        CodexBasePanel newPanel = null;

        String[] keyParts = _codexKey.Split('|');
        CodexCategoryEnum type = (CodexCategoryEnum)int.Parse(keyParts[0]);

        CodexEntryStruct ces;
        ces = new CodexEntryStruct();
        ces.height = 0;

        switch (type)
        {
            case CodexCategoryEnum.contents:
                {
                    bool inGame = false;
                    if (GameManager.player != null)
                    {
                        inGame = true;
                    }
                    if (keyParts[1] == "codexContentsPage")
                    {
                        newPanel = CodexMenuPanel.CreateNew(inGame, codexWidth, _codex);
                        ces.height = newPanel.Height;
                        ces.name = "Menu";
                    }
                    if (keyParts[1] == "codexQuestsPage")
                    {
                        newPanel = CodexQuestPanel.CreateNew(inGame, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = "Quests";
                    }
                    break;
                }
            case CodexCategoryEnum.glyphs:
                {
                    Type glyphType = Type.GetType(keyParts[1]);
                    GlyphItem glyph = (GlyphItem)InstanceBuilder.Build(glyphType);
                    if (glyph == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!glyph.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexGlyphPanel.CreateNew(glyph, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = glyph.Name;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.items:
                {
                    Type itemType = Type.GetType(keyParts[1]);
                    if (itemType == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                        break;
                    }
                    InventoryItem item = (InventoryItem)InstanceBuilder.Build(itemType);
                    if (item == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!item.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexItemPanel.CreateNew(item, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = item.Name;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.bosses:
                {
                    Type bossType = Type.GetType(keyParts[1]);
                    EnemyBoss boss = (EnemyBoss)InstanceBuilder.Build(bossType, new object[] { 10 });
                    if (boss == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!boss.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexBossPanel.CreateNew(boss, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = boss.CodexName;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.classes:
                {
                    Type classType = Type.GetType(keyParts[1]);
                    PlayerClass pC = (PlayerClass)InstanceBuilder.Build(classType);
                    if (pC == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!pC.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexClassPanel.CreateNew(pC, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = pC.Name;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.races:
                {
                    Type raceType = Type.GetType(keyParts[1]);
                    PlayerRace pR = (PlayerRace)InstanceBuilder.Build(raceType, new object[] { false });
                    if (pR == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!pR.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexRacePanel.CreateNew(pR, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = pR.Name;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.effects_player:
                {
                    Type effectType = Type.GetType(keyParts[1]);
                    AppliedEffect apE = (AppliedEffect)InstanceBuilder.Build(effectType, new object[] { effectManager });
                    if (apE == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!apE.ShowCodex || apE.ShortDescription == String.Empty)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexEffectsPanel.CreateNew(apE, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = apE.ShortDescription;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.effects_enemy:
                {
                    Type effectType = Type.GetType(keyParts[1]);
                    AppliedEffect apE = (AppliedEffect)InstanceBuilder.Build(effectType, new object[] { effectManager });
                    if (apE == null)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else if (!apE.ShowCodex)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexEffectsPanel.CreateNew(apE, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = apE.ShortDescription;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.lore:
                {
                    String savedKey = keyParts[1];
                    if (TextManager.getTextManager().GetText(savedKey) == String.Empty)
                    {
                        EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    }
                    else
                    {
                        newPanel = CodexLorePanel.CreateNew(savedKey, codexWidth);
                        ces.height = newPanel.Height;
                        ces.name = savedKey;
                        break;
                    }
                    break;
                }
            case CodexCategoryEnum.credits:
                {
                    String creditKey = keyParts[1];
                    newPanel = CodexCreditPanel.CreateNew(creditKey, codexWidth);
                    ces.height = newPanel.Height;
                    ces.name = creditKey;
                    break;
                }
            case CodexCategoryEnum.gods:
                {
                    if (keyParts[1] == "info")
                    {
                    }
                    else
                    {
                        Type godType = Type.GetType(keyParts[2]);
                        GodBase god = (GodBase)InstanceBuilder.Build(godType);
                        switch (keyParts[1])
                        {
                            case "main":
                                {
                                    newPanel = CodexGodMainPanel.CreateNew(god, codexWidth);
                                    ces.height = newPanel.Height;
                                    ces.name = god.Name;
                                    break;
                                }
                            case "good_main":
                                {
                                    newPanel = CodexGodLikesPanel.CreateNew(god, godGoodStrings[godType], false, codexWidth);
                                    ces.height = newPanel.Height;
                                    ces.name = god.Name + 1;
                                    break;
                                }
                            case "bad_main":
                                {
                                    newPanel = CodexGodLikesPanel.CreateNew(god, godBadStrings[godType], true, codexWidth);
                                    ces.height = newPanel.Height;
                                    ces.name = god.Name + 2;
                                    break;
                                }
                            case "punish":
                                {
                                    newPanel = CodexGodPunishPanel.CreateNew(god, codexWidth);
                                    ces.height = newPanel.Height;
                                    ces.name = god.Name + 3;
                                    break;
                                }
                            case "boons":
                                {
                                    int boonNum = int.Parse(keyParts[3]);
                                    newPanel = CodexGodBoonPanel.CreateNew(god, boonNum, codexWidth);
                                    ces.height = newPanel.Height;
                                    ces.name = god.Name + 4 + boonNum;
                                    break;
                                }
                        }
                        break;
                    }
                    break;
                }
        }

        if (ces.height > 0.0f)
        {
            if (ces.name.IndexOf("The ") == 0)
            {
                ces.name = ces.name.Remove(0, 4);
            }
            if (!entryData.ContainsKey(_codexKey))
            {
                entryData.Add(_codexKey, ces);
            }
            else
            {
                entryData[_codexKey] = ces;
            }

        }

        return newPanel;
    }

    public override void Destroy()
    {
        bool saveCodex = false;
        if (GameManager.player != null)
        {
            saveCodex = true;
        }

        if (registeredPopup)
        {
            EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
        }
        MoveOffScreen();

        if (!saveCodex)
        {
            EventManager.AddEvent(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, GetType()));
        }
    }
}
