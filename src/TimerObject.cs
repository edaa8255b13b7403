using UnityEngine;

/// <summary>
/// Fires an event once a number of seconds of game time have passed, then removes itself. Used to
/// hold back an advisor hint for a moment (AdvisorTutorialQuest).
/// </summary>
public class TimerObject : MonoBehaviour
{
    protected float timeLeft;
    protected GameEvent timedEvent;

    public static TimerObject CreateNew(float _seconds, GameEvent _event)
    {
        GameObject go = new GameObject("TimerObject");
        TimerObject timer = (TimerObject)go.AddComponent(typeof(TimerObject));
        timer.timeLeft = _seconds;
        timer.timedEvent = _event;
        return timer;
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0f && timedEvent != null)
        {
            EventManager.AddEvent(timedEvent);
            timedEvent = null;
            Object.Destroy(gameObject);
        }
    }
}
