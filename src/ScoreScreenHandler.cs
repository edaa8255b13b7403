/*
 * Handles the score screen's events: sharing the score, showing and hiding the share panel,
 * leaving for the kingdom scene, restarting a run, closing panels and counting up a gold display.
 * Restarting works in two steps. A request that checks money either re-raises the restart event or
 * opens a confirmation panel that does, and the re-raised event then either wipes the preparations
 * or queues a run save before the run starts. The gold total is held in a field that is kept
 * across events.
 */
using UnityEngine;

public class ScoreScreenHandler : GameEventHandler
{
    private int currentGold;

    #region Constructor
    //_____________________________________________
    public ScoreScreenHandler()
        : base(1) // this is the update order number for this handler
    {
        typeList.Add(typeof(LeaveScoreScreenEvent));
        typeList.Add(typeof(RestartRunEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIIncreaseGoldTextValue));
        typeList.Add(typeof(ShowSharePanelEvent));
        typeList.Add(typeof(HideSharePanelEvent));
        typeList.Add(typeof(ShareScoreEvent));
    }
    #endregion
    
    public virtual void ProcessGameEvent(ShareScoreEvent _event)
    {
        // With a Steam interface present, only a Steam screenshot is taken; the score message is
        // shared on the other path alone.
        if(Steamworks.SteamInterface != null) {
            Debug.Log("Trigger screenshot");
            Steamworks.SteamInterface.Screenshots.TriggerScreenshot();
        }
        else {
            ShareManager.CaptureScreenshot();
            ShareManager.ShareScore(_event.message);
        }
    }
    public virtual void ProcessGameEvent(ShowSharePanelEvent _event)
    {
        SharePanel.GetPanel().Show();
    }
    public virtual void ProcessGameEvent(HideSharePanelEvent _event)
    {
        SharePanel.GetPanel().Hide();
    }

    public virtual void ProcessGameEvent(LeaveScoreScreenEvent _event)
    {
        LoadingPanel.CreateNew();
        EventManager.AddEvent(new SwitchSceneEvent("KingdomScene"));
    }

    public virtual void ProcessGameEvent(RestartRunEvent _event)
    {
        int runPreps = 0;

        // Sums the cost of every preparation slot; slots costing 50 and 30 give a runPreps of 80.
        foreach(BuildingSlot bs in InfoCarrier.GetInfoCarrier().Preparations)
        {
            runPreps += bs.Cost;
        }

        if(_event.checkMoney)
        {
            // With 100 gold the restart is re-raised with both flags false; with 70 a confirmation
            // under the no-money text is opened, and it carries the flags false and true for a new
            // RestartRunEvent.
            if(InfoCarrier.GetInfoCarrier().SaveData.KingdomGold >= runPreps)
            {
                EventManager.AddEvent(new RestartRunEvent(false, false));
            }
            else
            {
                ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm_noMoney"), typeof(RestartRunEvent), new object[] { false, true});
            }
        }
        else if (_event.wipePreps)
        {
            // Leaves a single potion slot and switches scene without queuing a run save.
            InfoCarrier.GetInfoCarrier().Preparations.Clear();
            InfoCarrier.GetInfoCarrier().Preparations.Add(new PotionSlot());

            
            EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
        }
        else
        {
            EventManager.AddEvent(new UIShowLoadingPanelEvent());
            EventManager.AddEvent(new SaveRunRestartEvent(InfoCarrier.GetInfoCarrier().ProfileName, runPreps));           
        }
    }

    public virtual void ProcessGameEvent(UIClosePanelEvent _event)
    {
        if (_event.panel != null)
        {
            _event.panel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(UIIncreaseGoldTextValue _event)
    {
        // Running sum across events: increases of 10 then 25 show 10, then 35.
        currentGold += _event.increase;

        _event.textMesh.Text = currentGold + string.Empty;
    }
}
