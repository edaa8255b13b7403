/*
 * Builds and shows the startup screen's profile list: a bordered background holding a title, a
 * button that switches the startup state to profile_create, a cancel button back to entry, and a
 * scrolling list with one button per name in ProfileList. PopulatePanel builds the fixed children
 * once. RefreshPanel parks the panel off screen unless the startup state is profile_choose or
 * profile_choose_view, and in those states rebuilds the list in the scroll group that matches the
 * input mode. Each list button raises a UIViewProfileEvent carrying its name, and an empty list
 * sends the state straight to profile_create.
 */
using System.Collections.Generic;
using UnityEngine;

public class StartupChooseProfilePanel : InfoPanelBase
{
    protected SpriteBase profileListBG;
	protected SpriteBase profileListDecoSprite;
	
	protected List<PaperTextButton> profileButtons;
	protected TextMeshBase profileLabel;
	protected PaperTextButton profileLoadButton;
	protected PaperTextButton profileCancelButton;
	
	/// <summary>
	/// Both scroll groups exist, but only the one chosen by Controls.TouchMode is on screen;
	/// PopulatePanel moves the other to (-100, -100).
	/// </summary>
	protected ScrollingGroupTouch profileScrollGroupTouch;
	protected ScrollingGroup profileScrollGroup;
    /// <summary>
    /// Read directly by the foreach in RefreshPanel, so it must be non-null whenever RefreshPanel
    /// runs in a choosing state; a name listed twice gets two buttons.
    /// </summary>
    public List<string> ProfileList;
	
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

        // PopulatePanel has to run before RefreshPanel, because RefreshPanel reads profileListBG
        // and the scroll groups that it creates.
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
        profileListBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 2f, 230f, 54f), 8f, 12f, 12, 12, 26, 26);
        AddChild(profileListBG);
        profileListBG.transform.localPosition = new Vector3(0, 0, 0);

		
		profileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        profileListBG.AddChild(profileLabel);
        profileLabel.Text = textManager.GetText("System_ProfileChange");
		// Sits 0.2 below the background's top edge, since y is Height - 0.2.
		profileLabel.transform.localPosition = new Vector3(0.4f, profileListBG.Height - 0.2f, -0.1f);
		
        profileLoadButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_profile_create"), 2, "fonts/DDCalli_18");
        profileListBG.AddChild(profileLoadButton);
        // A negative y puts the button one button height below the background's origin, under the
        // list.
        profileLoadButton.transform.localPosition = new Vector3(0.2f, -profileLoadButton.Height, -0.2f);
        profileLoadButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.profile_create);   
	
        profileCancelButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        profileListBG.AddChild(profileCancelButton);
        // Placed 0.5 to the right of the load button; with a load button 4 wide at x 0.2, this
        // gives 0.2 + 4 + 0.5 = 4.7.
        profileCancelButton.transform.localPosition = new Vector3(profileLoadButton.transform.localPosition.x + profileLoadButton.Width + 0.5f, -profileCancelButton.Height, -0.2f);
        profileCancelButton.AddEvent(InputEventType.MouseRelease, typeof(SetStartupStateEvent), StartupScreenStates.entry);  
		

        profileScrollGroup = ScrollingGroup.CreateNew(7.5f, 11f, 11);
        profileListBG.AddChild(profileScrollGroup);
        profileScrollGroup.transform.localPosition = new Vector3(0.3f, 0.2f, -0.1f);

        profileScrollGroupTouch = ScrollingGroupTouch.CreateNew(7.5f, 11f);
        profileListBG.AddChild(profileScrollGroupTouch);
        profileScrollGroupTouch.transform.localPosition = new Vector3(0.3f, 0.2f, -0.1f);

        // The group not used is moved far off screen rather than destroyed, and RefreshPanel picks
        // the same group by the same flag.
        if (Controls.TouchMode)
        {
            profileScrollGroup.transform.localPosition = new Vector3(-100f, -100f, 0f);
        }
        else
        {
            profileScrollGroupTouch.transform.localPosition = new Vector3(-100f, -100f, 0f);
        }

        profileListDecoSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 14f);
        profileListBG.AddChild(profileListDecoSprite);
        profileListDecoSprite.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
    }


	public override void RefreshPanel()
    {
        base.RefreshPanel();
		Visible = true;
		// Off screen by default; only the two choosing states below move the panel back into view.
		transform.position = new Vector3(-100f, -100f, 0f);

        if (StartupManager.CurrentState == StartupScreenStates.profile_choose || StartupManager.CurrentState == StartupScreenStates.profile_choose_view)
        {
			// Centres the background on x 13.333333 and y 10; a background 8 wide and 14 high
			// lands at (9.333333, 3).
			transform.position = new Vector3(13.333333f - profileListBG.Width / 2f, 10f - profileListBG.HalfHeight, -1f);
			// Button sizes for mouse mode; touch mode below switches to larger 7.5 by 1.25
			// buttons.
			int lIndex = 0; bool lNoneFound = true; float lWidth = 6.5f; float lHeight = 1f;
            var lGroup = profileScrollGroup;
            float lOffset = 0f;
            if (Controls.TouchMode)
            {
                // The touch offset is saved before the list is cleared and reapplied after it is
                // refilled, so a refresh keeps the scroll position.
                lOffset = profileScrollGroupTouch.ScrollOffset;
                lWidth = 7.5f;
                lHeight = 1.25f;
                lGroup = profileScrollGroupTouch;
            }
            // Clearing first stops repeated refreshes from stacking duplicate buttons.
            lGroup.ClearScrollObjects();
			
			foreach (string lProfile in ProfileList)
			{
				PaperTextButton profileBtn = PaperTextButton.CreateNew(lWidth, lHeight, lProfile, 0, "fonts/DDCalli_18");
				lGroup.AddScrollObject(profileBtn);
                profileBtn.AddEvent(InputEventType.MouseRelease, typeof(UIViewProfileEvent), lProfile);
                lIndex++; lNoneFound = false;
			}
			
            if (Controls.TouchMode)
            {
                profileScrollGroupTouch.Scroll(lOffset);
            }
			
			// With no profiles, the state switches to profile creation, after the panel has
			// already been placed and its list emptied.
			if (lNoneFound)
            {
                StartupManager.SetState(StartupScreenStates.profile_create);
            }
		}
	}
}
