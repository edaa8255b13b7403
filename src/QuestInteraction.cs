using System;

/// <summary>
/// A quest point the player interacts with: its panel shows blurb with a button labelled read,
/// which raises the quest event (questEventType, built with this interaction).
/// </summary>
public class QuestInteraction : PickupInteraction
{
    public Type questEventType;
    public string blurb;
    public string read;

    public QuestInteraction(Type _questEventType, int _spriteNumber, string _blurb, string _read)
        : base()
    {
        questEventType = _questEventType;
        blurb = _blurb;
        read = _read;
        SetGraphic(_spriteNumber);
    }

    public void FireQuestEvent()
    {
        if (questEventType != null)
            EventManager.AddEvent((GameEvent)Activator.CreateInstance(questEventType, this));
    }
}
