using UnityEngine;

/// <summary>
/// System events in the dungeon and score scenes. In the dungeon GameHandler switches scenes and
/// quits, so these run only where no GameHandler is registered (the score screen).
/// </summary>
public class SystemHandler : GameEventHandler
{
    public SystemHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SwitchSceneEvent));
        typeList.Add(typeof(QuitGameEvent));
        typeList.Add(typeof(OpenURLEvent));
    }

    public virtual void ProcessGameEvent(SwitchSceneEvent _event)
    {
        if (!EventManager.HandlerExists<GameHandler>())
        {
            GameHandler.SwitchScene(_event);
        }
    }

    public virtual void ProcessGameEvent(QuitGameEvent _event)
    {
        if (!EventManager.HandlerExists<GameHandler>())
        {
            InfoCarrier.SavePlayerPrefs();
            Application.Quit();
        }
    }

    public virtual void ProcessGameEvent(OpenURLEvent _event)
    {
        if (!EventManager.HandlerExists<GameHandler>())
        {
            Application.OpenURL(_event.url);
        }
    }
}
