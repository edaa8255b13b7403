/*
 * Builds and updates the kingdom-screen side panel that shows the chosen dungeon, race, class and
 * preparations for the next run, along with buttons that switch the kingdom state. PopulatePanel
 * creates and lays out every child once, placing each row below the one above it by using that
 * row's measured height. RefreshPanel rewrites the texts, rebuilds the click events of the cancel,
 * previous-run and random-run buttons, and recreates the preparation rows from the kingdom's
 * buildings. setState enables play and cancel for a state and then calls RefreshPanel. CreateNew
 * runs PopulatePanel before RefreshPanel because the refresh reads fields the populate step
 * creates. Shared data is read from the InfoCarrier and KingdomManager singletons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CurrentCharPanel_old : InfoPanelBase {
	/// <summary>
	/// Width of the paper background. It is shifted left by 0.33333334, so it spans from -0.333 to
	/// 7.0 and overhangs the 6.6666665-wide panel by about 0.333 on each side.
	/// </summary>
	protected float baseWidth = 7.3333335f;

	/// <summary>
	/// Number of ruled preparation lines. RefreshPanel puts the i-th building preparation on
	/// prepLinesList[i], so the number of buildings with a current preparation must not exceed this
	/// count.
	/// </summary>
	protected int maxPreps = 9;

	public PaperTextButton playButton;
	public PaperTextButton goAdvButton;
	public PaperTextButton cancelButton;

	public PaperTextButton menuButton;

	public PaperTextButton prevRunButton;
	public PaperTextButton randomRunButton;

	public GhostButton mapButton;
	public GhostButton raceClassButton;
	public GhostButton prepsButton;

	public PaperTextToggleButton autoAdvanceButton;

	public TextMeshBase titleText;

	public TextMeshBase dungeonHeadText;
	public TextMeshBase dungeonText;

	public TextMeshBase raceHeadText;
	public TextMeshBase raceText;

	public TextMeshBase classHeadText;
	public TextMeshBase classText;

	public TextMeshBase prepHeadText;

	public TextMeshBase preparationGoldDisplay;

	public TextMeshBase autoAdvanceText;

	public SpriteBase dungeonLine;
	public SpriteBase raceLine;
	public SpriteBase classLine;

	public InventoryItem item;
	public DDGameObject itemInfoPanel;
	public ItemInfoPanel itemInfoPanelAddition;

	/// <summary>
	/// Keyed by the preparation's runtime type and holding the row object built for it.
	/// Dictionary.Add throws on a duplicate key, so two buildings holding preparations of the same
	/// type would fail during the refresh.
	/// </summary>
	public Dictionary<System.Type, DDGameObject> prepDictionary;
	/// <summary>
	/// Holds the fixed underline sprites that preparation rows and the gold display are positioned
	/// against.
	/// </summary>
	public List<SpriteBase> prepLinesList;

	/// <summary>
	/// RemoveOn is assigned after the base setup, so Never overrides any value the base class sets.
	/// </summary>
	protected override void SetupDDGameObject() {
		base.SetupDDGameObject ();

		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Attaches the component to a fresh GameObject, then populates and refreshes it in that order,
	/// since RefreshPanel uses the children PopulatePanel creates.
	/// </summary>
	public static CurrentCharPanel_old CreateNew() {
		GameObject go = new GameObject ();
		
		CurrentCharPanel_old cs = (CurrentCharPanel_old)go.AddComponent (typeof(CurrentCharPanel));

		cs.PopulatePanel ();
		cs.RefreshPanel ();

		return cs;
	}

	/// <summary>
	/// Layout uses local y that decreases downward. Each row's y is the previous row's y minus that
	/// row's height and a small gap. For example, the title sits at Height - 0.3 = 18.7, and the
	/// dungeon heading sits at 18.7 minus the title height minus 0.3.
	/// </summary>
	protected override void PopulatePanel () {
		Color darkColor = new Color(0.24f, 0.12f, 0.0f);

		ClearBackground ();
		
		SpriteBase background = SpriteLoader.GetSpriteLoader ().CreatePaperSprite (baseWidth, 19f, 0);
		AddChild (background);
		background.transform.localPosition = new Vector3 (-0.33333334f, 0, 0.1f);

		Height = 19;
		Width = 6.6666665f;

		// Places the whole panel 20 units to the right in its parent's space.
		transform.localPosition = new Vector3 (20f, 0f, 0);

		titleText = TextMeshBase.CreateNew ("fonts/PortCred_20");
		titleText.DefaultColor = darkColor;
		titleText.Text = textManager.GetText ("AdvPerm_Header");
		AddChild (titleText);
		// Centers the title horizontally: x = Width/2 - titleWidth/2.
		titleText.transform.localPosition = new Vector3 (Width / 2 - titleText.Width / 2, Height - 0.3f, -0.1f);

		dungeonHeadText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		dungeonHeadText.DefaultColor = darkColor;
		dungeonHeadText.Text = textManager.GetText ("Setup_Choose_Dungeon_Button");
		AddChild (dungeonHeadText);
		dungeonHeadText.transform.localPosition = new Vector3 (0, titleText.transform.localPosition.y - titleText.Height - 0.3f, -0.1f);

		dungeonText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		dungeonText.DefaultColor = darkColor;
		dungeonText.Text = string.Empty;
		AddChild (dungeonText);
		// The value text starts 0.2 to the right of its heading, on the same baseline y.
		dungeonText.transform.localPosition = new Vector3 (dungeonHeadText.transform.localPosition.x + dungeonHeadText.Width + 0.2f, dungeonHeadText.transform.localPosition.y, -0.1f);

		// The underline starts 0.1 right of the heading and is Width - 0.3 - headingWidth long, so
		// it ends at Width - 0.2 whatever the heading's width.
		dungeonLine = SpriteLoader.GetSpriteLoader ().CreateBlankSprite (Width - 0.3f - dungeonHeadText.Width, 0.033333335f, false);
		AddChild (dungeonLine);
		dungeonLine.SetColor (darkColor, 0f);
		dungeonLine.transform.localPosition = new Vector3 (dungeonHeadText.transform.localPosition.x + dungeonHeadText.Width + 0.1f, dungeonHeadText.transform.localPosition.y - dungeonHeadText.Height, -0.1f);

		// This invisible click area spans the full width and one row height. It sits at z 0.3
		// against -0.1 for the texts. A click registers two events in this order:
		// SetAutoAdvanceEvent(false, false), then a switch to the Map state.
		mapButton = GhostButton.CreateNew (Width, dungeonHeadText.Height);
		AddChild (mapButton);
		mapButton.transform.localPosition = new Vector3 (0, dungeonHeadText.transform.localPosition.y - dungeonHeadText.Height, 0.3f);
		mapButton.ButtonEnabled = true;
		mapButton.AddEvent (InputEventType.MouseClick, typeof(SetAutoAdvanceEvent), false, false);
		mapButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Map);

		raceHeadText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		raceHeadText.DefaultColor = darkColor;
		raceHeadText.Text = textManager.GetText ("Setup_Choose_Race_Button");
		AddChild (raceHeadText);
		raceHeadText.transform.localPosition = new Vector3 (0, dungeonHeadText.transform.localPosition.y - dungeonHeadText.Height - 0.2f, -0.1f);

		raceText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		raceText.DefaultColor = darkColor;
		raceText.Text = string.Empty;
		AddChild (raceText);
		raceText.transform.localPosition = new Vector3 (raceHeadText.transform.localPosition.x + raceHeadText.Width + 0.2f, raceHeadText.transform.localPosition.y, -0.1f);

		raceLine = SpriteLoader.GetSpriteLoader ().CreateBlankSprite (Width - 0.3f - raceHeadText.Width, 0.033333335f, false);
		AddChild (raceLine);
		raceLine.SetColor (darkColor, 0f);
		raceLine.transform.localPosition = new Vector3 (raceHeadText.transform.localPosition.x + raceHeadText.Width + 0.1f, raceHeadText.transform.localPosition.y - raceHeadText.Height, -0.1f);

		classHeadText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		classHeadText.DefaultColor = darkColor;
		classHeadText.Text = textManager.GetText ("Setup_Choose_Class_Button");
		AddChild (classHeadText);
		classHeadText.transform.localPosition = new Vector3 (0, raceHeadText.transform.localPosition.y - raceHeadText.Height - 0.2f, -0.1f);

		classText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		classText.DefaultColor = darkColor;
		classText.Text = string.Empty;
		AddChild (classText);
		classText.transform.localPosition = new Vector3 (classHeadText.transform.localPosition.x + classHeadText.Width + 0.2f, classHeadText.transform.localPosition.y, -0.1f);

		classLine = SpriteLoader.GetSpriteLoader ().CreateBlankSprite (Width - 0.3f - classHeadText.Width, 0.033333335f, false);
		AddChild (classLine);
		classLine.SetColor (darkColor, 0f);
		classLine.transform.localPosition = new Vector3 (classHeadText.transform.localPosition.x + classHeadText.Width + 0.1f, classHeadText.transform.localPosition.y - classHeadText.Height, -0.1f);
		
		// The height covers the race row, the class row and the 0.2 gap between them. Anchored at
		// the bottom of the class row, this one area spans both rows.
		raceClassButton = GhostButton.CreateNew (Width, raceHeadText.Height + classHeadText.Height + 0.2f);
		AddChild (raceClassButton);
		raceClassButton.transform.localPosition = new Vector3 (0, classHeadText.transform.localPosition.y - classHeadText.Height, 0.3f);
		raceClassButton.ButtonEnabled = true;
		raceClassButton.AddEvent (InputEventType.MouseClick, typeof(SetAutoAdvanceEvent), false, false);
		raceClassButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);

		// The previous-run and random-run buttons each take half the width and sit side by side on
		// the same y.
		prevRunButton = PaperTextButton.CreateNew(Width / 2, 0.8f, textManager.GetText ("Setup_PreviousRun"), MouseMode.highlight, "fonts/DDcalli_15");

		AddChild(prevRunButton);
		prevRunButton.transform.localPosition = new Vector3(0, classHeadText.transform.localPosition.y - classHeadText.Height - prevRunButton.Height - 0.2f, -0.2f);
		prevRunButton.ButtonEnabled = true;

		prevRunButton.ToolTip = textManager.GetText("Setup_PreviousRun_Tooltip");


		randomRunButton = PaperTextButton.CreateNew(Width / 2, 0.8f, textManager.GetText ("Setup_RandomRun"), MouseMode.highlight, "fonts/DDcalli_15");

		AddChild(randomRunButton);
		randomRunButton.transform.localPosition = new Vector3(Width / 2, prevRunButton.transform.localPosition.y, -0.2f);
		randomRunButton.ButtonEnabled = true;

		randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun_Tooltip");

		prepHeadText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		prepHeadText.DefaultColor = darkColor;
		prepHeadText.Text = textManager.GetText ("Setup_Choose_Preparations_Button");
		AddChild (prepHeadText);
		// The heading's y is taken from the random-run button's y minus 0.2, not from below that
		// button's height.
		prepHeadText.transform.localPosition = new Vector3 (0, randomRunButton.transform.localPosition.y - 0.2f, -0.1f);

		prepsButton = GhostButton.CreateNew (Width, prepHeadText.Height);
		AddChild (prepsButton);
		prepsButton.transform.localPosition = new Vector3 (0, prepHeadText.transform.localPosition.y - prepHeadText.Height, 0.3f);
		prepsButton.ButtonEnabled = true;
		prepsButton.AddEvent (InputEventType.MouseClick, typeof(SetAutoAdvanceEvent), false, false);
		prepsButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Preparation);

		prepDictionary = new Dictionary<System.Type, DDGameObject> ();
		prepLinesList = new List<SpriteBase> (maxPreps);

		for (int i = 0; i < maxPreps; i++) {

			SpriteBase line = SpriteLoader.GetSpriteLoader().CreateBlankSprite(Width - 0.5f, 0.033333335f, false);
			line.SetColor(darkColor, 0f);
			AddChild(line);
			// Line i sits at headingY - h - 0.1 - (i+1)*(h+0.1), where h is the heading height.
			// With h = 0.6 this gives headingY - 1.4 for i = 0 and headingY - 2.1 for i = 1, so
			// each line is one row plus 0.1 lower.
			line.transform.localPosition = new Vector3(0, prepHeadText.transform.localPosition.y - prepHeadText.Height - 0.1f - ((i + 1) * (prepHeadText.Height + 0.1f)), -0.1f);

			prepLinesList.Add(line);
		}

		preparationGoldDisplay = TextMeshBase.CreateNew("fonts/PortCred_16");
		preparationGoldDisplay.DefaultColor = darkColor;
		AddChild(preparationGoldDisplay);
		// Right-aligns the gold text to the end of the last preparation line, 0.2 below it.
		// RefreshPanel repeats this because the text width changes with the cost.
		preparationGoldDisplay.transform.localPosition = new Vector3(prepLinesList[maxPreps - 1].Width - preparationGoldDisplay.Width, prepLinesList[maxPreps - 1].transform.localPosition.y - 0.2f, -0.1f);

		preparationGoldDisplay.Text = TextManager.getTextManager ().GetText ("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;

		// Placed at y = Height, which puts it just above the top of the paper.
		menuButton = PaperTextButton.CreateNew (6.6666665f, 1f, "Menu", MouseMode.highlight);
		AddChild (menuButton);
		menuButton.transform.localPosition = new Vector3 (0, Height, -0.1f);
		menuButton.AddEvent (InputEventType.MouseClick, typeof(UIShowMenuEvent));

		autoAdvanceButton = PaperTextToggleButton.CreateNew (0.8f, 0.8f);
		AddChild (autoAdvanceButton);
		autoAdvanceButton.transform.localPosition = new Vector3(0, preparationGoldDisplay.transform.localPosition.y - preparationGoldDisplay.Height - autoAdvanceButton.Height, -0.1f);
		autoAdvanceButton.ToolTip = TextManager.getTextManager ().GetText ("Setup_Tooltip_AutoAdvance");
		// The two toggle events set auto-advance to true or false, each with a second argument of
		// true. The release event refreshes this panel so the button's "x" text follows the new
		// kingdom value.
		autoAdvanceButton.AddEvent (MouseEventToggles.toggledOn, typeof(SetAutoAdvanceEvent), true, true);
		autoAdvanceButton.AddEvent (MouseEventToggles.toggledOff, typeof(SetAutoAdvanceEvent), false, true);
		autoAdvanceButton.AddEvent (InputEventType.MouseRelease, typeof(UIRefreshPanelEvent), this);

		autoAdvanceText = TextMeshBase.CreateNew ("fonts/PortCred_16");
		autoAdvanceText.DefaultColor = new Color (0.24f, 0.12f, 0.0f);
		AddChild (autoAdvanceText);
		autoAdvanceText.Text = TextManager.getTextManager ().GetText ("Setup_AutoAdvance");
		autoAdvanceText.transform.localPosition = new Vector3 (autoAdvanceButton.transform.localPosition.x + autoAdvanceButton.Width + 0.2f, autoAdvanceButton.transform.localPosition.y + (autoAdvanceButton.Height / 2 + autoAdvanceText.Height / 2), -0.05f);

		// Play, cancel and go-adventure share one row below the auto-advance toggle. All three
		// start at z 2, and RefreshPanel moves either play and cancel or go-adventure to z -0.2.
		// Play starts disabled and is enabled by setState.
		playButton = PaperTextButton.CreateNew (3f, 1f, textManager.GetText ("Kingdom_goplay_button"), MouseMode.darken);
		AddChild (playButton);
		playButton.transform.localPosition = new Vector3 (3.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - playButton.Height, 2f);
		playButton.ButtonEnabled = false;
		playButton.Color = new Color (0.5f, 1f, 0.5f);
		playButton.AddEvent (InputEventType.MouseClick, typeof(GoPlayEvent));

		cancelButton = PaperTextButton.CreateNew (3f, 1f, textManager.GetText ("Kingdom_cancel_button"), MouseMode.darken);
		AddChild (cancelButton);
		cancelButton.transform.localPosition = new Vector3 (0.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - cancelButton.Height, 2f);
		cancelButton.ButtonEnabled = false;
		cancelButton.Color = new Color (1f, 0.5f, 0.5f);
		cancelButton.AddEvent (InputEventType.MouseClick, typeof(ClearSetupEvent));
		cancelButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Building);



		goAdvButton = PaperTextButton.CreateNew (6f, 1f, textManager.GetText ("MapRose_Name"), MouseMode.darken);
		AddChild (goAdvButton);
		goAdvButton.transform.localPosition = new Vector3 (0.3f, autoAdvanceButton.transform.localPosition.y - 0.2f - goAdvButton.Height, 2f);
		goAdvButton.ButtonEnabled = true;
		goAdvButton.Color = new Color (0.5f, 1f, 0.5f);
		goAdvButton.AddEvent (InputEventType.MouseClick, typeof(UIShowMapEvent));
		goAdvButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Map);


		// A backing sprite for item details. It stays attached and is shown or hidden by
		// RefreshPanel depending on whether item is set.
		itemInfoPanel = SpriteLoader.GetSpriteLoader ().GetSpriteFromNumber(29707, 6.9333333f, 9.6f);
		AddChild (itemInfoPanel);

		itemInfoPanel.transform.localPosition = new Vector3 (0f, 2.5f, -0.7f);
	}
	/// <summary>
	/// Keep base.RefreshPanel first, then sync every child with current InfoCarrier and kingdom
	/// data. setState calls this after changing button states, so any ButtonEnabled assignment here
	/// overrides setState.
	/// </summary>
	public override void RefreshPanel () {
		base.RefreshPanel ();

		dungeonText.Text = InfoCarrier.GetInfoCarrier ().DungeonName;
		raceText.Text = InfoCarrier.GetInfoCarrier ().RaceName;
		classText.Text = InfoCarrier.GetInfoCarrier ().ClassName;
		// Mirrors the kingdom's AutoAdvance flag on the toggle, using "x" text to mark the on
		// state. MouseOut resets any hover look left from the click.
		autoAdvanceButton.ToggledOn = KingdomManager.kingdom.AutoAdvance;
		if (KingdomManager.kingdom.AutoAdvance == true) {
			autoAdvanceButton.Text = "x";
		} else {
			autoAdvanceButton.Text = string.Empty;
		}
		autoAdvanceButton.MouseOut();

		//set up reset button
		cancelButton.ClearAllEvents ();
		// Events are cleared and re-added on every refresh because removable preparations below
		// also attach RemovePrepEvent to this button. Without the clear, those events would pile
		// up across refreshes.
		cancelButton.AddEvent (InputEventType.MouseClick, typeof(ClearSetupEvent));
		cancelButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Building);


		//set up previous run button
		prevRunButton.ClearAllEvents ();
		// These flags decide whether the previous-run button is enabled and which state it
		// switches to. As written, showedPrep is set by a previous class choice rather than by any
		// preparation.
		bool showedMap = false;
		bool showedRaceClass = false;
		bool showedPrep = false;

		if (InfoCarrier.GetInfoCarrier ().PrevRaceChoice != null) {
			showedRaceClass = true;
			// Instantiates the previous race type, passing false as its constructor argument, just
			// to read its display name for the event.
			string raceName = ((PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier ().PrevRaceChoice, new object[]{false})).Name;
			prevRunButton.AddEvent (InputEventType.MouseClick, typeof(RaceChoiceEvent), InfoCarrier.GetInfoCarrier ().PrevRaceChoice, raceName);
		}
		
		if (InfoCarrier.GetInfoCarrier ().PrevClassChoice != null) {
			showedPrep = true;
			string className = ((PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier ().PrevClassChoice)).Name;
			prevRunButton.AddEvent (InputEventType.MouseClick, typeof(ClassChoiceEvent), InfoCarrier.GetInfoCarrier ().PrevClassChoice, className);
		}

		// Matches the previous quest by type against current quests and adds one SetQuestEvent per
		// match. Quest matches set no flag, so they alone do not enable the button.
		if (InfoCarrier.GetInfoCarrier ().PrevActiveQuest != null) {
			foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests) {
				if (quest.GetType () == InfoCarrier.GetInfoCarrier ().PrevActiveQuest.GetType ()) {
					prevRunButton.AddEvent (InputEventType.MouseClick, typeof(SetQuestEvent), quest, quest.Name);
				}
			}
		}

		// A previous dungeon counts only if one of the kingdom's dungeon buildings has that
		// DungeonType. Each match adds a SetDungeonEvent and sets showedMap.
		if (InfoCarrier.GetInfoCarrier ().PrevDungeon != null) {
			foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
				if (dungeon.DungeonType == InfoCarrier.GetInfoCarrier ().PrevDungeon) {
					showedMap = true;
					prevRunButton.AddEvent (InputEventType.MouseClick, typeof(SetDungeonEvent), dungeon.Dungeon, dungeon.Name, false);
				}
			}

			//Tutorial isn't in kingdom dungeon list, so we need a separate check on it
			if (InfoCarrier.GetInfoCarrier ().PrevDungeon == typeof(TutorialDungeon01) ||
				InfoCarrier.GetInfoCarrier ().PrevDungeon == typeof(TutorialDungeon02) ||
				InfoCarrier.GetInfoCarrier ().PrevDungeon == typeof(TutorialDungeon03) ||
				InfoCarrier.GetInfoCarrier ().PrevDungeon == typeof(TutorialDungeon04)) {

				// Clearing all three flags for a tutorial dungeon leads the checks below to add a
				// Map state event and then disable the button.
				showedMap = false;
				showedPrep = false;
				showedRaceClass = false;
			}
		}

		// Choice of target state. If race, class and dungeon were all found, the button goes to
		// Preparation. If the dungeon was not found, it goes to Map. If the dungeon was found but
		// race or class was missing, it goes to RaceClassChoice.
		if (showedMap && showedRaceClass && showedPrep) {
			prevRunButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Preparation);
		} else if (!showedMap) {
			prevRunButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.Map);
		} else if (!showedRaceClass || !showedPrep) {
			prevRunButton.AddEvent (InputEventType.MouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);
		}

		//disable the button if nothing was added
		if (!showedMap && !showedRaceClass && !showedPrep) {
			prevRunButton.ButtonEnabled = false;
		} else {
			prevRunButton.ButtonEnabled = true;
		}

		// Random run stays disabled unless the quest manager exists and CityExpansionQuest is
		// among the completed quests.
		randomRunButton.ClearAllEvents();
		randomRunButton.AddEvent(InputEventType.MouseClick, typeof(RandomRunEvent));
		randomRunButton.ButtonEnabled = false;
		
		if (KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest))) {
			randomRunButton.ButtonEnabled = true;
		}

		// The kingdom's PreparationCost is recomputed from scratch. It is reset to 0, the old rows
		// are destroyed and the dictionary cleared, then each building with a current preparation
		// adds its Cost and one row.
		KingdomManager.kingdom.PreparationCost = 0;
		foreach (DDGameObject txt in prepDictionary.Values) {
			txt.Destroy ();
		}
		prepDictionary.Clear ();
		int i = 0;
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
			if (building.CurrentPrep != null) {
				KingdomManager.kingdom.PreparationCost += building.CurrentPrep.Cost;
				// Each row is as wide as a preparation line and one heading high. It sits 0.1
				// above line i, so the rows fill the lines from the top.
				DDGameObject curGO = DDGameObject.CreateNew(prepLinesList[0].Width, prepHeadText.Height);
				AddChild(curGO);
				curGO.transform.localPosition = new Vector3(0f, prepLinesList[i].transform.localPosition.y + 0.1f, 0f);
				prepDictionary.Add(building.CurrentPrep.GetType(), curGO);

				// The icon is a square with the row's height, at the row's left edge.
				SpriteBase prepSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(building.CurrentPrep.GetSpriteNumber(), curGO.Height, curGO.Height);
				curGO.AddChild(prepSprite);
				prepSprite.transform.localPosition = new Vector3(0, 0, -0.1f);

				TextMeshBase curText = TextMeshBase.CreateNew("fonts/PortCred_16");
				curText.DefaultColor = prepHeadText.DefaultColor;
				curText.Text = building.CurrentPrep.ListText;
				curGO.AddChild(curText);
				curText.transform.localPosition = new Vector3(prepSprite.transform.localPosition.x + prepSprite.Width + 0.2f, curText.Height - 0.1f, -0.1f);


				// A removable preparation gets an X button at the row's right edge. It also adds a
				// RemovePrepEvent to the cancel button, so cancelling the setup removes it as
				// well.
				if (building.CurrentPrep.Removable) {
					PaperTextButton xButton = PaperTextButton.CreateNew(curGO.Height, curGO.Height, "X", MouseMode.none, "fonts/DDcalli_15");
					curGO.AddChild(xButton);
					xButton.transform.localPosition = new Vector3(curGO.Width - xButton.Width, 0, -0.2f);
					xButton.AddEvent(InputEventType.MouseRelease, typeof(RemovePrepEvent), building.CurrentPrep);
					cancelButton.AddEvent(InputEventType.MouseClick, typeof(RemovePrepEvent), building.CurrentPrep);
				}

				i++;
			}
		}
		preparationGoldDisplay.Text = TextManager.getTextManager ().GetText ("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		// When gold is below the summed cost, the text is rebuilt with an extra prefix ahead of
		// the same content.
		if (KingdomManager.kingdom.Gold < KingdomManager.kingdom.PreparationCost) {
			preparationGoldDisplay.Text = "!#a#!" + TextManager.getTextManager ().GetText ("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		}
		preparationGoldDisplay.transform.localPosition = new Vector3(prepLinesList[maxPreps - 1].Width - preparationGoldDisplay.Width, prepLinesList[maxPreps - 1].transform.localPosition.y - 0.2f, -0.1f);

		// The three navigation areas are re-enabled and un-hovered here, then disabled again below
		// if no guild level exists.
		mapButton.ButtonEnabled = true;
		raceClassButton.ButtonEnabled = true;
		prepsButton.ButtonEnabled = true;

		mapButton.MouseOut ();
		raceClassButton.MouseOut ();
		prepsButton.MouseOut ();


		//if there's no adv guild then don't let the player access the map
		if (!KingdomStateHandler.BuildingExists (typeof(AdventurersGuild_lvl1)) &&
			!KingdomStateHandler.BuildingExists (typeof(AdventurersGuild_lvl2)) &&
			!KingdomStateHandler.BuildingExists (typeof(AdventurersGuild_lvl3))) {
			// Access requires any one of the three adventurers' guild levels. Cancel is disabled
			// here too, which undoes setState's enabling because setState calls this method
			// afterward.
			mapButton.ButtonEnabled = false;
			raceClassButton.ButtonEnabled = false;
			prepsButton.ButtonEnabled = false;
			cancelButton.ButtonEnabled = false;
		}

		// By default go-adventure sits back at z 2, with play and cancel in front at -0.2. When
		// both play and cancel are disabled and CityExpansionQuest is complete, the depths swap so
		// go-adventure is in front.
		goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, 2f);
		playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, -0.2f);
		cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, -0.2f);
		if (cancelButton.ButtonEnabled == false && playButton.ButtonEnabled == false) {
			if (KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest))) {
				goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, -0.2f);
				playButton.transform.localPosition = new Vector3(playButton.transform.localPosition.x, playButton.transform.localPosition.y, 2f);
				cancelButton.transform.localPosition = new Vector3(cancelButton.transform.localPosition.x, cancelButton.transform.localPosition.y, 2f);
			}
		}


		//itemInfoPanel Display code
		if (item != null) {
			// The previous detail panel is destroyed before a new one is created, so at most one
			// is attached to itemInfoPanel.
			itemInfoPanel.Visible = true;

			if (itemInfoPanelAddition != null) {
				itemInfoPanelAddition.Destroy ();
			}

			itemInfoPanelAddition = ItemInfoPanel.CreateNew (item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
			itemInfoPanel.AddChild (itemInfoPanelAddition);
			itemInfoPanelAddition.RefreshPanel ();
			itemInfoPanelAddition.transform.localPosition = new Vector3 (0.76666666f, 3.0333333f, -0.1f);
		} else {
			itemInfoPanel.Visible = false;
		}
	}
	/// <summary>
	/// Resets play and cancel, queues a SetHintEvent with argument 0, and enables cancel for the
	/// Map, RaceClassChoice and Preparation states but not Building. Play is enabled when class,
	/// race and dungeon choices are all non-null. RefreshPanel runs last, so its guild check can
	/// still disable cancel.
	/// </summary>
	public void setState(KingdomState kingdomState) {

		playButton.ButtonEnabled = false;
		cancelButton.ButtonEnabled = false;
		EventManager.AddEvent(new SetHintEvent(0));

		preparationGoldDisplay.Visible = true;

		switch (kingdomState) {
		case KingdomState.Building:
			break;
		case KingdomState.Map:
			cancelButton.ButtonEnabled = true;
			break;
		case KingdomState.RaceClassChoice:
			cancelButton.ButtonEnabled = true;
			break;
		case KingdomState.Preparation:
			cancelButton.ButtonEnabled = true;
			break;
		}

		// Clears any hover look on the navigation areas after a state change.
		mapButton.MouseOut ();
		raceClassButton.MouseOut ();
		prepsButton.MouseOut ();

		if ( InfoCarrier.GetInfoCarrier().ClassChoice != null && 
		    InfoCarrier.GetInfoCarrier().RaceChoice != null && 
		    InfoCarrier.GetInfoCarrier().Dungeon != null) {
			// Choosing a race alone, for example, leaves ClassChoice or Dungeon null, so play
			// stays disabled.
			playButton.ButtonEnabled = true;
		}

		RefreshPanel ();
	}
}
