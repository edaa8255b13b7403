/*
 * Defines hidden god-finding quests as constructor-only settings on QuestBase. Each quest sets a
 * set piece, a region, an optional dungeon and a handler type, then registers completion events
 * whose arguments are types. Five of them register an AddGodToKingdomEvent, a QuestQueueEvent and
 * an AddPuzzleEvent, naming the god, the follow-up quest and the puzzle set. The three Pactmaker
 * quests only queue the next Pactmaker multi quest. The queue arguments chain the quests:
 * FindMysteraQuest queues FindJehoraQuest, which queues FindGodsMultiQuest, and
 * FindTikkiTookiQuest queues that same multi quest.
 */
using UnityEngine;
/// <summary>
/// The only god quest here that queues two follow-ups, FindWitchQuest and FindDraculQuest,
/// alongside its god and puzzle events.
/// </summary>
public class FindGlowingGuardianQuest : QuestBase
{
  public FindGlowingGuardianQuest()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsGlowingGuardianSetPiece);
    // Only this quest, FindMysteraQuest and FindTaurogQuest assign a dungeonType here; the Jehora,
    // TikkiTooki and Pactmaker quests leave it unset.
    dungeonType = typeof(PriestGatewayDungeon);
    regionType = typeof(TundraRegion02);
    questHandlerType = typeof(FindGlowingGuardianQuestHandler);
    // Every god quest in this file registers its events in the same order: the god first, then the
    // queued quests, then the puzzle set.
    AddCompletionEvent(typeof(AddGodToKingdomEvent),new object[]{typeof(GodGlowingGuardian)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindWitchQuest)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindDraculQuest)});
    AddCompletionEvent(typeof(AddPuzzleEvent),new object[]{typeof(GGPuzzles)});
    name = "FindGlowingGuardian";
    description = "FindGlowingGuardian";
  }
}
public class FindJehoraQuest : QuestBase
{
  public FindJehoraQuest()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsJehoraSetPiece);
    // Uses the same DesertRegion02 as FindMysteraQuest, whose completion queues this quest.
    regionType = typeof(DesertRegion02);
    questHandlerType = typeof(FindJehoraQuestHandler);
    AddCompletionEvent(typeof(AddGodToKingdomEvent),new object[]{typeof(GodJehoraJeheyu)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindGodsMultiQuest)});
    AddCompletionEvent(typeof(AddPuzzleEvent),new object[]{typeof(JJPuzzles)});
    name = "FindGlowingGuardian";
    description = "FindGlowingGuardian";
  }
}
public class FindMysteraQuest : QuestBase
{
  public FindMysteraQuest()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsMysteraSetPiece);
    dungeonType = typeof(WizardGatewayDungeon);
    regionType = typeof(DesertRegion02);
    questHandlerType = typeof(FindMysteraQuestHandler);
    AddCompletionEvent(typeof(AddGodToKingdomEvent),new object[]{typeof(GodMysteraAnnur)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindJehoraQuest)});
    AddCompletionEvent(typeof(AddPuzzleEvent),new object[]{typeof(MysteraPuzzles)});
    name = "FindMystera";
    description = "FindMystera";
  }
}
/// <summary>
/// First of three Pactmaker steps that all use GlobalRegion01. Each step has its own set piece and
/// handler, adds no god or puzzle, and queues a numbered multi quest (02, 03, 04) rather than the
/// next single quest.
/// </summary>
public class FindPactmakerQuest01 : QuestBase
{
  public FindPactmakerQuest01()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsPactmakerSetPiece);
    regionType = typeof(GlobalRegion01);
    questHandlerType = typeof(FindPactmakerQuestHandler01);
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindPactmakerMultiQuest02)});
    name = "FindGlowingGuardian";
    description = "FindGlowingGuardian";
  }
}
public class FindPactmakerQuest02 : QuestBase
{
  public FindPactmakerQuest02()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsPactmakerSetPiece2);
    regionType = typeof(GlobalRegion01);
    questHandlerType = typeof(FindPactmakerQuestHandler02);
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindPactmakerMultiQuest03)});
    name = "FindGlowingGuardian";
    description = "FindGlowingGuardian";
  }
}
public class FindPactmakerQuest03 : QuestBase
{
  public FindPactmakerQuest03()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsPactmakerSetPiece3);
    regionType = typeof(GlobalRegion01);
    questHandlerType = typeof(FindPactmakerQuestHandler03);
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{ typeof(FindPactmakerMultiQuest04) });
    name = "FindGlowingGuardian";
    description = "FindGlowingGuardian";
  }
}
public class FindTaurogQuest : QuestBase
{
  public FindTaurogQuest()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsTaurogSetPiece);
    dungeonType = typeof(WarriorGatewayDungeon);
    regionType = typeof(ForestRegion02);
    questHandlerType = typeof(FindTaurogQuestHandler);
    AddCompletionEvent(typeof(AddGodToKingdomEvent),new object[]{typeof(GodTaurog)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindBinlorQuest)});
    AddCompletionEvent(typeof(AddPuzzleEvent),new object[]{typeof(TaurogPuzzles)});
    name = "FindTaurog";
    description = "FindTaurog";
  }
}
public class FindTikkiTookiQuest : QuestBase
{
  public FindTikkiTookiQuest()
  {
    active = true;
    hidden = true;
    setPiece = typeof(GodsTikkiTookiSetPiece02);
    regionType = typeof(SwampRegion02);
    questHandlerType = typeof(FindTikkiTookiQuestHandler);
    AddCompletionEvent(typeof(AddGodToKingdomEvent),new object[]{typeof(GodTikkiTooki)});
    // Registers the same follow-up type as FindJehoraQuest, so both god quests feed into
    // FindGodsMultiQuest.
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(FindGodsMultiQuest)});
    AddCompletionEvent(typeof(AddPuzzleEvent),new object[]{typeof(TikkiPuzzles)});
    name = "FindTikkiTooki";
    description = "FindTikkiTooki";
  }
}
