/// <summary>
/// Hidden building quest that lists both Alchemist levels with anyOneBuilding set to true. On
/// completion it attaches a QuestQueueEvent for FindChemistQuest, the set-piece quest that adds the
/// Chemist codex entry.
/// </summary>
public class FindChemistQuestIntro : BuildingQuestBase
{
	public FindChemistQuestIntro()
	{
		this.buildings.Add(typeof(Alchemist_lvl1));
		this.buildings.Add(typeof(Alchemist_lvl2));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(FindChemistQuest)
		});
		this.name = "CHEMIST INTRO";
		this.description = "MAKE SURE THE ALCHEMIST EXISTS BEFORE CHEMISTS START GETTING PISSED OFF ABOUT THEM";
	}
}
