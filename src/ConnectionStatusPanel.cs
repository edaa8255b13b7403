/*
 * Shows a small button reflecting whether InfoCarrier reports the game as online; clicking it
 * tries to go online again. PopulatePanel only sizes and places the panel. Each RefreshPanel call
 * replaces the button with one built from the online or offline sprite and tooltip, then wires its
 * click events.
 */
using UnityEngine;

public class ConnectionStatusPanel : InfoPanelBase
{
    public ButtonBase connectionButton;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static ConnectionStatusPanel CreateNew()
    {
        ConnectionStatusPanel panel = new GameObject().AddComponent(typeof(ConnectionStatusPanel)) as ConnectionStatusPanel;

        panel.PopulatePanel();
        panel.RefreshPanel();

        panel.Visible = true;

        return panel;
    }

    protected override void PopulatePanel()
    {
        // The size matches the sprite and button made in RefreshPanel, 26/30 by 20/30.
        width = 26.0f/30.0f;
        height = 20.0f/30.0f;
        transform.position = new Vector3(759f/30.0f, 576.0f/30.0f, -0.1f);

    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        SpriteBase sprite;
        string str;

        // The sprite region and tooltip text are both chosen from the current Online flag at
        // refresh time.
        if (InfoCarrier.GetInfoCarrier().Online)
        {
            sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
                                                                new Vector4(213,
                                                                            989,//Y2

                                                                            239,
                                                                            1009//Y

            ), (26.0f / 30.0f), (20.0f / 30.0f));

            str = textManager.GetText("System_ConnectionStatus_Online");
        }
        else
        {
            sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
                                                                new Vector4(240,
                                                                            989,//Y2

                                                                            266,
                                                                            1009//Y

            ), (26.0f / 30.0f), (20.0f / 30.0f));

            str = textManager.GetText("System_ConnectionStatus_Offline");
        }

        // Any earlier button is destroyed first, so repeated refreshes leave only one.
        if (connectionButton != null)
        {
            connectionButton.Destroy();
        }

        connectionButton = ButtonBase.CreateNew(26.0f / 30.0f, 20.0f / 30.0f, sprite, sprite, sprite);
        AddChild(connectionButton);
        connectionButton.transform.localPosition = new Vector3(0,
                                                             0,
                                                             -0.1f);
        connectionButton.ToolTip = str;
        // Click events run in the order added: clear the ignore-save-fail flag, set the online
        // status to true, then save the kingdom under the current profile tagged with this panel's
        // type. Unless TestOnline is set, a login attempt with empty string arguments follows.
        connectionButton.AddEvent(InputEventType.MouseClick, typeof(SetIgnoreSaveFailEvent), new object[] {false});
        connectionButton.AddEvent(InputEventType.MouseClick, typeof(SetOnlineStatusEvent), new object[] { true });        
        connectionButton.AddEvent(InputEventType.MouseClick, typeof(SaveKingdomEvent), new object[] { InfoCarrier.GetInfoCarrier().ProfileName, this.GetType() });    

       
        if (InfoCarrier.GetInfoCarrier().TestOnline == false)
        {
            connectionButton.AddEvent(InputEventType.MouseClick, typeof(LoginAttemptEvent), new object[] { string.Empty, string.Empty, false, true });    
        }
   
        if (connectionButton.Parent == null)
        {
            connectionButton.Destroy();
        }


        // In demo mode every click event added above is cleared, so the button only shows its
        // status sprite and tooltip.
        if (InfoCarrier.GetInfoCarrier().DemoMode == true)
        {

            connectionButton.ClearAllEvents();
        }
    }
}
