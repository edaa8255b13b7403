/*
 * Runs one static event queue per scene: code queues GameEvent objects with AddEvent and its
 * variants, and Update drains the queue one event at a time, invoking a method found by reflection
 * on each handler registered for the event's exact runtime type. Registration goes through add and
 * remove buffers that UpdateHandlers applies before each event, so AddHandler and RemoveHandler
 * never change a handler list while it is being iterated. Each event carries the scene GUID
 * stamped when it was queued, and Awake makes a new GUID and empties the shared static lists.
 */
using System;
using System.Reflection;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class EventManager : MonoBehaviour
{
    /// <summary>
    /// Pending events in run order; index 0 is the event being handled, and it is removed only
    /// after all its handlers return.
    /// </summary>
    private static List<GameEvent> eventList;
    private static List<GameEvent> processedEvents;
    private static List<GameEvent> nextFrameEvents;

    private static List<GameEventHandler> handlerAddBufferList;
    private static List<GameEventHandler> handlerRemoveBufferList;
    private static List<GameEventHandler> handlerList;
    private HandlerComparer handlerComparer = new HandlerComparer();
    /// <summary>
    /// Maps an event Type to a List of handlers kept sorted by handlerComparer; a type whose list
    /// empties is removed, so a missing key means no handlers.
    /// </summary>
    private static Hashtable handledEventTable;
    private static Hashtable simulatedHandledEventTable;
    // Looks up a concrete method by hashcode
    private static Dictionary<int, RuntimeMethodHandle> methodCache = new Dictionary<int, RuntimeMethodHandle>();
    /// <summary>
    /// Separate from methodCache because GetMethodKey gives one key for a handler type and event
    /// type whether ProcessGameEvent or ProcessSimulatedGameEvent is wanted.
    /// </summary>
    private static Dictionary<int, RuntimeMethodHandle> simulatedMethodCache = new Dictionary<int, RuntimeMethodHandle>();

    /// <summary>
    /// Where AddEvent and AddSimulatedEvent insert next. Dispatch resets it to 1, so events queued
    /// while eventList[0] is handled run right after it, in call order: with [A, B] and A queuing X
    /// then Y, the queue becomes [A, X, Y, B].
    /// </summary>
    private static int eventWriteAt;

    /// <summary>
    /// Dispatch skips any event whose stamp differs, such as one queued before the last Awake.
    /// </summary>
    private static Guid sceneGuid;

    /// <summary>
    /// LogEvent appends the stored trace for an event, without its first line, and then removes the
    /// entry.
    /// </summary>
    private static Dictionary<GameEvent, string> eventStacktraceRecord = new Dictionary<GameEvent, string>();
    private static HashSet<Type> verboseEventTypes = new HashSet<Type>();
    public static bool verboseEvents = false;
    public static bool verboseSimulatedEvents = false;

    // Use this for initialization
    void Awake()
    {
        // The fields are static and outlive the scene; a new GUID fails the scene check for events
        // stamped earlier.
        sceneGuid = Guid.NewGuid();

        // Later instances empty the existing lists instead of replacing them; the method caches
        // are kept, since their keys depend only on types.
        if (eventList != null)
        {
            eventList.Clear();

            if (processedEvents != null)
                processedEvents.Clear();

            if (nextFrameEvents != null)
                nextFrameEvents.Clear();

            if (handlerList != null)
                handlerList.Clear();
            if (handlerAddBufferList != null)
                handlerAddBufferList.Clear();
            if (handlerRemoveBufferList != null)
                handlerRemoveBufferList.Clear();

            if (handledEventTable != null)
                handledEventTable.Clear();
            if (simulatedHandledEventTable != null)
                simulatedHandledEventTable.Clear();
        }
        else
        {
            eventList = new List<GameEvent>();
            processedEvents = new List<GameEvent>();
            nextFrameEvents = new List<GameEvent>();

            handlerList = new List<GameEventHandler>();
            handlerAddBufferList = new List<GameEventHandler>();
            handlerRemoveBufferList = new List<GameEventHandler>();

            handledEventTable = new Hashtable();
            simulatedHandledEventTable = new Hashtable();
        }

        // Until dispatch starts, AddEvent fills the queue front to back in call order.
        eventWriteAt = 0;

        verboseEvents = false;

        UpdateHandlers();
    }

    // Update is called once per frame
    void Update()
    {
        // Each next-frame event goes to the front, so these events run before what is already
        // queued and in reverse of the order added: N1 then N2 gives [N2, N1, ...]. Events from
        // another scene are discarded.
        while (nextFrameEvents.Count > 0)
        {
            if (nextFrameEvents[0].sceneGuid == sceneGuid)
                eventList.Insert(0, nextFrameEvents[0]);
            nextFrameEvents.RemoveAt(0);
        }

        // Events that handlers queue in the meantime are handled too, so one frame can run a whole
        // chain.
        while (eventList.Count > 0)
        {
            // Applied before each event, so a handler added or removed while one event is handled
            // is in or out from the next event on.
            UpdateHandlers();
            try
            {
                if (eventList[0].simulated == true)
                    HandleSimulatedEvent(eventList[0]);
                else
                    HandleEvent(eventList[0]);
                
                if (eventList[0].storeEvent == true)
                    processedEvents.Add(eventList[0]);

                eventList.RemoveAt(0);
            } catch (Exception e)
            {
                // An exception from any handler drops the failing event and everything queued
                // after it.
                eventList.Clear();
                ShowCrashPanel(e.ToString());
                // The queue is now empty, so this becomes its only entry and the loop handles it
                // in this same frame.
                AddEvent(new SaveStatEvent("Crash", e.ToString()));
            }
        }
    }

    /// <summary>
    /// Shows a modal ChoicePanel with the error text, a warning icon and Report and Quit buttons,
    /// and marks the InfoCarrier as crashed.
    /// </summary>
    public static void ShowCrashPanel(String crashMessage)
    {
        SpriteBase warningSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 64, 64, 64.0f / 30.0f, 64.0f / 30.0f);

        List<ButtonBase> errorButtons = new List<ButtonBase>();
        InfoCarrier.GetInfoCarrier().Crashed = true;
        crashMessage = "Oh bollocks, a crash has occurred. It says:\n\n" + crashMessage;
        // Caps the prefixed text at 2600 characters plus an ellipsis; a 3000-character message
        // loses its last 400 characters.
        if (crashMessage.Length > 2600)
            crashMessage = crashMessage.Remove(2600) + "...";
        
        // This button is offered only when one of these handler types is active or waiting to be
        // added; types are matched exactly, not by subclass.
        if (HandlerExists<StartupSaveLoadHandler>() || HandlerExists<SaveLoadHandler>() || HandlerExists<GameHandler>())
        {
            TextButton goHome = TextButton.CreateNew(6.0f, 1, "Back to Kingdom");
            goHome.AddEvent(InputEventType.MouseRelease, typeof(RestartWithProfileEvent), new object[] { "default" });
            errorButtons.Add(goHome);
        }
        TextButton bugReport = TextButton.CreateNew(6.0f, 1, "Report");
        bugReport.AddEvent(InputEventType.MouseRelease, typeof(OpenURLEvent), new object[] { "http://www.studio.example/forum/viewtopic.php?f=3&t=219" });
        errorButtons.Add(bugReport);
        TextButton quitGame = TextButton.CreateNew(6.0f, 1, "Quit");
        quitGame.AddEvent(InputEventType.MouseRelease, typeof(QuitGameEvent), null);
        errorButtons.Add(quitGame);

        SpriteBase fog = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40, 40);
        fog.SetColor(new Color(1.0f, 1.0f, 1.0f, 0.3f), 0.0f);

        fog.gameObject.AddComponent(typeof(BoxCollider));

        ChoicePanel choicePanel = ChoicePanel.CreateNew(crashMessage, errorButtons, warningSprite, ImageAlign.left, false);
        choicePanel.AddChild(fog);
        fog.LocalPosition = new Vector3(-10, -10, 1);
    }

    /// <summary>
    /// Turns on verbose logging and adds T to the logged types; alsoSimulated overwrites the flag
    /// for all types. Only HandleSimulatedEvent reads these flags, so only simulated events are
    /// logged.
    /// </summary>
    public static void LogEventType<T>(bool alsoSimulated = true)
    {
        verboseSimulatedEvents = alsoSimulated;
        verboseEvents = true;
        verboseEventTypes.Add(typeof(T));
    }

    /// <summary>
    /// Folds the handler's runtime type handle and the event type into one int, FNV-1 style: it
    /// starts at the offset basis, then multiplies by the prime and XORs in each hash, and
    /// unchecked lets the value wrap.
    /// </summary>
    private int GetMethodKey(RuntimeTypeHandle handle, Type eventType)
    {
        // Compute a hashcode for the handler, concrete method type combo
        int hashcode = unchecked((int)2166136261);

        hashcode = unchecked(hashcode * 16777619 ^ handle.GetHashCode());
        hashcode = unchecked(hashcode * 16777619 ^ eventType.GetHashCode());

        return hashcode;
    }

    /// <summary>
    /// On each handler registered for the event's exact runtime type, in table order, calls the
    /// public ProcessGameEvent overload whose one parameter is exactly that type.
    /// </summary>
    private void HandleEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();

        // An event from an older scene is logged, reported as a SaveStatEvent and not dispatched.
        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError", "Out of scene event: " + _event.ToString()));
            return;
        }

        // Reset write at to just after the active event
        eventWriteAt = 1;

        ICollection<GameEventHandler> handlers = (ICollection<GameEventHandler>)handledEventTable[eventType];
        if (handlers != null)
        {
            foreach (GameEventHandler handler in handlers)
            {
                int hashcode = GetMethodKey(Type.GetTypeHandle(handler), eventType);
                RuntimeMethodHandle concreteMethodRef;

                if (methodCache.TryGetValue(hashcode, out concreteMethodRef))
                    MethodBase.GetMethodFromHandle(concreteMethodRef).Invoke(handler, new object[] { _event });
                else
                {
                    // Looked up only on a cache miss; when no overload matches, nothing is cached,
                    // so the lookup and the error repeat for every such event.
                    MethodInfo concreteMethodInfo = handler.GetType().GetMethod("ProcessGameEvent", new Type[] { eventType });
                    if (concreteMethodInfo != null)
                    {
                        methodCache.Add(hashcode, concreteMethodInfo.MethodHandle);
                        concreteMethodInfo.Invoke(handler, new object[] { _event });
                    } else
                    {
                        Debug.LogError("The handler \"" + handler + "\" that is trying to handle the event \"" + _event + "\" does not have a method to deal with this event type");
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Follows the same flow as HandleEvent using simulatedHandledEventTable, simulatedMethodCache
    /// and ProcessSimulatedGameEvent, and adds verbose logging; a missing method gets only a plain
    /// log line.
    /// </summary>
    private void HandleSimulatedEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();

        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError", "Out of scene event: " + _event.ToString()));
            return;
        }

        // Logs when simulated logging is on and either no type filter is set or the event's exact
        // type is in it.
        if (verboseEvents == true && verboseSimulatedEvents == true)
        {
            if (verboseEventTypes.Count > 0)
            {
                if (verboseEventTypes.Contains(_event.GetType()))
                    LogEvent(_event);
            } else
                LogEvent(_event);
        }

        // Reset write at to just after the active event
        eventWriteAt = 1;

        ICollection<GameEventHandler> handlers = (ICollection<GameEventHandler>)simulatedHandledEventTable[eventType];
        if (handlers != null)
        {
            foreach (GameEventHandler handler in handlers)
            {
                int hashcode = GetMethodKey(Type.GetTypeHandle(handler), eventType);
                RuntimeMethodHandle concreteMethodRef;

                if (simulatedMethodCache.TryGetValue(hashcode, out concreteMethodRef))
                    MethodBase.GetMethodFromHandle(concreteMethodRef).Invoke(handler, new object[] { _event });
                else
                {
                    MethodInfo concreteMethodInfo = handler.GetType().GetMethod("ProcessSimulatedGameEvent", new Type[] { eventType });
                    if (concreteMethodInfo != null)
                    {
                        simulatedMethodCache.Add(hashcode, concreteMethodInfo.MethodHandle);
                        concreteMethodInfo.Invoke(handler, new object[] { _event });
                    } else {
                        Debug.Log("The handler \"" + handler + "\" that is trying to handle the simulated event \"" + _event + "\" does not have a method to deal with this simulated event type");
                    }
                }
            }
        }       
    }

    private void UndoEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();
        
        List<GameEventHandler> handlers = (List<GameEventHandler>)handledEventTable[eventType];
        if (handlers != null)
        {
            foreach (GameEventHandler handler in handlers)
            {
                handler.UndoGameEvent(_event);
            }
        }
    }

    /// <summary>
    /// Applies buffered additions first, calling PreAdditionHook before each registration, then
    /// buffered removals, calling PostRemovalHook after each unregistration.
    /// </summary>
    private void UpdateHandlers()
    {
        if (handlerAddBufferList.Count > 0)
        {
            for (int i = 0; i < handlerAddBufferList.Count; i++)
            {
                handlerAddBufferList[i].PreAdditionHook();
                // A hook can shrink the buffer, for example by RemoveHandler cancelling a pending
                // addition, so the index is rechecked; Count is re-read on each pass, so handlers
                // buffered by a hook are registered now too.
                if (handlerAddBufferList.Count > i)
                    SafeAddHandler(handlerAddBufferList[i]);
            }
            handlerAddBufferList.Clear();
        }
        if (handlerRemoveBufferList.Count > 0)
        {
            for (int i = 0; i < handlerRemoveBufferList.Count; i++)
            {
                SafeRemoveHandler(handlerRemoveBufferList[i]);
                handlerRemoveBufferList[i].PostRemovalHook();
            }
            handlerRemoveBufferList.Clear();
        }

    }

    /// <summary>
    /// Writes EVENT: or SIMULATED EVENT: with the event and its field values, then any recorded
    /// stack trace.
    /// </summary>
    public void LogEvent(GameEvent _event)
    {
        StringBuilder logBuilder = new StringBuilder((_event.simulated == true ? "SIMULATED EVENT: " : "EVENT: ") + _event + "(");
        // DeclaredOnly lists only the public fields declared on the event's own class, not
        // inherited ones.
        FieldInfo[] fields = _event.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);

        if (fields.Length > 0)
        {
            logBuilder.Append(fields[0].Name + ": " + fields[0].GetValue(_event));
            for (int i = 1; i < fields.Length; i++)
            {
                logBuilder.Append(", " + fields[i].Name + ": " + fields[i].GetValue(_event));
            }
        }

        logBuilder.Append(")");

        if (eventStacktraceRecord.ContainsKey(_event))
        {
            String stacktrace = eventStacktraceRecord[_event];
            logBuilder.Append("\n\n" + stacktrace.Substring(stacktrace.IndexOf("\n")) + "\n");
        }

        Debug.Log(logBuilder);

        eventStacktraceRecord.Remove(_event);
    }

    /// <summary>
    /// Adds the handler to handlerList and to each type list from GetEventTypes and
    /// GetSimulatedEventTypes, creating lists for new types.
    /// </summary>
    private void SafeAddHandler(GameEventHandler _handler)
    {
        handlerList.Add(_handler);
        
        foreach (Type type in _handler.GetEventTypes())
        {
            List<GameEventHandler> handlerWithType;
            if (handledEventTable.Contains(type))
            {
                handlerWithType = (List<GameEventHandler>)handledEventTable[type];

                // The normal table skips a handler that is already listed; the simulated table
                // below adds without this check.
                if (!handlerWithType.Contains(_handler))
                    handlerWithType.Add(_handler);
            }
            else
            {
                handlerWithType = new List<GameEventHandler>();
                handlerWithType.Add(_handler);
                handledEventTable.Add(type, handlerWithType);
            }

            // Re-sorted after each insertion, so dispatch follows handlerComparer order rather
            // than registration order.
            handlerWithType.Sort(handlerComparer);
        }

        foreach (Type type in _handler.GetSimulatedEventTypes())
        {
            List<GameEventHandler> handlerWithType;
            if (simulatedHandledEventTable.Contains(type))
            {
                handlerWithType = (List<GameEventHandler>)simulatedHandledEventTable[type];
                handlerWithType.Add(_handler);
            }
            else
            {
                handlerWithType = new List<GameEventHandler>();
                handlerWithType.Add(_handler);
                simulatedHandledEventTable.Add(type, handlerWithType);
            }

            handlerWithType.Sort(handlerComparer);
        }
    }

    /// <summary>
    /// Returns the table's own list, not a copy, so changing it changes dispatch; an unknown type
    /// gives a new empty list.
    /// </summary>
    public static List<GameEventHandler> GetHandlersForEvent(Type _eventType)
    {
        if (handledEventTable != null && handledEventTable.Contains(_eventType))
            return (List<GameEventHandler>)handledEventTable[_eventType];
       return new List<GameEventHandler>();
    }

    public static T GetHandlerByType<T>() where T : GameEventHandler
    {
        return GetHandlerByType(typeof(T)) as T;
    }

    /// <summary>
    /// Returns the first active handler, in registration order, that is an instance of the type or
    /// a subclass; the add buffer is not searched, and null means none.
    /// </summary>
    public static GameEventHandler GetHandlerByType(Type _handlerType)
    {
        if (handlerList != null)
        {
            for (int i = 0; i < handlerList.Count; i++)
            {
                GameEventHandler handler = handlerList[i];
                if (_handlerType.IsInstanceOfType(handler))
                {
                    return handler;
                }
            }
        }
        return null;
    }

    public static List<GameEventHandler> GetHandlersByType(Type _handlerType)
    {
        List<GameEventHandler> ret = new List<GameEventHandler>();
        if (handlerList != null)
        {
            for (int i = 0; i < handlerList.Count; i++)
            {
                GameEventHandler handler = handlerList[i];
                if (_handlerType.IsInstanceOfType(handler))
                {
                    ret.Add(handler);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Unlike GetHandlerByType, this needs an exact type match and also searches the add buffer.
    /// </summary>
    public static bool HandlerExists<T>()
    {
        if (handlerList != null)
        {
            for (int i = 0; i < handlerList.Count; i++)
            {
                GameEventHandler handler = handlerList[i];
                if (typeof(T) == handler.GetType())
                {
                    return true;        
                }
            }
        }
        if (handlerAddBufferList != null)
        {
            for (int i = 0; i < handlerAddBufferList.Count; i++)
            {
                GameEventHandler handler = handlerAddBufferList[i];
                if (typeof(T) == handler.GetType())
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static List<GameEvent> GetProcessedEventsByType(Type _eventType)
    {
        List<GameEvent> ret = new List<GameEvent>();
        if (processedEvents != null)
        {
            for (int i = 0; i < processedEvents.Count; i++)
            {
                GameEvent processEvent = processedEvents[i];
                if(_eventType.IsInstanceOfType(processEvent))
                {
                    ret.Add(processEvent);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Scans the live queue, so during dispatch the event being handled is included as
    /// eventList[0].
    /// </summary>
    public static List<GameEvent> GetUnprocessedEventsByType<T>() where T : GameEvent
    {
        List<GameEvent> ret = new List<GameEvent>();
        if (eventList != null)
        {
            for (int i = 0; i < eventList.Count; i++)
            {
                GameEvent checkEvent = eventList[i];
                if(checkEvent is T)
                {
                    ret.Add(checkEvent);
                }
            }
        }
        return ret;
    }

    public static bool IsThereAnUnprocessedEvent<T>() where T : GameEvent
    {
        if (eventList != null)
        {
            for (int i = 0; i < eventList.Count; i++)
            {
                GameEvent checkEvent = eventList[i];
                if (checkEvent is T)
                {
                    return true;
                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// Stamps the scene and inserts the event at eventWriteAt, then advances it so the next call
    /// lands behind this one; while the queue is null, before the first Awake, the event is
    /// dropped.
    /// </summary>
    public static void AddEvent(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            //	new event
            if (eventList.Count <= eventWriteAt)
                eventList.Add(_event);
            else
                eventList.Insert(eventWriteAt, _event);
            
            eventWriteAt++;
        }
    }
    /// <summary>
    /// Appends behind everything queued, so it runs after the events that AddEvent inserts near the
    /// front.
    /// </summary>
    public static void AddEventAtEndOfQueue(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            //	new event
            eventList.Add(_event);
        }
    }

    /// <summary>
    /// Held until the next Update moves it into the queue, ahead of what is already waiting.
    /// </summary>
    public static void AddNextFrameEvent(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (nextFrameEvents != null)
        {
            nextFrameEvents.Add(_event);
        }
    }

    public static void AddSimulatedEvent(GameEvent _event)
    {
        _event.simulated = true;
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            //	new event
            if (eventList.Count <= eventWriteAt)
                eventList.Add(_event);
            else
                eventList.Insert(eventWriteAt, _event);

            eventWriteAt++;
        }
    }

    /// <summary>
    /// Only buffers the handler; it receives events after the next UpdateHandlers, which runs
    /// before each event.
    /// </summary>
    public static void AddHandler(GameEventHandler _handler)
    {
        if(handlerAddBufferList != null)
            handlerAddBufferList.Add(_handler);
    }

    /// <summary>
    /// Queues an active handler for removal, or takes a still-buffered one out of the add buffer at
    /// once, so it is never registered and neither hook runs; otherwise returns false.
    /// </summary>
    public static bool RemoveHandler(GameEventHandler _handler)
    {
        if (handlerList.Contains(_handler))
        {
            if (handlerRemoveBufferList != null)
            {
                handlerRemoveBufferList.Add(_handler);
                return true;
            }
        }
        else if (handlerRemoveBufferList != null)
        {
            if (handlerAddBufferList.Contains(_handler))
            {
                handlerAddBufferList.Remove(_handler);
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Returns false and changes nothing when the handler is not active; otherwise removes it from
    /// every type list it declares and drops lists left empty.
    /// </summary>
    private bool SafeRemoveHandler(GameEventHandler _handler)
    {
        if (handlerList.Remove(_handler))
        {
            foreach (Type type in _handler.GetEventTypes())
            {
                if (handledEventTable.Contains(type))
                {
                    ICollection<GameEventHandler> handlersWithType = (ICollection<GameEventHandler>)handledEventTable[type];
                    handlersWithType.Remove(_handler);
                    if (handlersWithType.Count == 0)
                    {
                        handledEventTable.Remove(type);
                    }
                }
            }
            foreach (Type type in _handler.GetSimulatedEventTypes())
            {
                if (simulatedHandledEventTable.Contains(type))
                {
                    ICollection<GameEventHandler> handlersWithType = (ICollection<GameEventHandler>)simulatedHandledEventTable[type];
                    handlersWithType.Remove(_handler);
                    if (handlersWithType.Count == 0)
                    {
                        simulatedHandledEventTable.Remove(type);
                    }
                }
            }

            return true;
        }
        return false;
    }
}
