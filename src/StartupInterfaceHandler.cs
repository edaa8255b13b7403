/*
 * Runs the startup profile screens by switching StartupManager state in answer to UI events. One
 * FileIO instance is made in the constructor and reused for every profile list read. The choose
 * and delete panels are found in the scene by object name and filled from the event before the
 * state switches, so each panel already holds its data when its state is set.
 */
using UnityEngine;

public class StartupInterfaceHandler : GameEventHandler {
    private FileIO fileIO;

    public StartupInterfaceHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(UILoadProfilePanelEvent));
        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIConfirmProfileDelete));
        typeList.Add(typeof(SetStartupStateEvent));
        typeList.Add(typeof(UIProfileListErrorEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIShowProfileCreatePanelEvent));

        fileIO = new FileIO();
    }

    public void ProcessGameEvent(UILoadProfilePanelEvent _event){
        StartupManager.SetState(StartupScreenStates.loading);
        fileIO.LoadProfileList();
    }

    public void ProcessGameEvent(UIShowProfilePanelEvent _event){
        // GameObject.Find returns null when no active object has this name, and calling
        // GetComponent on that null would throw, so the panel must be present and active in the
        // scene.
        StartupChooseProfilePanel panel = GameObject.Find("ChooseProfilePanel").GetComponent<StartupChooseProfilePanel>();
        panel.ProfileList = _event.profileNames;

        StartupManager.SetState(StartupScreenStates.profile_choose);
    }

    public void ProcessGameEvent(UIShowProfileCreatePanelEvent _event){
        // The list is read first, so the panel knows the profiles there are and Cancel goes back to them.
        fileIO.LoadProfileList();
        // The switch to the create screen is queued as an event rather than set directly, so it is
        // applied later by the SetStartupStateEvent handler below.
        EventManager.AddEvent(new SetStartupStateEvent(StartupScreenStates.profile_create));
    }

    public void ProcessGameEvent(SetStartupStateEvent _event){
        StartupManager.SetState(_event.state);
    }

    public void ProcessGameEvent(UIClosePanelEvent _event){
        _event.panel.Destroy();
    }

    public void ProcessGameEvent(UIConfirmProfileDelete _event){
        StartupDeleteProfilePanel panel = GameObject.Find("DeleteProfilePanel").GetComponent<StartupDeleteProfilePanel>();
        panel.ProfileName = _event.profileName;

        StartupManager.SetState(StartupScreenStates.profile_delete);
    }

    public void ProcessGameEvent(UIProfileListErrorEvent _event) {
        StartupManager.SetState(StartupScreenStates.profile_choose_errorConnection);
    }
}
