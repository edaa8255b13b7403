/// <summary>
/// Base constructors run first, so subclass constructors overwrite this default name and
/// description.
/// </summary>
public class BuildingQuestBase : QuestBase
{
	public BuildingQuestBase()
	{
		name = "A Building Quest";
		description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
	}
}
