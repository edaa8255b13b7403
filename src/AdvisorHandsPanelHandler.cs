/*
 * Shows an advisor panel once no toasts are on screen, destroys it when a quest of the panel's
 * quest type completes, and, on an event of the close type arriving after the panel has been
 * shown, unregisters this handler and fires the panel's death events.
 */
using System;
using UnityEngine;

public class AdvisorHandsPanelHandler : GameEventHandler
{
  protected AdvisorHandsPanel panel;
  protected Type closeType;
  
  public AdvisorHandsPanelHandler(AdvisorHandsPanel _panel, TypeWrapper _myType): base(1000)
  {
    panel = _panel;
    closeType = _myType.Type;
    if(_myType.Type != null)
    {
      typeList.Add(_myType.Type);
    }
    typeList.Add(typeof(UIToastRemoveEvent));
    typeList.Add(typeof(QuestCompleteEvent));
    if(!KingdomManager.toastManager.ShowingToasts)
    {
      panel.Show = true;
    }
  }
  
  public void ProcessGameEvent(QuestCompleteEvent _event)
  {
    if(panel != null && _event.questType.Type == panel.QuestType.Type)
    {
      panel.Destroy();
    }
  }
  
  public void ProcessGameEvent(UIToastRemoveEvent _event)
  {
    if(!KingdomManager.toastManager.ShowingToasts)
    {
      panel.Show = true;
    }
  }

  public void ProcessGameEvent(GameEvent _event)
  {
    Debug.Log("AHA!");
    // This is an exact type match, so subclasses of closeType do not close the panel, and a null
    // closeType never matches.
    if(_event.GetType() == closeType && panel.AlreadyShown)
    {
      EventManager.RemoveHandler(this);
      panel.FireDeathEvents();
    }
  }

}
