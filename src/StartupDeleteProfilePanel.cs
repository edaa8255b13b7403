/*
 * Confirmation dialog for deleting a startup profile: a paper background with a message, a delete
 * button and a cancel button. PopulatePanel builds these once and wires cancel to a
 * UILoadProfilePanelEvent. RefreshPanel parks the panel off screen unless the startup state is
 * profile_delete; in that state it places the dialog and rebinds delete to a DeleteProfileEvent
 * carrying the current ProfileName.
 */
using UnityEngine;

public class StartupDeleteProfilePanel : InfoPanelBase
{
    protected SpriteBase profileDelBG;
    protected TextMeshBase profileDelMessage;
    protected PaperTextButton profileDelButton;
    protected PaperTextButton profileDelCancelButton;
    /// <summary>
    /// Read only when RefreshPanel runs, so it must be set before the refresh in the profile_delete
    /// state for the right profile to be deleted.
    /// </summary>
    public string ProfileName;

    //----------------------------------------------------------------------------------------------
    //SetupDDGameObject()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Sets up the object so that it is never removed
    /// </summary>
    //----------------------------------------------------------------------------------------------
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    //----------------------------------------------------------------------------------------------
    //Start()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Abstract initializer, called after Awake()
    /// </summary>
    //----------------------------------------------------------------------------------------------
    public override void Start()
    {

        // PopulatePanel must run before RefreshPanel, which reads profileDelBG and
        // profileDelButton.
        base.Awake();
        PopulatePanel();
        RefreshPanel();
	}
	
    //----------------------------------------------------------------------------------------------
    //PopulatePanel()
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// Adds child DDGameObject instances to itself.  Call this after Awake() but before
    /// RefreshPanel() but only call PopulatePanel() once.  
    /// </summary>
    //----------------------------------------------------------------------------------------------
    protected override void PopulatePanel()
    {
        profileDelBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 3f);
        AddChild(profileDelBG);
        profileDelBG.transform.localPosition = new Vector3(0, 0, 0);

        profileDelMessage = TextMeshBase.CreateNew("fonts/DDCalli_18");
        profileDelMessage.DefaultColor = new Color(0.24f, 0.12f, 0f);
        // One unit narrower than the background, which leaves margins around the text placed at x
        // 0.4.
        profileDelMessage.Width = profileDelBG.Width - 1f;
        profileDelBG.AddChild(profileDelMessage);
        profileDelMessage.Text = textManager.GetText("Kingdom_profile_delete");
        profileDelMessage.transform.localPosition = new Vector3(0.4f, profileDelBG.Height - 0.2f, -0.1f);



        // Created without an event; RefreshPanel binds it each time the panel is shown, so the
        // target profile stays current.
        profileDelButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_button_delete"), 2, "fonts/DDCalli_18");
        profileDelBG.AddChild(profileDelButton);
        profileDelButton.transform.localPosition = new Vector3(0.3f, 0.2f, -0.2f);


        profileDelCancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        profileDelBG.AddChild(profileDelCancelButton);
        // Shares the delete button's row, 0.5 to its right; with a delete button 4 wide at x 0.3,
        // this is 4.8.
        profileDelCancelButton.transform.localPosition = new Vector3(profileDelButton.transform.localPosition.x + profileDelButton.Width + 0.5f, profileDelButton.transform.localPosition.y, -0.2f);
        profileDelCancelButton.AddEvent(InputEventType.MouseRelease, typeof(UILoadProfilePanelEvent));    
	}
	


	public override void RefreshPanel()
    {
		base.RefreshPanel();
		Visible = true;
		// Parked off screen unless the state check below moves it into view.
		transform.position = new Vector3(-100f,-100f,0f);

		if (StartupManager.CurrentState == StartupScreenStates.profile_delete)
        {
			// Centres on x 13.333333 with the top edge at y 12; for a background 8.5 by 3, this
			// gives (9.083333, 9).
			transform.position = new Vector3(13.333333f - profileDelBG.Width / 2f, 12f - profileDelBG.Height, -1f);
            // Clearing first leaves exactly one delete handler, bound to the current ProfileName,
            // instead of one per earlier refresh.
            profileDelButton.ClearAllEvents();
            profileDelButton.AddEvent(InputEventType.MouseRelease, typeof(DeleteProfileEvent), ProfileName);
        }
    }
}
