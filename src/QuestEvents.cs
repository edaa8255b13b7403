/*
 * Declares quest, arena, tutorial and encounter events as GameEvent subclasses whose constructors
 * only copy their arguments into public fields. The majority clear storeEvent, which GameEvent's
 * constructor sets to true; the rest leave it true. Payloads take a few shapes: the QuestTrigger
 * or QuestInteraction that raised the event, an EnemyBase actor, a quest type held either as a raw
 * System.Type or in a TypeWrapper, or grid data such as GridLevel and GridPos. Many override
 * ToString to append a short text to base.ToString(), which is the class name because GameEvent
 * does not override it.
 */
using System;
    
/// <summary>
/// Keeps storeEvent at the base default of true and stores only the QuestTrigger it was built from.
/// </summary>
public class GodPuzzleEvent : GameEvent {
    
    public QuestTrigger item;
    
    public GodPuzzleEvent(QuestTrigger _item){
        item = _item;
    }
    
}
/// <summary>
/// Declares no members or constructor, so it carries only what GameEvent sets: storeEvent true and
/// isLoadEvent false.
/// </summary>
public class PuzzleVictoryEvent : GameEvent {
    
    
}
/// <summary>
/// Same shape as GodPuzzleEvent: one QuestTrigger, with storeEvent left true.
/// </summary>
public class TaurogPuzzleEvent : GameEvent {
    
    public QuestTrigger item;
    
    public TaurogPuzzleEvent(QuestTrigger _item){
        item = _item;
    }
    
}
/// <summary>
/// Names the removed accolade by its System.Type rather than by an instance, and clears storeEvent.
/// </summary>
public class AccoladeRemovedEvent : GameEvent
{
    public System.Type accoladeType;
    public AccoladeRemovedEvent(System.Type _accoladeType)
    {
        accoladeType = _accoladeType;
        storeEvent = false;
    }
}
/// <summary>
/// The arena events from here through ArenaStartEvent04 all clear storeEvent and append the same
/// suffix in ToString.
/// </summary>
public class ArenaGodEvent : GameEvent
{
    public QuestInteraction item;
    public ArenaGodEvent(QuestInteraction _item){
        item = _item;
        storeEvent = false;
    }
    /// <summary>
    /// No separator is added after the class name, so this returns 'ArenaGodEventnaga arena sign ';
    /// the other arena events' strings differ only in the leading type name.
    /// </summary>
    public override string ToString (){
        return base.ToString() + "naga arena sign " ;
    }
}
/// <summary>
/// Holds the same QuestInteraction payload as ArenaGodEvent; only the type tells the two apart.
/// </summary>
public class ArenaGodSpawnEvent : GameEvent{
    
    public QuestInteraction item;
    
