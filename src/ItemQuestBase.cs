/// <summary>
/// Item quest base: defaults the handler to ItemQuestHandler and sets fixed name and description
/// text.
/// </summary>
public class ItemQuestBase : QuestBase
{
  public ItemQuestBase() : base()
  {
    name = "An Item Quest";
    description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    questHandlerType = typeof(ItemQuestHandler);
  }
}
