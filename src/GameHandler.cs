using UnityEngine;

/// <summary>
/// Scene-level events of the dungeon scene. Registered first by GameManager; while it is present
/// the crash panel offers "Back to Kingdom".
/// </summary>
public class GameHandler : GameEventHandler
{
    public GameHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SwitchSceneEvent));
        typeList.Add(typeof(QuitGameEvent));
        typeList.Add(typeof(RestartWithProfileEvent));
        typeList.Add(typeof(OpenURLEvent));
        typeList.Add(typeof(SetDungeonEvent));
    }

    /// <summary>
    /// The next run's dungeon, chosen in the dungeon scene (the tutorial's end offers one).
    /// </summary>
    public virtual void ProcessGameEvent(SetDungeonEvent _event)
    {
        if (_event.dungeon == null)
            return;
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        info.Dungeon = _event.dungeon.GetType();
        info.DungeonName = _event.dungeonName;
        info.IsPuzzleDungeon = _event.isPuzzle;
    }

    /// <summary>
    /// The info carrier survives scene loads, so it is destroyed only when the switch asks for a
    /// full restart; the next StartupScene builds a fresh one.
    /// </summary>
    public virtual void ProcessGameEvent(SwitchSceneEvent _event)
    {
        SwitchScene(_event);
    }

    public virtual void ProcessGameEvent(QuitGameEvent _event)
    {
        InfoCarrier.SavePlayerPrefs();
        Application.Quit();
    }

    public virtual void ProcessGameEvent(OpenURLEvent _event)
    {
        Application.OpenURL(_event.url);
    }

    /// <summary>
    /// Same reset as the kingdom's save handler: the chosen profile is loaded again from the
    /// startup scene with nothing of the current run kept.
    /// </summary>
    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        infoCarrier.ProfileName = _event.profileName;
        infoCarrier.ReturnedFromDungeon = false;
        infoCarrier.ForceQuestRefresh = true;

        infoCarrier.SaveData = null;
        infoCarrier.SaveDataString = string.Empty;
        infoCarrier.RunDataString = string.Empty;

        infoCarrier.LootData = new LootData();
        infoCarrier.MonsterTrophyValues = null;
        infoCarrier.EncouragementValues = null;
        infoCarrier.CodexEntries = null;
        infoCarrier.CodexEntriesNew = null;

        infoCarrier.DungeonRunUploadQueue.Clear();
        infoCarrier.ActiveAdvisorTasks[0] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        infoCarrier.ActiveAdvisorTasks[1] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        infoCarrier.ActiveAdvisorTasks[2] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        infoCarrier.AttackSelectMode = SelectModeEnum.Reset;
        infoCarrier.EnemySelectButton = EnemySelectEnum.Reset;
        infoCarrier.DragSelectMode = DragModeEnum.Reset;
        infoCarrier.FilterMode = FilterModeEnum.Reset;
        infoCarrier.RadialMenuMode = RadialModeEnum.Reset;

        Application.LoadLevel("StartupScene");
    }

    /// <summary>
    /// Shared with SystemHandler, which switches scenes where no GameHandler is registered.
    /// </summary>
    public static void SwitchScene(SwitchSceneEvent _event)
    {
        InfoCarrier.SavePlayerPrefs();

        if (_event.destroyInfoCarrier)
        {
            InfoCarrier info = InfoCarrier.GetInfoCarrier();
            // Renamed first: the destroy waits for the end of the frame, and the next scene finds
            // its own carrier by this name.
            info.gameObject.name = "InfoCarrier_Destroyed";
            Object.Destroy(info.gameObject);
        }
        Application.LoadLevel(_event.sceneName);
    }
}