    public ArenaGodSpawnEvent(QuestInteraction _item) 
    {
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
public class ArenaSignEvent01 : GameEvent{
    
    public QuestInteraction item;
    
    public ArenaSignEvent01(QuestInteraction _item) 
    {
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
/// <summary>
/// Takes a QuestTrigger, where ArenaSignEvent01 and the two god events take a QuestInteraction.
/// </summary>
public class ArenaStartEvent01 : GameEvent{
    
    public QuestTrigger item;
    
    public ArenaStartEvent01(QuestTrigger _item) 
    {
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
/// <summary>
/// ArenaStartEvent02 to 04 carry no payload, so the class itself is the whole message.
/// </summary>
public class ArenaStartEvent02 : GameEvent{
    
    public ArenaStartEvent02() 
    {
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
public class ArenaStartEvent03 : GameEvent{
    
    public ArenaStartEvent03() 
    {
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
public class ArenaStartEvent04 : GameEvent{
    
    public ArenaStartEvent04() 
    {
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "naga arena sign " ;
    }
    
}
/// <summary>
/// Carries the destination as a GridPos and keeps storeEvent true, unlike the arena events above.
/// </summary>
public class AssassinGoldTravelEvent : GameEvent{
    
    public GridPos destPos;
    
    public AssassinGoldTravelEvent(GridPos _destPos){
        destPos = _destPos;
    }
    
    public override string ToString()
    {
        return base.ToString() + "travelled to assassin arena " ;
    }
}
/// <summary>
/// The encounter and fight events clear storeEvent; BridgeTrollPaidEvent below leaves it true.
/// </summary>
public class BridgeTrollEvent : GameEvent
{
    public BridgeTrollEvent(){
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "encountered bridge troll " ;
    }
}
public class BridgeTrollFightEvent : GameEvent
{
    public BridgeTrollFightEvent(){
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "fighting bridge troll ";
    }
}
/// <summary>
/// Its empty constructor still runs GameEvent's constructor, so storeEvent stays true.
/// </summary>
public class BridgeTrollPaidEvent : GameEvent
{
    public BridgeTrollPaidEvent(){
    }
    
    public override string ToString()
    {
        return base.ToString() + "attempts to pay troll " ;
    }
}
/// <summary>
/// Holds the QuestInteraction that raised it; the travel event after it holds nothing.
/// </summary>
public class DeepSwampEvent : GameEvent{
    
    public QuestInteraction item;
    
    public DeepSwampEvent(QuestInteraction _item) {
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString() {
        return base.ToString() + "encountered naga realm warning " ;
    }
}
public class DeepSwampTravelEvent : GameEvent
{
    public DeepSwampTravelEvent(){
        storeEvent = false;
    }
    
    public override string ToString()
    {
        return base.ToString() + "travelled across the river " ;
    }
}
/// <summary>
/// The two tea events carry no data and keep storeEvent true; they differ only by type and ToString
/// text.
/// </summary>
public class DrinkTea01Event : GameEvent
{
    public DrinkTea01Event(){
    }
    
    public override string ToString()
    {
        return base.ToString() + "holy crap, you drank it! " ;
    }
}
public class DrinkTea02Event : GameEvent
{
    public DrinkTea02Event(){
    }
    
    public override string ToString()
    {
        return base.ToString() + "confirmed tea consumption" ;
    }
}
/// <summary>
/// Both constructors clear storeEvent; the glow flag is always supplied, the button index only in
/// the second form.
/// </summary>
public class EnemySelectedPanelButtonGlowEvent : GameEvent
{
    public bool glowOn;
    public int buttonIndex;
    /// <summary>
    /// Without an index, buttonIndex is stored as -1: (true) gives glowOn true and buttonIndex -1,
    /// while (true, 2) gives buttonIndex 2.
    /// </summary>
    public EnemySelectedPanelButtonGlowEvent(bool _glowOn){
        glowOn = _glowOn;
        buttonIndex = -1;
        storeEvent = false;
    }
    public EnemySelectedPanelButtonGlowEvent(bool _glowOn, int _buttonIndex){
        glowOn = _glowOn;
        buttonIndex = _buttonIndex;
        storeEvent = false;
    }
}
/// <summary>
/// Find events use one of two payloads: a QuestTrigger in item, as here, or an EnemyBase in actor.
/// Every Find event that takes a QuestTrigger clears storeEvent.
/// </summary>
public class FindBinlorEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindBinlorEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Binlor " ;
    }
}
public class FindChemistEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindChemistEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the crusader " ;
    }
}
public class FindCrusaderEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindCrusaderEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the crusader " ;
    }
}
public class FindDraculEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindDraculEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " found Dracul " ;
    }
}
public class FindDwarvesEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindDwarvesEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the dwarves " ;
    }
}
public class FindEarthmotherEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindEarthmotherEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " found Earthmother " ;
    }
}
public class FindElvesEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindElvesEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the elves " ;
    }
}
/// <summary>
/// The three Glowing Guardian events share a ToString suffix; Start and End carry a QuestTrigger,
/// while the potion event carries nothing.
/// </summary>
public class FindGlowingGuardianEndEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindGlowingGuardianEndEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Glwoing Guardian " ;
    }
}
public class FindGlowingGuardianPotionEvent : GameEvent
{
    public FindGlowingGuardianPotionEvent(){
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Glwoing Guardian " ;
    }
}
public class FindGlowingGuardianStartEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindGlowingGuardianStartEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Glwoing Guardian " ;
    }
}
/// <summary>
/// The one-argument constructor sets state to GnomeQuestState.start; use the two-argument one for
/// any other state. Both clear storeEvent.
/// </summary>
public class FindGnomesEvent : GameEvent {
    
    public EnemyBase actor;
    public GnomeQuestState state;
    
    public FindGnomesEvent(EnemyBase _actor){
        actor = _actor;
        state = GnomeQuestState.start;
        storeEvent = false;
    }
    public FindGnomesEvent(EnemyBase _actor, GnomeQuestState _state){
        actor = _actor;
        state = _state;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the gnomes " ;
    }
}
/// <summary>
/// Same pattern as FindGnomesEvent, with GoblinQuestState.start as the default state.
/// </summary>
public class FindGoblinsEvent : GameEvent {
    
    public EnemyBase actor;
    public GoblinQuestState state;
    
