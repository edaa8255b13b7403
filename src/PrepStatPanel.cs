/*
 * Builds a persistent summary panel showing an adventurer's portrait, name, race and class, their
 * quest or daily dungeon, and up to nine preparations. CreateNew attaches the component to a fresh
 * GameObject, stores the score data, then calls PopulatePanel. PopulatePanel reads that score data
 * and the shared InfoCarrier state, placing each element relative to the sprites laid out before
 * it.
 */
using UnityEngine;

public class PrepStatPanel : InfoPanelBase {

	/// <summary>
	/// Supplies the adventurer name and the female flag used to build the race, and stays null
	/// until CreateNew assigns it.
	/// </summary>
	ScoreData scoreData;

	public PrepStatPanel()
	{
	}

	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Order matters: scoreData is assigned before PopulatePanel reads it, and the panel is made
	/// visible before the refresh.
	/// </summary>
	public static PrepStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject obj = new GameObject();
		PrepStatPanel spb = (PrepStatPanel)obj.AddComponent(typeof(PrepStatPanel));

		spb.scoreData = _scoreData;
		spb.PopulatePanel();
		spb.Visible = true;

		spb.RefreshPanel();

		return spb;
	}

	protected override void PopulatePanel ()
	{
		Color darkColor = new Color (0.24f, 0.12f, 0f);
		Color lightColor = new Color (1f, 238f / 255f, 221f / 255f);
		SpriteBase back = SpriteLoader.GetSpriteLoader ().CreatePaperSprite (5 + 1 / 15f, 14 + 1 / 2f, 0);

		SetBackground (back);

		SpriteBase title = SpriteLoader.GetSpriteLoader ().CreateBorderedSprite ("textures/UI/panels/ScoreAtlas", new Vector4 (129 * 5, 192, 723, 270), back.Width, back.Height, 26, 26, false);
		AddChild (title);
		title.transform.localPosition = new Vector3 (0.2f, -0.2f, 0.1f);

		SpriteBase quest = SpriteLoader.GetSpriteLoader ().CreateStretchedBorderedSprite ("textures/UI/panels/BPanelSheet01", new Vector4 (202, 1, 230, 54), 4 + 1/3f, 2 + 1/3f, 12, 12 , 26, 26);
		AddChild (quest);
		// Pins the quest box to the top-right corner, 0.4 in from the right edge and 1/3 down from
		// the top of the panel.
		quest.transform.localPosition = new Vector3 (Width - quest.Width - 0.4f, Height - quest.Height - 1/3f, -0.05f);

		TextMeshBase questFor = TextMeshBase.CreateNew ("fonts/DDcalli_18");
		questFor.DefaultColor = lightColor;
		questFor.Text = textManager.GetText ("AdvPerm_For");
		AddChild (questFor);
		questFor.transform.localPosition = new Vector3 (quest.transform.localPosition.x + 0.25f, quest.transform.localPosition.y + quest.Height - 0.25f, -0.1f);

		TextMeshBase desc = TextMeshBase.CreateNew ("fonts/PortCred_16");
		desc.DefaultColor = darkColor;
		desc.Width = 3 + 5 / 6f;
		// Description priority: an active quest's name wins, then a daily dungeon label followed
		// by its date as day-month-year, else a no-quest text.
		if (InfoCarrier.GetInfoCarrier ().ActiveQuest != null) {
			desc.Text = InfoCarrier.GetInfoCarrier ().ActiveQuest.Name;
		} else if (InfoCarrier.GetInfoCarrier ().DailyDungeon) {
			desc.Text = textManager.GetText ("AdvPerm_Daily") + "\n" + InfoCarrier.GetInfoCarrier ().DailyDate.ToString("dd-MM-yyyy");
		} else {
			desc.Text = textManager.GetText ("AdvPerm_NoQuest");
		}
		AddChild (desc);
		// Starts the description just below the 'for' label, so its position depends on that
		// label's rendered height.
		desc.transform.localPosition = new Vector3 (quest.transform.localPosition.x + 0.25f, questFor.transform.localPosition.y - questFor.Height, -0.1f);

		PlayerRace pr = (PlayerRace)InstanceBuilder.Build (InfoCarrier.GetInfoCarrier ().RaceChoice, scoreData.female);
		PlayerClass pc = (PlayerClass)InstanceBuilder.Build (InfoCarrier.GetInfoCarrier ().ClassChoice);

		SpriteBase back2 = SpriteLoader.GetSpriteLoader ().CreateSprite ("textures/UI/panels/ScoreAtlas", new Vector4 (819, 2, 954, 175), 4 + 1 / 2f, 5.766667f);
		AddChild (back2);
		back2.transform.localPosition = new Vector3 (0.3f, quest.transform.localPosition.y - 0.2f - back2.Height, -0.2f);

		// now the portraits subdirectory
		string portraitFilename = "textures/Portraits/";
			// The path becomes textures/Portraits/ plus the race portrait name, a slash, then the
			// class portrait name.
			portraitFilename += pr.PortraitName + "/";
		portraitFilename += pc.PortraitName;

		SpriteBase pSprite = SpriteLoader.GetSpriteLoader ().CreateSprite (portraitFilename, new Vector4 (0f, 0f, 128f, 128f), 4f, 4f);
		back2.AddChild (pSprite);
		pSprite.transform.localPosition = new Vector3( 0.1f, 0.9f, 0.1f );

		TextMeshBase nameText = TextMeshBase.CreateNew ("fonts/Arial 24");
		nameText.DefaultColor = darkColor;
		nameText.Text = scoreData.advName;
		AddChild (nameText);
		// Centres the name horizontally over the portrait frame, shifted 0.2 left, near the
		// frame's top; the race and class line uses the same centring near its bottom.
		nameText.transform.localPosition = new Vector3 (back2.transform.localPosition.x + back2.Width / 2f - nameText.Width / 2f - 0.2f, back2.transform.localPosition.y + back2.Height - 0.4f, -0.21f);

		TextMeshBase raceClassText = TextMeshBase.CreateNew ("fonts/Arial 24");
		raceClassText.DefaultColor = darkColor;
		raceClassText.Text = pr.Name + " " + pc.Name;
		AddChild (raceClassText);
		raceClassText.transform.localPosition = new Vector3 (back2.transform.localPosition.x + back2.Width / 2f - raceClassText.Width / 2f - 0.2f, back2.transform.localPosition.y + 0.2f + raceClassText.Height, -0.21f);
			
		SpriteBase prep = SpriteLoader.GetSpriteLoader ().CreateStretchedBorderedSprite ("textures/UI/panels/BPanelSheet01", new Vector4 (202, 1, 230, 54), 4 + 1/3f, 5 + 1/3f, 12, 12 , 26, 26);
		AddChild (prep);
		prep.transform.localPosition = new Vector3 (Width - prep.Width - 0.4f, 0.2f, -0.05f);

		TextMeshBase prepFor = TextMeshBase.CreateNew ("fonts/DDcalli_18");
		prepFor.DefaultColor = lightColor;
		prepFor.Text = textManager.GetText("AdvPerm_With");
		AddChild (prepFor);
		prepFor.transform.localPosition = new Vector3 (prep.transform.localPosition.x + 0.25f, prep.transform.localPosition.y + prep.Height - 0.25f, -0.1f);
			

		int currentY = 0;
		int currentX = 0;
		int prepPerRow = 3;
		float border = 0.2f;
		// Always draws nine slot backgrounds in a 3-by-3 grid; only the first Preparations.Count
		// of them, up to nine, get an icon button, so any preparation past the ninth is not shown.
		for (int i = 0; i < 9; i++) {
			SpriteBase pb = SpriteLoader.GetSpriteLoader ().CreateSprite ("textures/UI/panels/ScoreAtlas", new Vector4 (889, 178, 919, 208), 1f, 1f);
			pb.SetColor (new Color (1f, 1f, 1f, 0.75f), 0f);
			if (InfoCarrier.GetInfoCarrier ().Preparations.Count > i) {
				SpriteBase ps = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(InfoCarrier.GetInfoCarrier().Preparations[i].GetSpriteNumber(), 1f, 1f, InfoCarrier.GetInfoCarrier().Preparations[i].GetHueShift());
				ButtonBase psBase = ButtonBase.CreateNew(1f, 1f, ps, null, null, null);
				psBase.ToolTip = InfoCarrier.GetInfoCarrier().Preparations[i].ListText;
				psBase.WindowTooltip = new WindowTooltip(psBase.ToolTip, psBase.currentSprite, true, null, 10f);
				pb.AddChild(psBase);
				psBase.transform.localPosition = new Vector3(0f, 0f, -0.1f);
			}

			prep.AddChild(pb);
			// Spreads columns over the box width widened by the border on each side, then backs
			// off half the 1-unit slot and the border. If the box is 4 1/3 wide, the step is
			// (4.333 + 0.4) / 4 ≈ 1.183, giving x ≈ 0.483, 1.667 and 2.85.
			float posX = (prep.Width + border * 2f) / (prepPerRow + 1) * (currentX + 1) - 0.5f - border;
			// Rows step down by a quarter of the box height after a 0.3 top margin; with a height
			// of 5 1/3 they sit at y ≈ 3.2, 1.867 and 0.533.
			float posY = prep.Height - 0.3f - prep.Height / (prepPerRow + 1) * (currentY + 1) - 0.5f;
			pb.transform.localPosition = new Vector3(posX, posY, -0.1f);
			// Moves left to right and wraps to the next row after every third slot.
			currentX ++;
			if (currentX >= prepPerRow) {
				currentX = 0;
				currentY ++;
			}
		}
	}
}
