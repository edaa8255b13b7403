/*
 * Configures the kingdom-building quests. Each constructor picks a base quest kind (building,
 * item, accolade, victory, multi or plain quest), fills in its requirements and registers
 * completion events. Most classes override DoCompletionToast to post UI toast events through
 * EventManager. QuestQueueEvent arguments chain the quests: BazaarQuest queues BazaarQuest2, which
 * leads through BankQuest1Intro, BankQuest1, BazaarQuest3Intro and BazaarQuest3 to BazaarQuest4,
 * whose follow-ups branch to BankQuest2IntroMulti and AlchemistQuest. Most toast methods follow
 * one pattern: build a list of info panels from TextManager text keys, sometimes with portrait
 * sprites, wrap the list in a heading or quest panel, and add a UIToastAddEvent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists only AdventurersGuild_lvl1, so anyOneBuilding makes no difference here. Its completion
/// events register a demolish of the tutorial home and a spawn of HumanHome_lvl1, queue the second
/// guild quest and the church, tower and thief den quests, and register advisor tutorial quests.
/// </summary>
public class AdventureGuildQuest : BuildingQuestBase
{
  public AdventureGuildQuest()
  {
    buildings.Add(typeof(AdventurersGuild_lvl1));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(BuildingDemolishEvent),new object[]{typeof(HumanHome_Tutorial)});
    AddCompletionEvent(typeof(BuildingSpawnEvent),new object[]{typeof(HumanHome_lvl1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(AdventureGuildQuest2)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(ChurchQuest1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(WizardsTowerQuest1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(ThiefDenQuest1)});
    // AdvisorTutorial4Quest is passed to a QuestAddEvent before a QuestCompleteEvent, so the add
    // precedes the complete in registration order. AdvisorTutorialExplainFighterQuest is only
    // added.
    AddCompletionEvent(typeof(QuestAddEvent),new object[]{typeof(AdvisorTutorial4Quest)});
    AddCompletionEvent(typeof(QuestCompleteEvent),new object[]{typeof(AdvisorTutorial4Quest)});
    AddCompletionEvent(typeof(QuestAddEvent),new object[]{typeof(AdvisorTutorialExplainFighterQuest)});
    name = "AdventureGuildQuest";
    description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
  }
  /// <summary>
  /// Posts the demolish and spawn building events directly before any toast. It then posts a text
  /// toast holding one image panel under the guild heading, followed by a separate class toast for
  /// a new ClassFighter with no info panels.
  /// </summary>
  public override void DoCompletionToast()
  {
    EventManager.AddEvent(new BuildingDemolishEvent(typeof(HumanHome_Tutorial)));
    EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor",new Vector4(0,0,128,128),3,3);
    ToastInfoImagePanel tipl1 = ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message006"),SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67588,11.233334f,7.5f));
    toastInfoPanels.Add(tipl1);
    ToastTextPanel textpanel = ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_GuildHeading"),toastInfoPanels);
    EventManager.AddEvent(new UIToastAddEvent(textpanel));
    EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassFighter(), null)));
  }
}
/// <summary>
/// Lists both guild level 2 and level 3 under anyOneBuilding, unlike AdventureGuildQuest3, which
/// lists level 3 alone.
/// </summary>
public class AdventureGuildQuest2 : BuildingQuestBase
{
  public AdventureGuildQuest2()
  {
    buildings.Add(typeof(AdventurersGuild_lvl2));
    buildings.Add(typeof(AdventurersGuild_lvl3));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(EasyBerserkerQuest)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(AdventureGuildQuest3)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(VetoSlotMultiQuest_Guild)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(VentureElfWarriorQuest)});
  }
  /// <summary>
  /// Adds the ClassBerserker toast first. It then adds an enemy toast for a Wraith built with
  /// argument 11, which carries the advisor's level 1 to 2 speech panel.
  /// </summary>
  public override void DoCompletionToast()
  {
    EventManager.AddEvent(new UIToastAddEvent((ToastClassPanel.CreateNew(new ClassBerserker(), null))));
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor",new Vector4(0,0,128,128),3,3);
    ToastInfoSpeechPanel tisp4 = ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level1To2"),adventurerSprite);
    toastInfoPanels.Add(tisp4);
    EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Wraith(11), toastInfoPanels)));
  }
}
public class AdventureGuildQuest3 : BuildingQuestBase
{
  public AdventureGuildQuest3()
  {
    buildings.Add(typeof(AdventurersGuild_lvl3));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(EasyWarlordQuest)});
    AddCompletionEvent(typeof(QuestAddEvent),new object[]{typeof(AdvisorTutorial2Quest)});
    AddCompletionEvent(typeof(QuestCompleteEvent),new object[]{typeof(AdvisorTutorial2Quest)});
  }
  /// <summary>
  /// Same layout as the AdventureGuildQuest2 toast, but with ClassWarlord, a GooBlob enemy and the
  /// advisor text for the level 2 to 3 upgrade.
  /// </summary>
  public override void DoCompletionToast()
  {
    EventManager.AddEvent(new UIToastAddEvent((ToastClassPanel.CreateNew(new ClassWarlord(), null))));
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor",new Vector4(0,0,128,128),3,3);
    ToastInfoSpeechPanel tisp4 = ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level2To3"),adventurerSprite);
    toastInfoPanels.Add(tisp4);
    EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new GooBlob(11), toastInfoPanels)));
  }
}
/// <summary>
/// Alternative to AdventureGuildQuest with the same AdventurersGuild_lvl1 requirement and the same
/// home swap. It also queues EasyFighterQuest and registers the live-fire advisor tutorial quests
/// in place of AdvisorTutorial4Quest and AdvisorTutorialExplainFighterQuest.
/// </summary>
public class AdventureGuildQuestAlt : BuildingQuestBase
{
  public AdventureGuildQuestAlt()
  {
    buildings.Add(typeof(AdventurersGuild_lvl1));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(BuildingDemolishEvent),new object[]{typeof(HumanHome_Tutorial)});
    AddCompletionEvent(typeof(BuildingSpawnEvent),new object[]{typeof(HumanHome_lvl1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(AdventureGuildQuest2)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(EasyFighterQuest)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(ChurchQuest1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(WizardsTowerQuest1)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(ThiefDenQuest1)});
    AddCompletionEvent(typeof(QuestAddEvent),new object[]{typeof(AdvisorTutorialLiveFireQuest)});
    AddCompletionEvent(typeof(QuestCompleteEvent),new object[]{typeof(AdvisorTutorialLiveFireQuest)});
    AddCompletionEvent(typeof(QuestAddEvent),new object[]{typeof(AdvisorTutorialExplainFighterAltQuest)});
  }
  /// <summary>
  /// Matches the AdventureGuildQuest toast except for the message key
  /// KingdomTutorial_livefire_message004. Both use the same live-fire guild heading key.
  /// </summary>
  public override void DoCompletionToast()
  {
    EventManager.AddEvent(new BuildingDemolishEvent(typeof(HumanHome_Tutorial)));
    EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor",new Vector4(0,0,128,128),3,3);
    ToastInfoImagePanel tipl1 = ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message004"),SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67588,11.233334f,7.5f));
    toastInfoPanels.Add(tipl1);
    ToastTextPanel textpanel = ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_GuildHeading"),toastInfoPanels);
    EventManager.AddEvent(new UIToastAddEvent(textpanel));
    EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassFighter(), null)));
  }
}
/// <summary>
/// Item quest for AlchemistQuestStoneItem. Because the constructor chains to base(), ItemQuestBase
/// assigns its handler, name and description first, and the assignments here replace them. The
/// handler is set to the same ItemQuestHandler type.
/// </summary>
public class AlchemistQuest : ItemQuestBase
{
  public AlchemistQuest() : base()
  {
    questHandlerType = typeof(ItemQuestHandler);
    item = typeof(AlchemistQuestStoneItem);

    hidden = true;
    active = true;
    //monster class intro + building item quest
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(MonsterClassQuestIntro)});
    AddCompletionEvent(typeof(BuildingSpawnEvent),new object[]{typeof(Alchemist)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(AlchemistQuest_lvl1)});
    name = "ALCHEMIST";
    description = "GET THE PHILOSOPHER'S STONE HARRY!";
  }
  /// <summary>
  /// Posts one text toast under the generic new-building heading, holding a single Alchemist intro
  /// panel with no portrait.
  /// </summary>
  public override void DoCompletionToast() 
  {
    List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
    panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Alchemist_Intro00")));
    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), panels)));
  }
}
/// <summary>
/// Lists alchemist levels 1 and 2 with anyOneBuilding set, then queues FindTinkerQuest. It does not
/// override DoCompletionToast.
/// </summary>
public class AlchemistQuest_lvl1 : BuildingQuestBase
{
  public AlchemistQuest_lvl1() : base()
  {
    buildings.Add(typeof(Alchemist_lvl1));
    buildings.Add(typeof(Alchemist_lvl2));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{ typeof(FindTinkerQuest) });

    name = "ALCHEMIST";
    description = "GET THE PHILOSOPHER'S STONE HARRY!";
  }

}
/// <summary>
/// The only building quest in this file with anyOneBuilding false. It lists the level 3 guild,
/// thief den, church and wizard tower before queuing PuristDenQuest.
/// </summary>
public class AllTier3Quest : BuildingQuestBase
{
  public AllTier3Quest() : base()
  {
    buildings.Add(typeof(AdventurersGuild_lvl3));
    buildings.Add(typeof(ThiefDen_lvl3));
    buildings.Add(typeof(Church_lvl3));
    buildings.Add(typeof(WizardsTower_lvl3));
    anyOneBuilding = false;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(PuristDenQuest)});
  }

}
/// <summary>
/// Accolade quest with reward 500 and GnomeDungeon. Its name and description are looked up through
/// TextManager when the object is constructed, unlike the literal strings in the hidden quests.
/// Completion registers a demolish of Bank_lvl1, a spawn of Bank_lvl2, and queues
/// BazaarQuest3Intro.
/// </summary>
public class BankQuest1 : AccoladeQuestBase
{
  public BankQuest1() : base()
  {
    active = true;
    hidden = false;
    accolade = typeof(UnstoppableAccolade);
    reward = 500;
    dungeonType = typeof(GnomeDungeon);
    AddCompletionEvent(typeof(BuildingDemolishEvent), new object [] { typeof(Bank_lvl1) });
    AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl2) });
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{ typeof(BazaarQuest3Intro)});
    name = TextManager.getTextManager().GetText("Quest_Bank01_Name");
    description = TextManager.getTextManager().GetText("Quest_Bank01_Description");
    buildingPos = new Vector2(8,11.5f);
  }
  /// <summary>
  /// ToastQuestPanel receives this quest object itself together with the single completion text
  /// panel.
  /// </summary>
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank01_Completion")));
    EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastInfoPanels)));
  }
}
/// <summary>
/// Victory-quest stepping stone whose only completion event queues BankQuest1. It does not override
/// DoCompletionToast.
/// </summary>
public class BankQuest1Intro : VictoryQuestBase
{
  public BankQuest1Intro()
  {
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent), new  object [] { typeof(BankQuest1) });
    name = "BANK STEPPING STONE QUEST";
    description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 1";
  }
}
/// <summary>
/// Second bank step, shaped like BankQuest1: reward 800, ShiftingDungeon, Bank_lvl2 to Bank_lvl3
/// building events, and BazaarQuest5IntroMulti as its follow-up.
/// </summary>
public class BankQuest2 : AccoladeQuestBase
{
  public BankQuest2() : base()
  {
    active = true;
    hidden = false;
    accolade = typeof(UnstoppableAccolade);
    reward = 800;
    dungeonType = typeof(ShiftingDungeon);
    AddCompletionEvent(typeof(BuildingDemolishEvent), new object [] { typeof(Bank_lvl2) });
    AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl3) });
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{ typeof(BazaarQuest5IntroMulti)});
    name = TextManager.getTextManager().GetText("Quest_Bank02_Name");
    description = TextManager.getTextManager().GetText("Quest_Bank02_Description");
    buildingPos = new Vector2(12.5f, 15.5f);
  }
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank02_Completion")));
    EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastInfoPanels)));
  }
}
public class BankQuest2Intro : VictoryQuestBase
{
  public BankQuest2Intro()
  {
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent), new  object [] { typeof(BankQuest2) });
    name = "BANK STEPPING STONE QUEST";
    description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 2";
  }
  /// <summary>
  /// Empty override, so this quest's own toast step posts nothing, whereas BankQuest1Intro keeps
  /// the base DoCompletionToast.
  /// </summary>
  public override void DoCompletionToast()
  {
  }
}
/// <summary>
/// numberNeeded matches the two required quests, BazaarQuest4 and RockGardenQuest01. BazaarQuest4
/// queues this quest, and its own completion queues BankQuest2Intro.
/// </summary>
public class BankQuest2IntroMulti : MultiQuestBase
{
  public BankQuest2IntroMulti() 
  {
    active = true;
    hidden = true;
    numberNeeded = 2;
    requiredQuests.Add(typeof(BazaarQuest4));
    requiredQuests.Add(typeof(RockGardenQuest01));
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(BankQuest2Intro)});
    name = "BANKQUEST2INTROMULTI";
    description = "Oasis must be cleared before the shifting pasages quest opens";
  }
}
/// <summary>
/// Building quest for Bazaar_lvl3 with no completion events of its own. Its name reuses the
/// Quest_Bazaar05_Name key that BazaarQuest5 also uses.
/// </summary>
public class BazaarBuildQuest3 : BuildingQuestBase
{
  public BazaarBuildQuest3() : base()
  {
    buildings.Add(typeof(Bazaar_lvl3));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    name = TextManager.getTextManager().GetText("Quest_Bazaar05_Name");
  }

  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    // The demon portrait is created once, and each of the three speech panels receives its own
    // CloneSprite of it rather than the shared instance.
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion_02"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion_03"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastInfoPanels)));
  }
}
/// <summary>
/// Item quest for BazaarScrollItem. As in AlchemistQuest, base() runs first, so these assignments
/// replace the ItemQuestBase defaults. Completion registers a spawn of Bazaar_lvl0 and queues
/// BazaarQuest2.
/// </summary>
public class BazaarQuest : ItemQuestBase
{
  public BazaarQuest() : base()
  {
    questHandlerType = typeof(ItemQuestHandler);
    item = typeof(BazaarScrollItem);
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(BuildingSpawnEvent),new object[]{typeof(Bazaar_lvl0)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(BazaarQuest2)});
    name = "BAZAR";
    description = "GET THE BAZAR SCROLL";
  }
  public override void DoCompletionToast() 
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    // Both portraits are created up front and cloned per panel. The result is two advisor lines
    // followed by one demon line under the Bazaar heading.
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro00"), SpriteLoader.GetSpriteLoader().CloneSprite(adventurerSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro01"), SpriteLoader.GetSpriteLoader().CloneSprite(adventurerSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro02"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Heading"), toastInfoPanels)));
  }
}
public class BazaarQuest2 : BuildingQuestBase
{
  public BazaarQuest2() : base()
  {
    buildings.Add(typeof(Bazaar_lvl1));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(BankQuest1Intro)});
    // Every other completion event in this file takes a Type; this one takes an accolade instance.
    AddCompletionEvent(typeof(AccoladeAvailableEvent),new object[]{new NoSpendingAccolade()});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(OneDungeonSpendQuest)});
    name = "BAZAR2";
    description = "PGRADE THE BAZAR";
  }
  /// <summary>
  /// Three speech panels alternate demon, advisor, demon, each with a fresh clone of the matching
  /// portrait.
  /// </summary>
  public override void DoCompletionToast() 
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase adventurerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_1"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_2"), SpriteLoader.GetSpriteLoader().CloneSprite(adventurerSprite, 3, 3)));
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_3"), SpriteLoader.GetSpriteLoader().CloneSprite(demonfaceSprite, 3, 3)));
    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_Heading"), toastInfoPanels)));
  }
}
/// <summary>
/// Adds no buildings and does not set anyOneBuilding; its handler type is BazaarQuest3Handler. It
/// queues BazaarQuest4, and its name, description, quest-info header and tooltip come from
/// TextManager keys, with info sprite number 3078.
/// </summary>
public class BazaarQuest3 : BuildingQuestBase
{
  public BazaarQuest3() : base()
  {
    hidden = false;
    active = true;
    questHandlerType = typeof(BazaarQuest3Handler);
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(BazaarQuest4)});
    name = TextManager.getTextManager().GetText("Quest_Bazaar03_Name");
    description = TextManager.getTextManager().GetText("Quest_Bazaar03_Description");
    questInfoHeader = TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Header");
    questInfoTooltip = TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Tooltip");
    questInfoSpriteNum = 3078;
    buildingPos = new Vector2(13.5f,6.5f);
  }
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0,0,128,128), 3,3);
    // Only one panel uses the portrait here, and it receives the created sprite itself rather than
    // a clone.
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Completion"),demonfaceSprite));
    EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastInfoPanels)));
  }
}
/// <summary>
/// Stepping stone between BankQuest1 and BazaarQuest3. Its toast announces the next quest under the
/// Quest_Bazaar03 heading through a text panel, not a quest panel.
/// </summary>
public class BazaarQuest3Intro : VictoryQuestBase
{
  public BazaarQuest3Intro()
  {
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent), new  object [] { typeof(BazaarQuest3) });
    name = "BAZAAR STEPPING STONE TO QUEST 3";
    description = "BEAT ANY DUNGEON THE BANK REACHES LVL 2";
  }
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0,0,128,128), 3,3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Announce"),demonfaceSprite));
    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Heading"),toastInfoPanels)));
  }
}
/// <summary>
/// Completion branches the chain. It queues BankQuest2IntroMulti, which also requires
/// RockGardenQuest01, and separately queues AlchemistQuest.
/// </summary>
public class BazaarQuest4 : BuildingQuestBase
{
  public BazaarQuest4() : base()
  {
    buildings.Add(typeof(Bazaar_lvl2));
    anyOneBuilding = true;
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent), new  object[] { typeof(BankQuest2IntroMulti)});
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(AlchemistQuest)});
    name = "BAZAR4";
    description = "UPGRADE THE BAZAR TO LVL 2";
  }
}
/// <summary>
/// Derives from QuestBase directly and adds RevenantDungeon to DungeonList with the value 1. Its
/// handler type is BazaarQuest5Handler, and completion queues BazaarBuildQuest3.
/// </summary>
public class BazaarQuest5 : QuestBase
{
  public BazaarQuest5() : base()
  {
    DungeonList.Add(typeof(RevenantDungeon), 1);
    hidden = false;
    active = true;
    questHandlerType = typeof(BazaarQuest5Handler);
    AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(BazaarBuildQuest3)});
    name = TextManager.getTextManager().GetText("Quest_Bazaar05_Name");
    description = TextManager.getTextManager().GetText("Quest_Bazaar05_Description");
    questInfoHeader = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Header");
    questInfoTooltip = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Tooltip");
    questInfoSpriteNum = 3078;
    buildingPos = new Vector2(10.2f,4.2f);
  }
  /// <summary>
  /// Same single demon-panel quest toast as BazaarQuest3, using the Quest_Bazaar05 completion text.
  /// </summary>
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0,0,128,128), 3,3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Completion"),demonfaceSprite));
    EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastInfoPanels)));
  }
}
/// <summary>
/// Stepping stone whose only completion event queues BazaarQuest5.
/// </summary>
public class BazaarQuest5Intro : VictoryQuestBase
{
  public BazaarQuest5Intro()
  {
    hidden = true;
    active = true;
    AddCompletionEvent(typeof(QuestQueueEvent), new  object [] { typeof(BazaarQuest5) });
    name = "BAZAAR STEPPING STONE TO QUEST 5";
    description = "BEAT ANY DUNGEON THE BANK REACHES LVL 3";
  }
  /// <summary>
  /// Announces BazaarQuest5 with one demon speech panel under the Quest_Bazaar05 heading, the same
  /// way BazaarQuest3Intro announces its quest.
  /// </summary>
  public override void DoCompletionToast()
  {
    List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
    SpriteBase demonfaceSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0,0,128,128), 3,3);
    toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Announce"),demonfaceSprite));
    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Heading"),toastInfoPanels)));
  }
}