    public FindGoblinsEvent(EnemyBase _actor){
        actor = _actor;
        state = GoblinQuestState.start;
        storeEvent = false;
    }
    public FindGoblinsEvent(EnemyBase _actor, GoblinQuestState _state){
        actor = _actor;
        state = _state;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the goblins " ;
    }
}
/// <summary>
/// Same pattern again, defaulting to HalflingQuestState.start.
/// </summary>
public class FindHalflingsEvent : GameEvent {
    
    public EnemyBase actor;
    public HalflingQuestState state;
    public FindHalflingsEvent(EnemyBase _actor){
        actor = _actor;
        state = HalflingQuestState.start;
        storeEvent = false;
    }
    
    public FindHalflingsEvent(EnemyBase _actor, HalflingQuestState _state){
        actor = _actor;
        state = _state;
        storeEvent = false;
    }
    public override string ToString (){
        return base.ToString() + "found the halflings " ;
    }
}
public class FindJehoraEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindJehoraEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " found Jehora " ;
    }
}
public class FindMysteraEvent : GameEvent {
    
    public QuestTrigger item;
    public FindMysteraEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Mystera " ;
    }
}
/// <summary>
/// FindNagaEvent holds a QuestTrigger in item, whereas FindNagaEvent1 to 3 below hold an EnemyBase
/// under the same field name; all four return the same ToString suffix.
/// </summary>
public class FindNagaEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindNagaEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the naga commander " ;
    }
}
/// <summary>
/// The numbered variants have identical fields and text, so only their type distinguishes them.
/// </summary>
public class FindNagaEvent1 : GameEvent {
    
    public EnemyBase item;
    
    public FindNagaEvent1(EnemyBase _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the naga commander " ;
    }
}
public class FindNagaEvent2 : GameEvent {
    
    public EnemyBase item;
    
    public FindNagaEvent2(EnemyBase _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the naga commander " ;
    }
}
public class FindNagaEvent3 : GameEvent {
    
    public EnemyBase item;
    
    public FindNagaEvent3(EnemyBase _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the naga commander " ;
    }
}
public class FindOrcsEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindOrcsEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found the orcs " ;
    }
}
public class FindPactmakerEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindPactmakerEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " found Pactmaker " ;
    }
}
public class FindTaurogEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindTaurogEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Taurog " ;
    }
}
public class FindTikkiTookiEvent : GameEvent {
    
    public QuestTrigger item;
    
    public FindTikkiTookiEvent(QuestTrigger _item){
        item = _item;
        storeEvent = false;
    }
    
    public override string ToString(){
        return base.ToString() + "found the Tooki! " ;
    }
}
/// <summary>
/// FindTinkerEvent and FindTransmuterEvent are the only Find events with an actor field that leave
/// storeEvent true.
/// </summary>
public class FindTinkerEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindTinkerEvent(EnemyBase _actor){
        actor = _actor;
    }
    
    public override string ToString (){
        return base.ToString() + "found the tinker " ;
    }
}
public class FindTransmuterEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindTransmuterEvent(EnemyBase _actor){
        actor = _actor;
    }
    
    public override string ToString (){
        return base.ToString() + "found the transmuter " ;
    }
}
public class FindWitchEvent : GameEvent {
    
    public EnemyBase actor;
    
    public FindWitchEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "found Witch " ;
    }
}
/// <summary>
/// Holds the foreman as an EnemyBase and keeps storeEvent true, unlike FindGoblinsEvent, which also
/// tracks a GoblinQuestState.
/// </summary>
public class GoblinForemanEvent : GameEvent {
    
    public EnemyBase actor;
    
    public GoblinForemanEvent(EnemyBase _actor){
        actor = _actor;
    }
    
    public override string ToString (){
        return base.ToString() + "spoke to foreman " ;
    }
}
/// <summary>
/// Carries no data and keeps storeEvent true.
/// </summary>
public class GrantRewardsEvent : GameEvent {
    
    public GrantRewardsEvent(){
    }
    
    public override string ToString (){
        return base.ToString() + " fianlly give out piled up quest rewards" ;
    }
}
/// <summary>
/// Holds the EnemyBase spoken to and clears storeEvent, unlike GoblinForemanEvent above.
/// </summary>
public class HoratioVisitEvent : GameEvent {
    
    public EnemyBase actor;
    
    public HoratioVisitEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "spoke to Horatio " ;
    }
}
/// <summary>
/// Has no ToString override, so its text is just the class name.
/// </summary>
public class MultiQuestRefreshEvent : GameEvent{
    
