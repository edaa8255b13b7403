using System;
using System.Collections.Generic;

/// <summary>
/// Base of every handler. EventManager calls a public ProcessGameEvent(T) for each type in typeList
/// and ProcessSimulatedGameEvent(T) for each type in simulatedTypeList; handlers for one event type
/// run in ascending priority (see HandlerComparer).
/// </summary>
public class GameEventHandler
{
    protected List<Type> typeList;
    protected List<Type> simulatedTypeList;
    protected int priority;

    public GameEventHandler() : this(0)
    {
    }

    public GameEventHandler(int _priority)
    {
        typeList = new List<Type>();
        simulatedTypeList = new List<Type>();
        priority = _priority;
    }

    public GameEventHandler(GameEventPriority _priority) : this((int)_priority)
    {
    }

    public int Priority
    {
        get { return priority; }
    }

    public List<Type> GetEventTypes()
    {
        return typeList;
    }

    public List<Type> GetSimulatedEventTypes()
    {
        return simulatedTypeList;
    }

    /// <summary>
    /// Reverses what this handler did for the event; nothing by default.
    /// </summary>
    public virtual void UndoGameEvent(GameEvent _event)
    {
    }

    /// <summary>
    /// Called just before the handler goes live in EventManager.
    /// </summary>
    public virtual void PreAdditionHook()
    {
    }

    /// <summary>
    /// Called just after the handler has been taken out of EventManager.
    /// </summary>
    public virtual void PostRemovalHook()
    {
    }
}
