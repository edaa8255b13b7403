/// <summary>
/// Stat events: one asks to add changeNum to a statCode and statSubCode pair, one records an action
/// and its info tagged with a run GUID, and one carries no data. Each ToString appends a short log
/// description to the base string.
/// </summary>
public class SaveStatAccumulatorEvent : GameEvent {

  public string statCode;
  public string statSubCode;

  public int changeNum;

  public SaveStatAccumulatorEvent(string _statCode, string _statSubcode, int _changeNum) {
        statCode = _statCode;
        statSubCode = _statSubcode;
        changeNum = _changeNum;
  }

  public override string ToString() {
        return base.ToString() + "Adding " + changeNum + " to stat: " + statCode + "|" + statSubCode;
  }
}

public class SaveStatEvent : GameEvent {

  public string action;
  public string info;
  public string runGuid;

  public SaveStatEvent(string _action, string _info) {
        action = _action;
        // Spaces are stripped from the action, so "Open Chest" becomes "OpenChest".
        action = action.Replace(" ", string.Empty);
        info = _info;
        // Without an explicit GUID, the run GUID is read from InfoCarrier when the event is built.
        runGuid = InfoCarrier.GetInfoCarrier().RunGuid;
  }

  public SaveStatEvent(string _action, string _info, string _runGuid) {
        action = _action;
        action = action.Replace(" ", string.Empty);
        info = _info;
        runGuid = _runGuid;
  }

  public override string ToString() {
        return base.ToString() + "Save action: " + action + " with info: " + info;
  }

}

public class UploadStatAccumulatorEvent : GameEvent {

  public UploadStatAccumulatorEvent() : base() {
  }

  public override string ToString() {
        return base.ToString() + "uploading stats";
  }
}