    public MultiQuestRefreshEvent() {
    }
}
/// <summary>
/// NullWizardEvent and ProcessQuestsEvent below carry no data and keep storeEvent true; only their
/// ToString texts add anything.
/// </summary>
public class NullWizardEvent : GameEvent
{
    
    public NullWizardEvent() 
    {
    }
    
    public override string ToString(){
        return base.ToString() + "wizard not generating fireball" ;
    }
}
public class ProcessQuestsEvent : GameEvent{
    
    public ProcessQuestsEvent() {
    }
    
    public override string ToString(){
        return base.ToString() + " process all active, complete quests";
    }
}
/// <summary>
/// The parameterless constructor leaves questType null until QuestType or the field is assigned;
/// ToString calls questType.ToString(), so it needs a type set first.
/// </summary>
public class QuestAddEvent : GameEvent {
    
    public TypeWrapper questType;
    
    public QuestAddEvent() {
    }
    /// <summary>
    /// Wraps the given System.Type in a new TypeWrapper.
    /// </summary>
    public QuestAddEvent(System.Type _questType) {
        questType = new TypeWrapper(_questType);
    }
    /// <summary>
    /// Reads and writes the public questType field directly, so the property and the field always
    /// agree.
    /// </summary>
    public TypeWrapper QuestType{
        get { return questType; }
        set { questType = value; }
    }
    
    public override string ToString (){
        return base.ToString() + " adding new quest type: " + questType.ToString() ;
    }
}
public class QuestCompleteEvent : GameEvent{
    
    public TypeWrapper questType; 
    
    /// <summary>
    /// Unlike QuestAddEvent, this fills questType with a TypeWrapper built with no argument, so the
    /// field is not null before a type is set.
    /// </summary>
    public QuestCompleteEvent() {
        questType = new TypeWrapper();
    }
    public QuestCompleteEvent(System.Type _questType) {
        questType = new TypeWrapper(_questType);
    }
    public TypeWrapper QuestType{
        get { return questType; }
        set { questType = value; }
    }
    
    public override string ToString (){
        return base.ToString() + " complete quest type: " + questType.ToString() ;
    }
}
/// <summary>
/// Shares QuestCompleteEvent's ToString text, so the two strings differ only in the leading class
/// name.
/// </summary>
public class QuestCompleteWithoutRewardEvent : GameEvent{
    
    public TypeWrapper questType; 
    
    /// <summary>
    /// Leaves questType null, as QuestAddEvent does, until QuestType is set.
    /// </summary>
    public QuestCompleteWithoutRewardEvent() {
    }
    public QuestCompleteWithoutRewardEvent(System.Type _questType) {
        questType = new TypeWrapper(_questType);
    }
    public TypeWrapper QuestType{
        get { return questType; }
        set { questType = value; }
    }
    
    public override string ToString (){
        return base.ToString() + " complete quest type: " + questType.ToString() ;
    }
}
/// <summary>
/// Stores the raw System.Type rather than a TypeWrapper and offers no parameterless constructor;
/// ToString calls questType.ToString(), so the type passed in must be non-null for it.
/// </summary>
public class QuestQueueEvent : GameEvent{
    
    public System.Type questType; 
    
    public QuestQueueEvent(System.Type _questType) {
        questType = _questType;
    }
    
    public override string ToString (){
        return base.ToString() + " queuing new quest type: " + questType.ToString() ;
    }
}
/// <summary>
/// Carries no data and clears storeEvent.
/// </summary>
public class QuestUpdateEvent : GameEvent{
    
    public QuestUpdateEvent() {
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " update quests " ;
    }
}
public class ResetRandomQuestEvent : GameEvent{
	
	/// <summary>
	/// False from the parameterless constructor; only the bool overload can set it true.
	/// </summary>
	public bool forceReroll;
	
	public ResetRandomQuestEvent() {
		forceReroll = false;
	}
	public ResetRandomQuestEvent(bool _forceReroll) {
		forceReroll = _forceReroll;
	}
	
	public override string ToString (){
		return base.ToString() + " setting quest to incomplete, and changing parameters!! " ;
	}
}
/// <summary>
/// Carries the player, the level and a GridPos given as leaveEnemyAt, and clears storeEvent.
/// </summary>
public class RevenantDungeonShuffleEvent : GameEvent{
    
	public PlayerObject player;
	public GridLevel level;
	public GridPos leaveEnemyAt;
	
	public RevenantDungeonShuffleEvent(PlayerObject _player, GridLevel _level, GridPos _leaveEnemyAt) {
		player = _player;
		level = _level;
		leaveEnemyAt = _leaveEnemyAt;
		storeEvent = false;
	}
	
