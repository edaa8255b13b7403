/// <summary>
/// The live-fire tutorial: the advisor's introduction on the first step, then a word of advice
/// the first time the player fights, levels up, and wins.
/// </summary>
public class TutorialLiveFireHandler : GameEventHandler
{
    protected bool introShown;
    protected bool attackShown;
    protected bool levelShown;

    public TutorialLiveFireHandler() : base(GameEventPriority.Tutorial_level)
    {
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(DungeonVictoryEvent));
    }

    protected void Say(string _key)
    {
        if (GameManager.gridManager.CurrentGrid == null)
            return;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText(_key), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown)
            return;
        introShown = true;
        Say("Advisor_Intro_LiveFire");
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        if (attackShown)
            return;
        attackShown = true;
        Say("DungeonTutorial_LiveFire_Attack");
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (levelShown)
            return;
        levelShown = true;
        Say("DungeonTutorial_LiveFire_LevelUp");
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        Say("DungeonTutorial_LiveFire_Victory");
    }
}
