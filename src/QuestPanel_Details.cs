/*
 * Builds and lays out a paper-backed panel describing a quest's requirements. It can show a custom
 * info line, a reward item, an accolade badge, required classes, required races and target
 * dungeons, each as an icon button with a caption. A single shared instance is created on first
 * use; PopulatePanel builds every widget once, and RefreshPanel fills them from the parent panel's
 * Quest. RefreshPanel stacks each visible section upward from a running Y value, then sizes the
 * background to fit. After each refresh, and once in Update when the panel stops moving, every
 * widget's position is normalised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Widget lists are parallel: index i of a button list pairs with index i of its caption list, and
/// each list holds four slots.
/// </summary>
public class QuestPanel_Details : QuestPanel_Base {

	protected TextMeshBase titleText;
	protected SpriteBase headerSprite;

	public List<Type> classTypes;
	public List<SpriteBase> classImages;
	/// <summary>
	/// The one instance returned by both CreateNew overloads; it is reused on every later call.
	/// </summary>
	private static QuestPanel_Details myPanel;

	public List<ButtonBase> dungeonButtons;
	public List<ButtonBase> classButtons;
	public List<TextMeshBase> classNames;
	public List<TextMeshBase> dungeonNames;
	/// <summary>
	/// One thin bar per class slot, parented to the matching class button and shown across the slot
	/// when that class is not available.
	/// </summary>
	private List<SpriteBase> classStrikes;

	public TextMeshBase detailDungeonText;
	public TextMeshBase detailClassText;

	public List<ButtonBase> raceButtons;
	public List<TextMeshBase> raceNames;
	public TextMeshBase detailRaceText;

	public ButtonBase itemButton;
	public TextMeshBase detailItemText;
	public TextMeshBase detailItemNameText;

	public ButtonBase accoladeButton;
	public TextMeshBase detailBadgeText;
	public TextMeshBase detailBadgeNameText;

	public ButtonBase customButton;
	public TextMeshBase detailCustomText;
	public TextMeshBase detailCustomInfoText;


	// Update is called once per frame
	public void Update () {
		// Runs the normalising pass once after the base panel reports stoppedMoving; the
		// normalisedText flag keeps it from repeating on later frames while it stays true.
		base.Update();
		if(stoppedMoving && !normalisedText){
			normalisedText = true;
			titleText.NormalisePosition();
			headerSprite.NormalisePosition();

			if(classImages != null){
				foreach(SpriteBase image in classImages){
					image.NormalisePosition();
				}
			}

			if(classNames != null){
				foreach(TextMeshBase text in classNames){
					text.NormalisePosition();
				}
			}

			if(dungeonNames != null){
				foreach(TextMeshBase text in dungeonNames){
					text.NormalisePosition();
				}
			}

			if(detailDungeonText != null) detailDungeonText.NormalisePosition();
			if(detailClassText != null) detailClassText.NormalisePosition();

			if(raceNames != null){
				foreach(TextMeshBase text in raceNames){
					text.NormalisePosition();
				}
			}

			if(detailRaceText != null) detailRaceText.NormalisePosition();

			if(detailItemText != null) detailItemText.NormalisePosition();
			if(detailItemNameText != null) detailItemNameText.NormalisePosition();

			if(detailBadgeText != null) detailBadgeText.NormalisePosition();
			if(detailBadgeNameText != null) detailBadgeNameText.NormalisePosition();

			if(detailCustomText != null) detailCustomText.NormalisePosition();
			if(detailCustomInfoText != null) detailCustomInfoText.NormalisePosition();

			if(dungeonButtons != null){
				foreach(ButtonBase button in dungeonButtons){
					button.NormalisePosition();
				}
			}

			if(classButtons != null){
				foreach(ButtonBase button in classButtons){
					button.NormalisePosition();
				}
			}

			if(raceButtons != null){
				foreach(ButtonBase button in raceButtons){
					button.NormalisePosition();
				}
			}

			if(itemButton != null) itemButton.NormalisePosition();
			if(accoladeButton != null) accoladeButton.NormalisePosition();
			if(customButton != null) customButton.NormalisePosition();
		}
	}

	/// <summary>
	/// Sets the parent before refreshing, because RefreshPanel reads everything from
	/// parentPanel.Quest; the first call also builds the GameObject and its widgets.
	/// </summary>
	public static QuestPanel_Details CreateNew(QuestInfoPanel _parent){
		if(myPanel == null){
			GameObject newPanel = new GameObject("QuestPanel_Details");
			myPanel = (QuestPanel_Details) newPanel.AddComponent(typeof(QuestPanel_Details));
			myPanel.PopulatePanel();
		}
		myPanel.parentPanel = _parent;

		myPanel.RefreshPanel();
		return myPanel;
	}

	/// <summary>
	/// Returns the shared panel parked off screen without refreshing, so it does not need a parent
	/// yet.
	/// </summary>
	public static QuestPanel_Details CreateNew(){
		if(myPanel == null){
			GameObject newPanel = new GameObject("QuestPanel_Details");
			myPanel = (QuestPanel_Details) newPanel.AddComponent(typeof(QuestPanel_Details));
			myPanel.PopulatePanel();
		}
		myPanel.MoveOffScreen();

		return myPanel;
	}

	/// <summary>
	/// Creates every widget once with 1x1 blank sprites as placeholders; RefreshPanel later swaps
	/// in the real sprites, text and positions, so the widget counts fixed here cap what a quest
	/// can display.
	/// </summary>
	protected override void PopulatePanel(){

		// Dark brown caption colour shared by every text widget except the title.
		Color textColor = new Color(0.24f, 0.12f, 0f);
		// Custom info, item and accolade buttons come first; each gets a caption for its name and
		// a heading for its section.
		SpriteBase customBlankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
		customButton = ButtonBase.CreateNew(1, 1, customBlankSprite, null, null, null);
		AddChild(customButton);
		customButton.ButtonEnabled = true;
		customButton.Visible = true;
		customButton.PlaySounds = false;

		detailCustomInfoText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailCustomInfoText.DefaultColor = textColor;
		AddChild(detailCustomInfoText);

		detailCustomText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailCustomText.DefaultColor = textColor;
		AddChild(detailCustomText);
		detailCustomText.Visible = true;

		SpriteBase itemBlankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
		itemButton = ButtonBase.CreateNew(1, 1, itemBlankSprite, null, null, null);
		AddChild(itemButton);
		itemButton.SpriteSwitchesEnabled = false;
		itemButton.ButtonEnabled = true;
		itemButton.Visible = true;
		itemButton.PlaySounds = false;

		detailItemNameText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailItemNameText.DefaultColor = textColor;
		AddChild(detailItemNameText);

		detailItemText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailItemText.Text = textManager.GetText("Kingdom_quest_Item_dungeon");
		detailItemText.DefaultColor = textColor;
		AddChild(detailItemText);
		detailItemText.Visible = true;

		SpriteBase badgeBlankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
		accoladeButton = ButtonBase.CreateNew(1, 1, badgeBlankSprite, null, null, null);
		AddChild(accoladeButton);
		accoladeButton.SpriteSwitchesEnabled = false;
		accoladeButton.ButtonEnabled = true;
		accoladeButton.Visible = true;
		accoladeButton.PlaySounds = false;

		detailBadgeNameText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailBadgeNameText.DefaultColor = textColor;
		AddChild(detailBadgeNameText);

		detailBadgeText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailBadgeText.Text = textManager.GetText("Kingdom_quest_Badge_dungeon");
		detailBadgeText.DefaultColor = textColor;
		AddChild(detailBadgeText);
		detailBadgeText.Visible = true;

		// Race slots get no ButtonEnabled setting here, unlike the dungeon buttons.
		int raceMax = 4;
		raceButtons = new List<ButtonBase>();
		raceNames = new List<TextMeshBase>();
		for(int i=0; i < raceMax; i++){
			SpriteBase blankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
			ButtonBase newRaceButton = ButtonBase.CreateNew(1, 1, blankSprite, null, null, null);
			newRaceButton.name = "Race Button";
			AddChild(newRaceButton);
			newRaceButton.SpriteSwitchesEnabled = false;

			newRaceButton.Visible = true;
			newRaceButton.PlaySounds = false;
			raceButtons.Add(newRaceButton);

			TextMeshBase newRaceText = TextMeshBase.CreateNew("fonts/PortCred_16");
			newRaceText.DefaultColor = textColor;
			AddChild(newRaceText);
			raceNames.Add(newRaceText);
		}

		detailRaceText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailRaceText.DefaultColor = textColor;
		AddChild(detailRaceText);
		detailRaceText.Visible = true;
		detailRaceText.Text = textManager.GetText("Kingdom_quest_Race_dungeon");


		// Each class button gets a child strike sprite so RefreshPanel can place it at x = 0
		// relative to the button.
		int classMax = 4;
		classButtons = new List<ButtonBase>();
		classNames = new List<TextMeshBase>();
		classStrikes = new List<SpriteBase> ();

		for(int i=0; i < classMax; i++){
			SpriteBase blankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
			ButtonBase newClassButton = ButtonBase.CreateNew(1, 1, blankSprite, null, null, null);
			newClassButton.name = "Class Button";
			newClassButton.SpriteSwitchesEnabled = false;
			AddChild(newClassButton);
			newClassButton.Visible = true;
			newClassButton.PlaySounds = false;
			classButtons.Add(newClassButton);

			SpriteBase strikeSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
			newClassButton.AddChild(strikeSprite);
			strikeSprite.SetColor(textColor, 0);
			classStrikes.Add (strikeSprite);

			TextMeshBase newClassText = TextMeshBase.CreateNew("fonts/PortCred_16");
			newClassText.DefaultColor = textColor;
			AddChild(newClassText);
			classNames.Add(newClassText);
		}

		detailClassText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailClassText.DefaultColor = textColor;
		AddChild(detailClassText);
		detailClassText.Visible = true;

		dungeonButtons = new List<ButtonBase>();
		dungeonNames = new List<TextMeshBase>();
		// Four dungeon slots, made enabled and silent like the item and accolade buttons.
		for(int i=0; i < 4; i++){
			SpriteBase blankSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1, 1);
			ButtonBase newDunButton = ButtonBase.CreateNew(1, 1, blankSprite, null, null, null);
			newDunButton.name = "Dungeon Button";
			newDunButton.SpriteSwitchesEnabled = false;
			newDunButton.ButtonEnabled = true;
			newDunButton.Visible = true;
			newDunButton.PlaySounds = false;
			AddChild(newDunButton);
			dungeonButtons.Add(newDunButton);

			TextMeshBase newDunText = TextMeshBase.CreateNew("fonts/PortCred_16");
			newDunText.DefaultColor = textColor;
			AddChild(newDunText);
			dungeonNames.Add(newDunText);
		}


		detailDungeonText = TextMeshBase.CreateNew("fonts/PortCred_16");
		detailDungeonText.DefaultColor = textColor;
		detailDungeonText.Visible = true;
		AddChild(detailDungeonText);


		// Title and header banner sit above all sections; RefreshPanel positions them last.
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51210, 200.0f/30.0f, 1.3f);
		AddChild(headerSprite);

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = Color.black;
		titleText.Text = textManager.GetText("Kingdom_map_details");
		// A 6-unit title width matches the 6-unit row width RefreshPanel gives each
		// icon-plus-caption row.
		titleText.Width = 6f;

		// The base setup runs after every child is added.
		base.PopulatePanel();
	}

	/// <summary>
	/// Lays sections out bottom to top in this order: custom info, item, accolade, classes, races,
	/// dungeons, then the header and title. currentHeaderY is the top of what has been placed so
	/// far. Each section's heading is first moved off screen, so a section that is skipped stays
	/// hidden.
	/// </summary>
	public override void RefreshPanel(){
		detailClassText.MoveOffScreen();
		detailBadgeText.MoveOffScreen();
		detailRaceText.MoveOffScreen();
		detailItemText.MoveOffScreen();
		detailDungeonText.MoveOffScreen();

		// Only one of these casts is non-null at most; they choose the victory-count class layout
		// and the wording of the dungeon heading.
		VictoryQuestBase questVictory = parentPanel.Quest as VictoryQuestBase;
		AccoladeQuestBase questAccolade = parentPanel.Quest as AccoladeQuestBase;
		ItemQuestBase questItem = parentPanel.Quest as ItemQuestBase;

		// Merges the quest's dungeon dictionary keys with its single Dungeon, if set, into one
		// ordered list used by the class checks and the dungeon section.
		List<Type> dungeonList = new List<Type>(parentPanel.Quest.DungeonList.Keys);
		if(parentPanel.Quest.Dungeon != null){
			dungeonList.Add(parentPanel.Quest.Dungeon);
		}

		// Rows start 0.2 above the panel's base, and padding 0.2 separates rows and icon from
		// caption.
		float currentHeaderY = 0.2f;
		float padding = 0.2f;
		// The literal "NONE" marks a quest with no custom info line.
		if(parentPanel.Quest.InfoHeader != "NONE"){
			// All three button states use the same sprite, so hovering or clicking does not change
			// the icon.
			customButton.normalSprite.ChangeSpriteTo(parentPanel.Quest.InfoSpriteNum);
			customButton.mouseOverSprite.ChangeSpriteTo(parentPanel.Quest.InfoSpriteNum);
			customButton.clickedSprite.ChangeSpriteTo(parentPanel.Quest.InfoSpriteNum);

			// Giving the caption 6 - icon width - padding makes icon + gap + caption exactly 6
			// wide; with a 1-wide icon the caption is 4.8 and the row starts at Width/2 - 3.
			detailCustomInfoText.Width = 6f - customButton.Width - padding;
			detailCustomInfoText.Text = parentPanel.Quest.InfoTooltip;

			// The row height is the taller of caption and icon, so neither overlaps the next row.
			float bestButtonHeight = detailCustomInfoText.Height;
			if(bestButtonHeight < customButton.Height){
				bestButtonHeight = customButton.Height;
			}

			// The icon's y is offset by minus half its height and the caption's by plus half its
			// height, so both centre on currentHeaderY + padding + rowHeight/2. With caption 0.5,
			// icon 0.4 and currentHeaderY 0.2, the centre is 0.65, the icon sits at 0.45, the
			// caption at 0.9, and currentHeaderY becomes 0.9.
			customButton.transform.localPosition = new Vector3(Width/2 - (customButton.Width + detailCustomInfoText.Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - customButton.Height/2), -0.2f);
			detailCustomInfoText.transform.localPosition = new Vector3(customButton.transform.localPosition.x + customButton.Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + detailCustomInfoText.Height/2), -0.1f);
			currentHeaderY += bestButtonHeight + padding;

			detailCustomText.Text = parentPanel.Quest.InfoHeader;
			// The section heading goes one heading-height above the row, and currentHeaderY then
			// jumps to the heading's y, so the next section starts above it.
			detailCustomText.transform.localPosition = new Vector3(Width/2 - detailCustomText.Width/2, currentHeaderY + detailCustomText.Height, -0.1f);
			currentHeaderY = detailCustomText.transform.localPosition.y;
		}
		else{
			detailCustomText.MoveOffScreen();
			detailCustomInfoText.MoveOffScreen();

			customButton.MoveOffScreen();
		}

		// Item section: same row-and-heading pattern, using the built item's sprite and name.
		if(parentPanel.Quest.Item != null){
			InventoryItem itemPrefab = (InventoryItem) InstanceBuilder.Build(parentPanel.Quest.Item);
			itemButton.currentSprite.ChangeSpriteTo(itemPrefab.SpriteNumber);

			detailItemNameText.Width = 6f - itemButton.Width - padding;
			detailItemNameText.Text = ((InventoryItem) InstanceBuilder.Build(parentPanel.Quest.Item)).Name;
			float bestButtonHeight = detailItemNameText.Height;

			if(bestButtonHeight < itemButton.Height){
				bestButtonHeight = itemButton.Height;
			}

			itemButton.transform.localPosition = new Vector3(Width/2 - (itemButton.Width + detailItemNameText.Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - itemButton.Height/2), -0.2f);
			detailItemNameText.transform.localPosition = new Vector3(itemButton.transform.localPosition.x + itemButton.Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + detailItemNameText.Height/2), -0.1f);
			currentHeaderY += bestButtonHeight + padding;

			detailItemText.transform.localPosition = new Vector3(Width/2 - detailItemText.Width/2, currentHeaderY + detailItemText.Height, -0.1f);
			currentHeaderY = detailItemText.transform.localPosition.y;
		}
		else{
			itemButton.MoveOffScreen();
			detailItemNameText.MoveOffScreen();
			detailItemText.MoveOffScreen();
		}

		// Accolade section: same pattern; the button's tooltip also carries the accolade's
		// description on a second line.
		if(parentPanel.Quest.Accolade != null){
			AccoladeBase data = (AccoladeBase) InstanceBuilder.Build(parentPanel.Quest.Accolade);
			accoladeButton.currentSprite.ChangeSpriteTo(data.SpriteNumber);
			accoladeButton.ToolTip = data.Name+"\n"+data.Description;

			detailBadgeNameText.Width = 6f - accoladeButton.Width - padding;
			detailBadgeNameText.Text = data.Name;
			float bestButtonHeight = detailBadgeNameText.Height;
			if(bestButtonHeight < accoladeButton.Height){
				bestButtonHeight = accoladeButton.Height;
			}

			accoladeButton.transform.localPosition = new Vector3(Width/2 - (accoladeButton.Width + detailBadgeNameText.Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - accoladeButton.Height/2), -0.2f);
			detailBadgeNameText.transform.localPosition = new Vector3(accoladeButton.transform.localPosition.x + accoladeButton.Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + detailBadgeNameText.Height/2), -0.1f);
			currentHeaderY += bestButtonHeight + padding;

			detailBadgeText.transform.localPosition = new Vector3(Width/2 - detailBadgeText.Width/2, currentHeaderY + detailBadgeText.Height, -0.1f);
			currentHeaderY = detailBadgeText.transform.localPosition.y;
		}
		else{
			accoladeButton.MoveOffScreen();
			detailBadgeNameText.MoveOffScreen();
			detailBadgeText.MoveOffScreen();
		}

		// All race slots are hidden first; only the first raceIndex slots get content here and
		// positions later.
		for (int i = 0; i < raceButtons.Count; i++) {
			raceButtons[i].MoveOffScreen();
			raceNames[i].MoveOffScreen();
		}
		int raceIndex = 0;
		// If any listed race appears in the kingdom's restricted list, no race is shown and
		// raceIndex stays 0. The race list must fit within the four slots.
		if (parentPanel.Quest.raceList.Count > 0) {
			bool invalidRace = false;
			foreach(Type viablePlayerRace in parentPanel.Quest.raceList){
				if(KingdomManager.kingdom.RestrictedRaceClassList.Contains(viablePlayerRace)){
					invalidRace = true;
					break;
				}
			}
			// Races are only filled here; they are placed after the class section so they stack
			// above it.
			if(!invalidRace){
				foreach (Type viablePlayerRace in parentPanel.Quest.raceList) {
					PlayerRace race = (PlayerRace)InstanceBuilder.Build(viablePlayerRace, new object[] {false});
					raceButtons[raceIndex].currentSprite.ChangeSpriteTo(race.SpriteNum);
					raceButtons[raceIndex].ToolTip = race.Name;
					raceNames[raceIndex].Width = 6f - raceButtons[raceIndex].Width - padding;
					raceNames[raceIndex].Text = race.Name;

					raceIndex++;
				}
			}
			else{
				new RaceHuman(false);
			}
		}
		else{
			new RaceHuman(false);
		}


		// Strikes are hidden first, so only classes found unavailable below show one.
		for(int i = 0; i < classButtons.Count; i++){
			classButtons[i].MoveOffScreen();
			classNames[i].MoveOffScreen();
			classStrikes [i].Visible = false;
		}
		int classIndex = 0;
		if(parentPanel.Quest.classList.Count > 0){
			// Uses the first entry of dungeonList, so this branch relies on the quest naming at
			// least one dungeon.
			List<Type> viableClasses = KingdomManager.questManager.GetViableClasses(parentPanel.Quest, dungeonList[0]);

			foreach(Type viablePlayerClass in parentPanel.Quest.classList){
				PlayerClass pClass = (PlayerClass) InstanceBuilder.Build(viablePlayerClass);
				classButtons[classIndex].currentSprite.ChangeSpriteTo(pClass.SpriteNumber);
				classButtons[classIndex].disabledSprite.ChangeSpriteTo(pClass.SpriteNumber);
				classButtons[classIndex].disabledSprite.SetColor(new Color(0.5f, 0.5f, 0.5f));
				classButtons[classIndex].ToolTip = pClass.Name;
				classNames[classIndex].Width = 6f - classButtons[classIndex].Width - padding;
				classNames[classIndex].Text = pClass.Name;

				// The class row uses the same centring as the other rows, but two classes share a
				// line.
				float bestButtonHeight = classNames[classIndex].Height;
				if(bestButtonHeight < classButtons[classIndex].Height){
					bestButtonHeight = classButtons[classIndex].Height;
				}

				classButtons[classIndex].transform.localPosition = new Vector3(Width/2 - (classButtons[classIndex].Width + classNames[classIndex].Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - classButtons[classIndex].Height/2), -0.2f);
				classNames[classIndex].transform.localPosition = new Vector3(classButtons[classIndex].transform.localPosition.x + classButtons[classIndex].Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + classNames[classIndex].Height/2), -0.1f);

				// On every second class (index 1, 3) the previous and current entries are
				// recentred as one pair. The pair spans button0 + caption0 + padding + padding +
				// button1 + caption1 + padding. currentHeaderY only advances on even indices, so
				// each pair occupies a single row.
				if((classIndex + 1) % 2 == 0){
					classButtons[classIndex-1].transform.localPosition = new Vector3(Width/2 - (classButtons[classIndex-1].Width + classNames[classIndex-1].Width
						+ padding + padding + classButtons[classIndex].Width + classNames[classIndex].Width	+ padding)/2, 
						classButtons[classIndex-1].transform.localPosition.y, -0.2f);
					classNames[classIndex-1].transform.localPosition = new Vector3(classButtons[classIndex-1].transform.localPosition.x + 
						classButtons[classIndex-1].Width + padding, classNames[classIndex-1].transform.localPosition.y, -0.2f);

					classButtons[classIndex].transform.localPosition = new Vector3(classNames[classIndex-1].transform.localPosition.x + 
						classNames[classIndex-1].Width + padding, classButtons[classIndex-1].transform.localPosition.y, -0.2f);
					classNames[classIndex].transform.localPosition = new Vector3(classButtons[classIndex].transform.localPosition.x + 
						classButtons[classIndex].Width + padding, classNames[classIndex-1].transform.localPosition.y, -0.2f);
				}
				else{
					currentHeaderY += bestButtonHeight + padding;
				}

				// A class absent from viableClasses gets a disabled button and a strike bar as
				// wide as button + gap + caption and 1/15 tall, vertically centred on the button.
				if (viableClasses.Contains (viablePlayerClass)) {
					classButtons [classIndex].ButtonEnabled = true;
				} else {
					classButtons [classIndex].ButtonEnabled = false;
					classStrikes [classIndex].Visible = true;
					classStrikes [classIndex].Width = classButtons [classIndex].Width + classNames [classIndex].Width + padding;
					classStrikes [classIndex].Height = 1.0f / 15.0f;
					classStrikes [classIndex].transform.localPosition = new Vector3 (0, classButtons [classIndex].Height / 2 - classStrikes [classIndex].Height / 2, -0.1f);
				}

				classIndex++;
			}
			// The class heading gets a joining prefix only when races are shown, since the race
			// block sits directly above it.
			string classString = raceIndex > 0 ? textManager.GetText("Kingdom_quest_and_dungeon") : string.Empty;
			classString += textManager.GetText("Kingdom_quest_Class_dungeon");

			if(classIndex > 0){
				// Recomputes the top from the last class button, which covers both a full pair and
				// an unpaired final class.
				currentHeaderY = classButtons[classIndex-1].transform.localPosition.y + classButtons[classIndex-1].Height + padding;
			}

			detailClassText.Text = classString;
			detailClassText.transform.localPosition = new Vector3(Width/2 - detailClassText.Width/2, currentHeaderY + detailClassText.Height, -0.1f);
			currentHeaderY = detailClassText.transform.localPosition.y;
		}
		else if(questVictory != null && questVictory.minClassCount > 1){
			// Victory quests needing several classes show minClassCount slots. The slots are
			// filled with the distinct classes of runs that had both Victory and Escape in any
			// listed dungeon, and the rest show a generic "any class" entry.
			List<Type> classesCompleted = new List<Type>();
			foreach(Type dungeonSection in dungeonList){
				DungeonBuildingBase dungeonBaseFinder = null;
				foreach(DungeonBuildingBase dungeonFinder in KingdomManager.kingdom.Dungeons){
					if(dungeonFinder.DungeonType == dungeonSection){
						dungeonBaseFinder = dungeonFinder;
						break;
					}
				}
				if(dungeonBaseFinder != null){
					foreach(DungeonRunSaveData dungeonData in dungeonBaseFinder.DungeonRuns){
						// The Contains check keeps each class once, however many winning runs it
						// has.
						if(dungeonData.Victory && dungeonData.Escape && !classesCompleted.Contains(dungeonData.Class.Type)){
							classesCompleted.Add(dungeonData.Class.Type);
						}
					}
				}
			}
			// Setting classIndex to minClassCount lets the shared height reset below use the last
			// slot; the count must not exceed the four class slots.
			classIndex = questVictory.minClassCount;

			for(int i=0; i<questVictory.minClassCount; i++){
				string classText = string.Empty;
				bool interactable = false;
				// Example: minClassCount 3 with one completed class A gives slot 0 = A (disabled,
				// struck) and slots 1 and 2 = "any class" (enabled).
				if(i >= classesCompleted.Count){
					classButtons[i].currentSprite.ChangeSpriteTo(23557);
					classText = textManager.GetText("Kingdom_quest_AnyClass_dungeon");
					interactable = true;
				}
				else{
					PlayerClass pClass = (PlayerClass) InstanceBuilder.Build(classesCompleted[i]);
					classButtons[i].currentSprite.ChangeSpriteTo(pClass.SpriteNumber);
					classText = pClass.Name;
					interactable = false;
				}

				classButtons[i].ButtonEnabled = interactable;
				classButtons[i].ToolTip = classText;
				classNames[i].Width = 6f - classButtons[i].Width - padding;
				classNames[i].Text = classText;

				float bestButtonHeight = classNames[i].Height;
				if(bestButtonHeight < classButtons[i].Height){
					bestButtonHeight = classButtons[i].Height;
				}

				classButtons[i].transform.localPosition = new Vector3(Width/2 - (classButtons[i].Width + classNames[i].Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - classButtons[i].Height/2), -0.2f);
				classNames[i].transform.localPosition = new Vector3(classButtons[i].transform.localPosition.x + classButtons[i].Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + classNames[i].Height/2), -0.1f);

				if((i + 1) % 2 == 0){
					classButtons[i-1].transform.localPosition = new Vector3(Width/2 - (classButtons[i-1].Width + classNames[i-1].Width
						+ padding + padding + classButtons[i].Width + classNames[i].Width	+ padding)/2, 
						classButtons[i-1].transform.localPosition.y, -0.2f);
					classNames[i-1].transform.localPosition = new Vector3(classButtons[i-1].transform.localPosition.x + 
						classButtons[i-1].Width + padding, classNames[i-1].transform.localPosition.y, -0.2f);

					classButtons[i].transform.localPosition = new Vector3(classNames[i-1].transform.localPosition.x + 
						classNames[i-1].Width + padding, classButtons[i-1].transform.localPosition.y, -0.2f);
					classNames[i].transform.localPosition = new Vector3(classButtons[i].transform.localPosition.x + 
						classButtons[i].Width + padding, classNames[i-1].transform.localPosition.y, -0.2f);
				}
				else{
					currentHeaderY += bestButtonHeight + padding;
				}

				// Completed classes are struck through in the same way as unavailable classes in
				// the branch above.
				if(!classButtons[i].ButtonEnabled){
					classStrikes[i].Width = classButtons[i].Width + classNames[i].Width + padding;
					classStrikes[i].Height = 1.0f / 15.0f;
					classStrikes[i].Visible = true;
					classStrikes[i].transform.localPosition = new Vector3(0, classButtons[i].Height/2 - classStrikes[i].Height/2, -0.1f);
				}
			}

			string classString = raceIndex > 0 ? textManager.GetText("Kingdom_quest_and_dungeon") : string.Empty;
			classString += textManager.GetText("Kingdom_quest_Class_dungeon");

			if(classIndex > 0){
				currentHeaderY = classButtons[classIndex-1].transform.localPosition.y + classButtons[classIndex-1].Height + padding;
			}

			detailClassText.Text = classString;
			detailClassText.transform.localPosition = new Vector3(Width/2 - detailClassText.Width/2, currentHeaderY + detailClassText.Height, -0.1f);
			currentHeaderY = detailClassText.transform.localPosition.y;
		}

		// Race rows are placed one per row above the class section, with the same centring as the
		// other rows.
		if(raceIndex > 0){

			for(int i=0; i<raceIndex; i++){
				float bestButtonHeight = raceNames[i].Height;
				if(bestButtonHeight < raceButtons[i].Height){
					bestButtonHeight = raceButtons[i].Height;
				}

				raceButtons[i].transform.localPosition = new Vector3(Width/2 - (raceButtons[i].Width + raceNames[i].Width + padding)/2, 
					currentHeaderY + padding + (bestButtonHeight/2 - raceButtons[i].Height/2), -0.2f);
				raceNames[i].transform.localPosition = new Vector3(raceButtons[i].transform.localPosition.x + raceButtons[i].Width + padding, 
					currentHeaderY + padding + (bestButtonHeight/2 + raceNames[i].Height/2), -0.1f);

				currentHeaderY += bestButtonHeight + padding;
			}

			detailRaceText.transform.localPosition = new Vector3(Width/2 - detailRaceText.Width/2, currentHeaderY + detailRaceText.Height, -0.1f);
			currentHeaderY = detailRaceText.transform.localPosition.y;
		}


		// Every dungeon slot is hidden before filling, so unused slots stay off screen.
		for(int i=0; i<dungeonButtons.Count; i++){
			dungeonButtons[i].MoveOffScreen();
			dungeonNames[i].MoveOffScreen();
		}

		if(dungeonList.Count > 0){
			int dungeonIndex = 0;
			// Dungeons not found among the kingdom's buildings are skipped without using a slot,
			// so filled slots stay contiguous.
			foreach(Type dungeonSection in dungeonList){
				DungeonBuildingBase dungeonBaseFinder = null;
				foreach(DungeonBuildingBase dungeonFinder in KingdomManager.kingdom.Dungeons){
					if(dungeonFinder.DungeonType == dungeonSection){
						dungeonBaseFinder = dungeonFinder;
						break;
					}
				}
				if(dungeonBaseFinder != null){
					dungeonButtons[dungeonIndex].currentSprite.ChangeSpriteTo(21504);
					string difficultyTooltip = string.Empty;
					// The tooltip's second line names the dungeon's difficulty; any rating outside
					// these four cases leaves it empty.
					switch(dungeonBaseFinder.Dungeon.DifficultyRating){
					case Difficulty.Easy:
						difficultyTooltip = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");
						break;
					case Difficulty.Normal:
						difficultyTooltip = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
						break;
					case Difficulty.Hard:
						difficultyTooltip = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
						break;
					case Difficulty.Vicious:
						difficultyTooltip = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
						break;
					}

					dungeonButtons[dungeonIndex].ToolTip = dungeonBaseFinder.Name +"\n"+difficultyTooltip;
					dungeonNames[dungeonIndex].Width = 6f - dungeonButtons[dungeonIndex].Width - padding;
					dungeonNames[dungeonIndex].Text = dungeonBaseFinder.Name;

					float bestButtonHeight = dungeonNames[dungeonIndex].Height;
					if(bestButtonHeight < dungeonButtons[dungeonIndex].Height){
						bestButtonHeight = dungeonButtons[dungeonIndex].Height;
					}

					dungeonButtons[dungeonIndex].transform.localPosition = new Vector3(Width/2 - (dungeonButtons[dungeonIndex].Width + dungeonNames[dungeonIndex].Width + padding)/2, currentHeaderY + padding + (bestButtonHeight/2 - dungeonButtons[dungeonIndex].Height/2), -0.2f);
					dungeonNames[dungeonIndex].transform.localPosition = new Vector3(dungeonButtons[dungeonIndex].transform.localPosition.x + dungeonButtons[dungeonIndex].Width + padding, currentHeaderY + padding + (bestButtonHeight/2 + dungeonNames[dungeonIndex].Height/2), -0.1f);

					currentHeaderY += bestButtonHeight + padding;

					dungeonIndex++;
				}
			}

			// Victory and accolade quests use the victory heading; all other quests use the
			// explore heading.
			if(questVictory != null || questAccolade != null){
				detailDungeonText.Text = textManager.GetText("Kingdom_quest_Victory_dungeon");
			}
			else{
				detailDungeonText.Text = textManager.GetText("Kingdom_quest_Explore_dungeon");
			}

			detailDungeonText.transform.localPosition = new Vector3(Width/2 - detailDungeonText.Width/2, currentHeaderY + detailDungeonText.Height, -0.1f);
			currentHeaderY = detailDungeonText.transform.localPosition.y;
		}

		// The header banner sits one padding above the last section, and the title is placed 7/30
		// below the banner's top edge.
		headerSprite.transform.localPosition = new Vector3(Width/2 - headerSprite.Width/2, currentHeaderY + padding, -0.1f);
		titleText.transform.localPosition = new Vector3(Width/2 - titleText.Width/2, headerSprite.transform.localPosition.y + headerSprite.Height - 7.0f/30.0f, -0.15f);

		// The background is rebuilt on every refresh, baseWidth wide and reaching one padding
		// above the title's y.
		SpriteBase newBackground = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + padding);
		SetBackground(newBackground);

		// Normalising runs after the base refresh, so positions set above are final when it runs.
		base.RefreshPanel();

		titleText.NormalisePosition();
		headerSprite.NormalisePosition();

		if(classImages != null){
			foreach(SpriteBase image in classImages){
				image.NormalisePosition();
			}
		}

		if(classNames != null){
			foreach(TextMeshBase text in classNames){
				text.NormalisePosition();
			}
		}

		if(dungeonNames != null){
			foreach(TextMeshBase text in dungeonNames){
				text.NormalisePosition();
			}
		}

		if(detailDungeonText != null) detailDungeonText.NormalisePosition();
		if(detailClassText != null) detailClassText.NormalisePosition();

		if(raceNames != null){
			foreach(TextMeshBase text in raceNames){
				text.NormalisePosition();
			}
		}

		if(detailRaceText != null) detailRaceText.NormalisePosition();

		if(detailItemText != null) detailItemText.NormalisePosition();
		if(detailItemNameText != null) detailItemNameText.NormalisePosition();

		if(detailBadgeText != null) detailBadgeText.NormalisePosition();
		if(detailBadgeNameText != null) detailBadgeNameText.NormalisePosition();

		if(detailCustomText != null) detailCustomText.NormalisePosition();
		if(detailCustomInfoText != null) detailCustomInfoText.NormalisePosition();

		if(dungeonButtons != null){
			foreach(ButtonBase button in dungeonButtons){
				button.NormalisePosition();
			}
		}

		if(classButtons != null){
			foreach(ButtonBase button in classButtons){
				button.NormalisePosition();
			}
		}

		if(raceButtons != null){
			foreach(ButtonBase button in raceButtons){
				button.NormalisePosition();
			}
		}

		if(itemButton != null) itemButton.NormalisePosition();
		if(accoladeButton != null) accoladeButton.NormalisePosition();
		if(customButton != null) customButton.NormalisePosition();
	}
}