	public override string ToString (){
		return base.ToString() + " reshuffling the revenants around..." ;
	}
}
/// <summary>
/// Holds the EnemyBase encountered and clears storeEvent.
/// </summary>
public class SeaWarriorEvent : GameEvent {
    
    public EnemyBase actor;
    
    public SeaWarriorEvent(EnemyBase _actor){
        actor = _actor;
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + "encountered sea warrior " ;
    }
}
/// <summary>
/// ToString reads quest.Name, so quest must be non-null. For a quest named Hunt with status true it
/// returns 'SetQuestSelectionEvent setting quest Hunt to active = True', since bool.ToString()
/// yields True.
/// </summary>
public class SetQuestSelectionEvent : GameEvent{
    
    public QuestBase quest;
    public bool status;
    
    public SetQuestSelectionEvent(QuestBase _quest, bool _status) {
        quest = _quest;
        status = _status;
    }
    
    public override string ToString (){
        return base.ToString() + " setting quest " + quest.Name + " to active = " + status.ToString();
    }
}
/// <summary>
/// Same fields and text as SetQuestSelectionEvent; only the leading class name in ToString differs,
/// and both keep storeEvent true.
/// </summary>
public class SetQuestStatusEvent : GameEvent{
    
    public QuestBase quest; 
    public bool status;
    
    public SetQuestStatusEvent(QuestBase _quest, bool _status) {
        quest = _quest;
        status = _status;
    }
    
    public override string ToString (){
        return base.ToString() + " setting quest " + quest.Name + " to active = " + status.ToString();
    }
}
/// <summary>
/// Holds the GridLevel and keeps storeEvent true.
/// </summary>
public class ShiftingDungeonEvent : GameEvent{
    
    public GridLevel grid;
    
    public ShiftingDungeonEvent(GridLevel _grid) {
        grid = _grid;
    }
    
    public override string ToString (){
        return base.ToString() + "dungeon shifted out of existence. woooooooo";
    }
}
/// <summary>
/// Keeps storeEvent true and has no ToString override, so it prints as its class name.
/// </summary>
public class TransmuterSilverSpeakEvent : GameEvent {
    
    public EnemyBase actor;
    public TransmuterSilverSpeakEvent(EnemyBase _actor){
        actor = _actor;
    }
}
/// <summary>
/// The tutorial click events carry no data and clear storeEvent; the type alone identifies which
/// click occurred.
/// </summary>
public class Tutorial01BanditClickEvent : GameEvent {
    
    public Tutorial01BanditClickEvent(){
        storeEvent = false;
    }
}
/// <summary>
/// Tutorial01Event, 02 and 03 each hold a QuestTrigger and clear storeEvent; their ToString texts
/// differ only in the number.
/// </summary>
public class Tutorial01Event : GameEvent {
    
    public QuestTrigger item;
    
    public Tutorial01Event(QuestTrigger _item) {
        item = _item;
        storeEvent = false;
    }

    public override string ToString() {
        return base.ToString() + "read all the tutorial 01 signs " ;
    }
}
public class Tutorial01GoatClickEvent : GameEvent {
    
    public Tutorial01GoatClickEvent(){
        storeEvent = false;
    }
}
public class Tutorial01MeatManClickEvent : GameEvent {
    
    public Tutorial01MeatManClickEvent(){
        storeEvent = false;
    }
}
public class Tutorial02Event : GameEvent {
    
    public QuestTrigger item;
    
    public Tutorial02Event(QuestTrigger _item) {
        item = _item;
        storeEvent = false;
    }

    public override string ToString() {
        return base.ToString() + "read all the tutorial 02 signs " ;
    }
}
public class Tutorial02GoatClickEvent : GameEvent {
    
    public Tutorial02GoatClickEvent(){
        storeEvent = false;
    }
}
public class Tutorial03Event : GameEvent {
    
    public QuestTrigger item;
    
    public Tutorial03Event(QuestTrigger _item) {
        item = _item;
        storeEvent = false;
    }

    public override string ToString() {
        return base.ToString() + "read all the tutorial 03 signs " ;
    }
}
public class Tutorial03GolemClickEvent : GameEvent {
    
    public Tutorial03GolemClickEvent(){
        storeEvent = false;
    }
}
/// <summary>
/// Carries no data and clears storeEvent, like the click events above.
/// </summary>
public class TutorialCodexEvent : GameEvent {
    
    public TutorialCodexEvent(){
        storeEvent = false;
    }
}
