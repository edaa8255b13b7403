/*
 * Builds and runs the game's splash screen: one panel that holds several sub-panels (entry,
 * profile list, new profile, login and update notice), all created once and then shown or hidden
 * by moving them. CreateNew keeps a single instance, builds every widget in PopulatePanel and then
 * lays it out with RefreshPanel for the current mode. Buttons change the screen by queuing events
 * such as UISetSplashModeEvent, and RefreshPanel is what moves the matching sub-panel into view.
 * OnGUI draws the immediate-mode text boxes over the profile-create and login panels and rebinds
 * their buttons to the text typed so far. Destroy clears the static instance so a later CreateNew
 * builds a fresh panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SplashPanel_OLD : InfoPanelBase
{
	/// <summary>
	/// Setting this only stores the mode; nothing moves until RefreshPanel runs, which may then
	/// rewrite it (profile_choose with no names becomes profile_create, login_choice becomes
	/// login).
	/// </summary>
	public splashScreenMode Mode
	{
		get { return mode; }
		set { mode = value; }
	}
	protected splashScreenMode mode = splashScreenMode.entry;
	protected GhostButton bgButton;
	public bool coverable;
	
	protected bool steamConnFound = false;
	protected bool steamSayConnected = false;
	protected int steamTickCounter = 0;
	protected int steamNumRetry = 0;
	protected float steamConnTimer = 0.2f;

	protected SpriteBase entryBG;

	protected SpriteBase profileBG;
	protected SpriteBase ostBG;

	protected PaperTextButton changeProfileButton;
	protected PaperTextButton entryLogButton;
	protected PaperTextButton entryPlayButton;
	
	protected PaperTextButton buttonOST;
	
	protected TextMeshBase entryLoginStatus;
	protected TextMeshBase entryProfileName;
	protected TextMeshBase entryLoginLabel;
	protected TextMeshBase entryProfileLabel;
	
	
	protected SpriteBase steamConnBG;
	protected TextMeshBase steamConnText;

	protected List<String> profileNames;
	protected SpriteBase profileListBG;
	protected List<PaperTextButton> profileButtons;
	protected TextMeshBase profileLabel;
	protected PaperTextButton profileLoadButton;
	protected PaperTextButton profileCancelButton;
	protected ScrollingGroup profileScrollGroup;
	protected PaperTextButton newProfileButton;
	protected PaperTextButton newProfileCancelButton;
	protected PaperTextButton newProfileLoginButton;
	protected SpriteBase newProfileBG;
	protected TextMeshBase newProfileLabel;
	protected TextMeshBase newProfileError;
	protected TextMeshBase newProfileLoginSeperator;
	protected String newProfileName = String.Empty;

	protected String username = String.Empty;
	protected String password = String.Empty;
	protected PaperTextButton loginButton;
	protected PaperTextButton loginCancelButton;
	protected SpriteBase loginBGBG;
	protected SpriteBase loginErrorBG;
	protected TextMeshBase loginUserLabel;
	protected TextMeshBase loginPasswordLabel;
	protected TextMeshBase loginError;
	protected PaperTextButton logChoiceHaveAccountButton;
	protected PaperTextButton logChoiceLinkAccountButton;
	
	protected PaperTextButton updateAvailableButton;
	protected TextMeshBase updateAvailableLabel;
	
	
	/// <summary>
	/// Write-only; sets the red error line under the new-profile name box.
	/// </summary>
	public String NewProfileErrorText
	{
		set { newProfileError.Text = value; }
	}	
	/// <summary>
	/// The paper backing behind the login error is shown only while the text is non-empty, so
	/// assigning String.Empty hides both.
	/// </summary>
	public String LoginErrorText
	{
		set {
			loginError.Text = value;
			loginErrorBG.Visible = (value != String.Empty);
		}
	}
	
	/// <summary>
	/// Single shared instance; set by CreateNew and reset to null in Destroy.
	/// </summary>
	protected static SplashPanel_OLD panelInstance;
	public static SplashPanel_OLD PanelInstance
	{
		get { return panelInstance; }
	}
	/// <summary>
	/// Must be assigned before RefreshPanel runs in profile_choose or profile_create mode, because
	/// both read it without a null check.
	/// </summary>
	public List<String> ProfileNames
	{
		get { return profileNames; }
		set { profileNames = value; }
	}
	
	#region DDGameObject overriden methods
	protected override void SetupDDGameObject()
	{
		// Set up 2DTools GameObject
		base.SetupDDGameObject();

		// Calling this prevents this Popup from being destroyed at any time (except exiting to desktop)
		this.RemoveOn = RemoveOnEnum.Never;
	}
	/// <summary>
	/// Returns the existing panel if there is one, otherwise builds it. PopulatePanel must run
	/// before RefreshPanel because the refresh positions and reads the widgets that PopulatePanel
	/// creates. The static field is set last, after the popup is registered with the event manager.
	/// </summary>
	public static SplashPanel_OLD CreateNew()
	{
		if (PanelInstance == null)
		{
			GameObject go = new GameObject();
			SplashPanel_OLD newSplashPanel = (SplashPanel_OLD)go.AddComponent(typeof(SplashPanel_OLD));
			
			newSplashPanel.PopulatePanel();
			newSplashPanel.RefreshPanel();
			
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newSplashPanel, 0.3f));
			panelInstance = newSplashPanel;
		}
		return panelInstance;
	}
	
	/// <summary>
	/// Creates every widget once. The background is 800 by 600 pixels drawn at 800/30 by 600/30
	/// world units, so one unit is 30 pixels and the panel is about 26.67 by 20 units; OnGUI
	/// depends on the same scale. Sub-panels that are not needed at start are placed at (-30, -30),
	/// outside that area, and RefreshPanel moves them in and out the same way.
	/// </summary>
	protected override void PopulatePanel()
	{
		// Brown text colour shared by the status, profile name and separator labels.
		Color SBROWN = new Color(0.24f, 0.12f, 0.00f);

		SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/SplashScreen",
			800, 600, 800.0f / 30.0f, 600.0f / 30.0f				));
		this.transform.position = new Vector3(0.0f, 0.0f, -8.0f);
		

		// Invisible button covering the whole background; RefreshPanel clears its events on each
		// refresh.
		bgButton = GhostButton.CreateNew(800.0f / 30.0f, 600.0f / 30.0f);
		AddChild(bgButton);
		bgButton.transform.localPosition = new Vector3(0.0f,
			0.0f, 0.0f);



		///// LOG IN	-	PROFILE CHOICE ///////////////////////////////////
		SpriteBase skyLogo = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/SplashScreen",
			new Vector4(636.0f, 805.0f, 1023.0f, 1023.0f), 12.9f, 7.26666666f);
		AddChild(skyLogo);
		skyLogo.transform.localPosition = new Vector3(13.76666666f,
			12.7333333f, 
			0.0f);

		// Entry box at 8 by 2 units; all the boxed sub-panels use the same sheet region and 12/26
		// border values, so they share one frame look.
		entryBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			2.0f, 
			12,12,26,26 );
		AddChild (entryBG);
		

		// Centred in the entry box: x = 8/2 - 7.5/2 = 0.25. Its text, tooltip and click event are
		// all replaced by RefreshPanel depending on whether an account is stored.
		entryLogButton = PaperTextButton.CreateNew(7.50f, 1, "Log in");
		entryBG.AddChild(entryLogButton);
		entryLogButton.transform.localPosition = new Vector3(entryBG.Width/2.0f - entryLogButton.Width/2.0f, 
			0.2f, -0.2f);

		entryLoginLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryBG.AddChild(entryLoginLabel);
		entryLoginLabel.Text = textManager.GetText("splash_header_username");
		entryLoginLabel.transform.localPosition = new Vector3(0.4f, entryBG.Height - 0.2f, -0.1f);

		entryLoginStatus = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryLoginStatus.DefaultColor = SBROWN;
		entryBG.AddChild(entryLoginStatus);
		entryLoginStatus.Text = textManager.GetText("splash_loading");
		// Offset by its own Height so the text sits 0.2 units above the box's bottom edge.
		entryLoginStatus.transform.localPosition = new Vector3(0.4f, 0.2f + entryLoginStatus.Height, -0.1f);
		
		
		// Paper sheet placed behind the box at z 0.05 and 0.25 units wider on each side, as a
		// backing for the box.
		SpriteBase flipUsername = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 1.5f + 1.25f);
		entryBG.AddChild(flipUsername);
		flipUsername.transform.localPosition = new Vector3(-0.25f, -0.5f, 0.05f);

		// Profiles
		
		profileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			1.8f, 
			12,12,26,26	);
		AddChild (profileBG);


		// Soundtrack button placed above the profile box; its two decorative sprites are children,
		// so they move with it.
		buttonOST = PaperTextButton.CreateNew(7f, 1, TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_SoundTrack"));
		profileBG.AddChild (buttonOST);
		Vector4 openbook = new Vector4(175, 603, 263, 653);
		SpriteBase spr_OSTMusic = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", openbook, 2.93333f, 1.66666f);
		buttonOST.AddChild (spr_OSTMusic);
		spr_OSTMusic.transform.localPosition = new Vector3 (buttonOST.Width-spr_OSTMusic.Width + 0.2f, (buttonOST.Height - spr_OSTMusic.Height) + 0.475f , -1f);
		
		openbook = new Vector4(76, 603, 172, 628);
		spr_OSTMusic = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", openbook, 3.2f , .8333f);
		buttonOST.AddChild (spr_OSTMusic);
		spr_OSTMusic.transform.localPosition = new Vector3 (0.2f, -.275f, -.01f);
				
		// y = profile box height plus about 0.97, which puts the button just above the profile
		// box.
		buttonOST.transform.localPosition = new Vector3 (.5f, (profileBG.Height + .9666666f) , -0.1f);
		buttonOST.AddEvent(InputEventType.MouseRelease, typeof(FindSoundTrackEvent));
		buttonOST.ButtonEnabled = true;
		
		changeProfileButton = PaperTextButton.CreateNew(2.00f, 1, textManager.GetText("splash_edit"));
		profileBG.AddChild(changeProfileButton);
		// Right-aligned: x = 8 - 2 - 0.4 = 5.6.
		changeProfileButton.transform.localPosition = new Vector3(profileBG.Width - changeProfileButton.Width - 0.4f, 
			0.2f, -0.2f);
		changeProfileButton.AddEvent(InputEventType.MouseClick, typeof(UILoadProfilePanelEvent));
		
		entryProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		profileBG.AddChild(entryProfileLabel);
		entryProfileLabel.Text = textManager.GetText("splash_header_profile");
		entryProfileLabel.transform.localPosition = new Vector3(0.4f, profileBG.Height - 0.2f, -0.1f);

		entryProfileName = TextMeshBase.CreateNew("fonts/DDCalli_18");
		entryProfileName.DefaultColor = SBROWN;
		profileBG.AddChild(entryProfileName);
		entryProfileName.Text = textManager.GetText("splash_loading");
		entryProfileName.transform.localPosition = new Vector3(0.4f, 0.2f + entryProfileName.Height, -0.1f);
		
		// Centred under the profile box: x = 8/2 - 7/2 = 0.5 and y = -1.5, its own height below
		// the box's bottom.
		entryPlayButton = PaperTextButton.CreateNew(7.00f, 1.5f, textManager.GetText("splash_button_play"), 3);
		profileBG.AddChild(entryPlayButton);
		entryPlayButton.transform.localPosition = new Vector3(profileBG.Width / 2.0f - entryPlayButton.Width/2.0f, 
			-entryPlayButton.Height, -0.3f);
		// Two MouseRelease handlers in this order: start a new kingdom, then close this panel. It
		// starts disabled; RefreshPanel enables it only when the profile name is not "default".
		entryPlayButton.AddEvent(InputEventType.MouseRelease, typeof(UIInitiateNewKingdom));
		entryPlayButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
		entryPlayButton.ButtonEnabled = false;
		entryPlayButton.Color = new Color(0.5f, 1.0f, 0.5f);
		
		SpriteBase flipProfile = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 4.25f);
		profileBG.AddChild(flipProfile);
		flipProfile.transform.localPosition = new Vector3(-0.25f, -2.0f, 0.05f);
		

		// Profile List
		profileListBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			6.0f, 
			12,12,26,26	);
		AddChild (profileListBG);

		profileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		profileListBG.AddChild(profileLabel);
		profileLabel.Text = textManager.GetText("System_ProfileChange");
		profileLabel.transform.localPosition = new Vector3(0.4f, profileListBG.Height - 0.2f, -0.1f);

		// Despite its field name this button shows the create-profile text and opens the
		// new-profile panel.
		profileLoadButton = PaperTextButton.CreateNew(4.00f, 1, textManager.GetText("Kingdom_profile_create"));
		profileListBG.AddChild(profileLoadButton);
		profileLoadButton.transform.localPosition = new Vector3(0.2f, 
			-profileLoadButton.Height, -0.2f);
		profileLoadButton.AddEvent(InputEventType.MouseClick, typeof(UIShowProfileCreatePanelEvent));
		
		profileCancelButton = PaperTextButton.CreateNew(3.00f, 1, textManager.GetText("Kingdom_cancel_button"), 3);
		profileListBG.AddChild(profileCancelButton);
		profileCancelButton.transform.localPosition = new Vector3(
			profileLoadButton.transform.localPosition.x + profileLoadButton.Width + 0.5f, 
			-profileCancelButton.Height, -0.2f);
		// Cancel returns to entry mode through the mode event rather than by moving panels
		// directly.
		profileCancelButton.AddEvent(InputEventType.MouseClick, typeof(UISetSplashModeEvent), splashScreenMode.entry);
		
		
		// Holds one row per profile; RefreshPanel clears and refills it each time the list is
		// shown.
		profileScrollGroup = ScrollingGroup.CreateNew(7.5f, 5, 5);
		profileListBG.AddChild(profileScrollGroup);
		profileScrollGroup.transform.localPosition = new Vector3(0.3f,
			0.2f, -0.1f);


		// Parked outside the background until profile_choose mode.
		profileListBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		
		SpriteBase flipProfileList = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 8.0f);
		profileListBG.AddChild(flipProfileList);
		flipProfileList.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
		
		
		// New Profile
		newProfileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			1.8f, 
			12,12,26,26	);
		AddChild (newProfileBG);

		newProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		newProfileBG.AddChild(newProfileLabel);
		newProfileLabel.Text = textManager.GetText("splash_header_newProfile");
		newProfileLabel.transform.localPosition = new Vector3(0.4f, newProfileBG.Height - 0.2f, -0.1f);

		newProfileButton = PaperTextButton.CreateNew(4.00f, 1, textManager.GetText("Kingdom_profile_create"), 3);
		newProfileBG.AddChild(newProfileButton);
		newProfileButton.transform.localPosition = new Vector3(0.2f, 
			-newProfileButton.Height, -0.3f);
		
		newProfileCancelButton = PaperTextButton.CreateNew(3.00f, 1, textManager.GetText("Kingdom_cancel_button"), 3);
		newProfileBG.AddChild(newProfileCancelButton);
		newProfileCancelButton.transform.localPosition = new Vector3(
			newProfileButton.transform.localPosition.x + newProfileButton.Width + 0.2f, 
			-newProfileCancelButton.Height, -0.3f);
		// Cancel goes back to the profile list; RefreshPanel enables it only when at least one
		// profile exists, since an empty list would send the user straight back here.
		newProfileCancelButton.AddEvent(InputEventType.MouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.profile_choose);
		
		newProfileLoginSeperator = TextMeshBase.CreateNew("fonts/DDCalli_18");
		newProfileLoginSeperator.DefaultColor = SBROWN;
		newProfileBG.AddChild(newProfileLoginSeperator);
		newProfileLoginSeperator.Text = "-- or --";
		// Centred horizontally and placed 0.2 units below the create button's y.
		newProfileLoginSeperator.transform.localPosition = new Vector3(
			newProfileBG.Width/2.0f - newProfileLoginSeperator.Width/2.0f,
			newProfileButton.transform.localPosition.y - 0.2f, 
			-0.1f);

		// Placed at z 1.0 (behind) and disabled; RefreshPanel brings it forward to z -0.3 and
		// enables it only when there are no profiles and no stored username.
		newProfileLoginButton = PaperTextButton.CreateNew(8, 2, textManager.GetText("splash_loginAccount"), 0);
		newProfileBG.AddChild(newProfileLoginButton);
		newProfileLoginButton.transform.localPosition = new Vector3(
			newProfileBG.Width/2.0f - newProfileLoginButton.Width/2.0f, 
			newProfileLoginSeperator.transform.localPosition.y - newProfileLoginSeperator.Height - newProfileLoginButton.Height - 0.2f, 
			1.0f);
		newProfileLoginButton.ButtonEnabled = false;
		newProfileLoginButton.AddEvent(InputEventType.MouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
		
		newProfileError = TextMeshBase.CreateNew("fonts/DDCalli_18"); 
		newProfileError.Width = 8.0f;
		newProfileError.DefaultColor = Color.red;
		newProfileBG.AddChild(newProfileError);
		newProfileError.Text = String.Empty;
		newProfileError.transform.localPosition = new Vector3(
			0.2f, 
			newProfileButton.transform.localPosition.y - 0.4f, -0.1f);
		
		newProfileBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);

		SpriteBase flipNewProfileName = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 2.50f + 1.25f);
		newProfileBG.AddChild(flipNewProfileName);
		flipNewProfileName.transform.localPosition = new Vector3(-0.25f, -1.5f, 0.05f);
		
		///// LOG IN	-	LOG IN CHOICE ///////////////////////////////////
		
		logChoiceHaveAccountButton = PaperTextButton.CreateNew(8.0f, 3.0f, textManager.GetText("splash_haveAccount"), 0);
		AddChild(logChoiceHaveAccountButton);
		logChoiceHaveAccountButton.transform.localPosition = new Vector3(
			-30.0f, -30.0f, 
			-0.3f);
		logChoiceHaveAccountButton.AddEvent(InputEventType.MouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);
		
		logChoiceLinkAccountButton = PaperTextButton.CreateNew(8.0f, 3.0f, textManager.GetText("splash_LinkAccount"), 1);
		logChoiceHaveAccountButton.AddChild(logChoiceLinkAccountButton);
		logChoiceLinkAccountButton.transform.localPosition = new Vector3(
			0f, -logChoiceHaveAccountButton.Height - 0.2f,  0.0f);

		///// LOG IN	-	LOG IN ///////////////////////////////////

		loginBGBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			1.8f, 
			12,12,26,26	);
		AddChild (loginBGBG);
		
		loginUserLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		loginBGBG.AddChild(loginUserLabel);
		loginUserLabel.Text = textManager.GetText("splash_header_email");
		loginUserLabel.transform.localPosition = new Vector3(0.4f, loginBGBG.Height - 0.2f, -0.1f);
		
		SpriteBase loginPasswordBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
			"textures/UI/panels/BPanelSheet01", 
			new Vector4(202, 2, 230, 54),
			8.0f, 
			1.8f, 
			12,12,26,26	);
		loginBGBG.AddChild (loginPasswordBG);
		// Placed directly under the e-mail box by its own height.
		loginPasswordBG.transform.localPosition = new Vector3(0.0f, -loginPasswordBG.Height, 0.0f);
		
		loginPasswordLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
		loginPasswordBG.AddChild(loginPasswordLabel);
		loginPasswordLabel.Text = textManager.GetText("splash_header_password");
		loginPasswordLabel.transform.localPosition = new Vector3(0.4f, loginPasswordBG.Height - 0.2f, -0.1f);
		
		loginButton = PaperTextButton.CreateNew(3.00f, 1, textManager.GetText("splash_button_login"), 3);
		loginBGBG.AddChild(loginButton);
		loginButton.transform.localPosition = new Vector3(0.2f, 
			loginPasswordBG.transform.localPosition.y - loginButton.Height,	-0.3f);
		
			

		loginCancelButton = PaperTextButton.CreateNew(3.00f, 1, textManager.GetText("Kingdom_cancel_button"), 3);
		loginBGBG.AddChild(loginCancelButton);
		loginCancelButton.transform.localPosition = new Vector3(
			loginButton.transform.localPosition.x + loginButton.Width + 0.4f, 
			loginButton.transform.localPosition.y, 
			-0.3f);
		// Events are cleared before the cancel event is added, so only the return-to-entry handler
		// remains.
		loginCancelButton.ClearAllEvents();
		loginCancelButton.AddEvent(InputEventType.MouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.entry);
		

		loginError = TextMeshBase.CreateNew("fonts/DDCalli_18");
		loginError.DefaultColor = Color.red;
		loginError.Width = 8.0f;
		loginBGBG.AddChild(loginError);
		loginError.Text = String.Empty;
		loginError.transform.localPosition = new Vector3(
			0.2f, 
			loginButton.transform.localPosition.y - 0.4f, 
			-0.1f);

		// Hidden until LoginErrorText is given non-empty text.
		loginErrorBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.25f, 1.25f + 1.75f);
		loginBGBG.AddChild(loginErrorBG);
		loginErrorBG.transform.localPosition = new Vector3(
			-0.25f, 
			loginError.transform.localPosition.y - 2.5f, 
			0.025f);
		loginErrorBG.Visible = false;
		
		
		loginBGBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);

		SpriteBase flipLogin = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 1.5f + 1.25f + 2.5f);
		loginBGBG.AddChild(flipLogin);
		flipLogin.transform.localPosition = new Vector3(-0.25f, -3.0f, 0.05f);

		///// UPDATER !! ////////
		updateAvailableButton = PaperTextButton.CreateNew(6, 1, "Check for Update");
		AddChild(updateAvailableButton);
		updateAvailableButton.transform.localPosition = new Vector3(
			0.2f, 
			this.Height - 0.2f - updateAvailableButton.Height, 
			3.0f);
		updateAvailableLabel = TextMeshBase.CreateNew("fonts/DDCalli_18"); 
		AddChild(updateAvailableLabel);
		updateAvailableLabel.Text = "Update Available";
		// The label is positioned while it still holds placeholder text so that its Height is
		// measured, then the text is cleared; SetUpdateStatus fills it later.
		updateAvailableLabel.transform.localPosition = new Vector3(
			updateAvailableButton.transform.localPosition.x + updateAvailableButton.Width + 0.2f, 
			updateAvailableButton.transform.localPosition.y + updateAvailableButton.Height / 2.0f + updateAvailableLabel.Height / 2.0f, 
			-0.1f);
		
		updateAvailableLabel.Text = String.Empty;
		
		// The update check is queued here; its outcome is expected through SetUpdateStatus.
		EventManager.AddEvent(new CheckForUpdateEvent());
	}
	
	/// <summary>
	/// Lays the panel out for the current mode. First it parks every sub-panel at (-30, -30) and
	/// resets the login error, then it brings in only the panel for the mode. The mode checks are
	/// separate ifs rather than else-ifs, so a check can change mode and let a later check handle
	/// it in the same call: profile_choose with no names falls into profile_create, and
	/// login_choice falls into login.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		Visible = true;
		IsBehind = false;
		
		// Remove button events and inits
		bgButton.ClearAllEvents();
		entryBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		profileBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		profileListBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		newProfileBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		loginError.Text = String.Empty;
		loginErrorBG.Visible = false;
		logChoiceHaveAccountButton.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		loginBGBG.transform.localPosition = new Vector3(-30.0f, -30.0f, 0.0f);
		
		// Specific initiations
		if (mode == splashScreenMode.entry)
		{
			entryPlayButton.ButtonEnabled = false;
			// Entry and profile boxes stacked on the right side: the entry box at y 0.7 and the
			// profile box 5 units above it.
			entryBG.transform.localPosition = new Vector3(18.1f, 0.7f, -0.2f);
			profileBG.transform.localPosition = new Vector3(18.1f, 5.7f, -0.2f);
			
			// Clearing before adding keeps repeated refreshes from stacking extra handlers on the
			// button.
			entryLogButton.ClearAllEvents();
			entryLogButton.ToolTip = String.Empty;

			entryProfileName.Text = InfoCarrier.GetInfoCarrier().ProfileName; 

			// An account counts as logged in only when both the username and the password hash
			// stored in InfoCarrier are non-empty.
			if (InfoCarrier.GetInfoCarrier().username != String.Empty && InfoCarrier.GetInfoCarrier().passwordHash != String.Empty)
			{
				entryLogButton.AddEvent(InputEventType.MouseRelease, typeof(LogoutGameEvent));
				
				String tempUsername = InfoCarrier.GetInfoCarrier().username;
				// Shows only the part before the first "@". The check is > 0, so a name that
				// starts with "@" (index 0) or contains none is shown whole.
				if (tempUsername.IndexOf("@") > 0)
				{
					tempUsername = tempUsername.Substring(0, tempUsername.IndexOf("@"));;
				}
				entryLoginStatus.Text = String.Empty;
				entryLogButton.Text = "Log out " + tempUsername;
				entryLogButton.ToolTip = "Log out of game-account.example";
			}
			else
			{
				entryLogButton.Text = "Log in";
				entryLogButton.AddEvent(InputEventType.MouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login_choice);
				entryLogButton.ToolTip = "You game-account.example account stores your saved games to the cloud and lets you play anywhere, including in-browser at www.game-account.example";
				
				entryLoginStatus.Text = String.Empty;
			}
			
			// Play is enabled for any profile name except the literal "default". It was disabled
			// above, so a refresh re-decides it each time.
			bool playActive = true;
			if (entryProfileName.Text == "default")
			{
				playActive = false;
			}
			if (playActive)
			{
				entryPlayButton.ButtonEnabled = true;
			}
			
		}
		// Profile List!
		if (mode == splashScreenMode.profile_choose)
		{
			// Centred horizontally: 800/60 is half the background width in units, about 13.33, so
			// a width-8 panel gets x of about 9.33; its top edge sits at y 12.
			profileListBG.transform.localPosition = new Vector3(
				(800.0f / 60.0f) - profileListBG.Width / 2.0f, 
				12.0f - profileListBG.Height, 
				-0.2f);
			int numProfiles = 0;
			bool noProfiles = true;
			// The rows are rebuilt from profileNames on each refresh; clearing first stops rows
			// from a previous refresh from piling up.
			profileScrollGroup.ClearScrollObjects();
			foreach (String name in profileNames)
			{
				PaperTextButton profileText = PaperTextButton.CreateNew(6.5f, 1, name, 0, "fonts/DDCalli_18");
				
				profileScrollGroup.AddScrollObject(profileText);
				// Clicking a name restarts with that profile; the name string is bound when the
				// row is built.
				profileText.AddEvent(InputEventType.MouseClick, typeof(RestartWithProfileEvent), name);
				
				SpriteBase deleteButtonSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
					new Vector4(528.0f, 80.0f, 549.0f, 101.0f), 0.70f, 0.70f);
				SpriteBase deleteButtonSpriteHover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
					new Vector4(551.0f, 80.0f, 572.0f, 101.0f), 0.70f, 0.70f);
				SpriteBase deleteButtonSpriteClick = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
					new Vector4(574.0f, 80.0f, 595.0f, 101.0f), 0.70f, 0.70f);
				// Three sprites for normal, hover and click states of a 0.7-unit delete button,
				// right-aligned inside the row with a 0.1 margin.
				ButtonBase deleteButton = ButtonBase.CreateNew(0.70f, 0.70f, 
					deleteButtonSprite, deleteButtonSpriteHover, deleteButtonSpriteClick);
				profileText.AddChild(deleteButton);
				deleteButton.transform.localPosition = new Vector3(profileText.Width - deleteButton.Width - 0.1f,
					0.1f, -0.5f);
				deleteButton.PlaySounds = false;
				// Deletion goes through a confirmation event that carries DeleteProfileEvent with
				// both the name and this row, the same pair removeProfileListing takes. The click
				// sound is queued as a separate event because PlaySounds is off.
				deleteButton.AddEvent(InputEventType.MouseClick, typeof(ConfirmChoiceEvent), textManager.GetText("Kingdom_profile_delete"), 
				                      typeof(DeleteProfileEvent), new object[] { name, profileText });
				deleteButton.AddEvent(InputEventType.MouseClick, typeof(AudioClickEvent), 0.0f);
							
				numProfiles++;
				noProfiles = false;
			}
			// With no profiles the list stays parked and the mode becomes profile_create, which
			// the next check handles in this same call.
			if (noProfiles)
			{
				profileListBG.transform.localPosition = new Vector3(
					-30.0f,
					-30.0f, 
					0.0f);
				mode = splashScreenMode.profile_create;
			}

		}
		// New Profile
		if (mode == splashScreenMode.profile_create)
		{
			newProfileBG.transform.localPosition = new Vector3(
				(800.0f / 60.0f) - newProfileBG.Width / 2.0f, 
				11.0f - newProfileBG.Height, 
				-0.2f);
			
			// Both optional controls start disabled and the login button pushed back to z 1.0; the
			// branches below restore whatever applies.
			newProfileCancelButton.ButtonEnabled = false;
			newProfileLoginButton.ButtonEnabled = false;
			newProfileLoginButton.transform.localPosition = new Vector3(
				newProfileLoginButton.transform.localPosition.x, 
				newProfileLoginButton.transform.localPosition.y, 
				1.0f);
			newProfileLoginSeperator.Visible = false;
			
			if (profileNames.Count > 0)
			{
				newProfileCancelButton.ButtonEnabled = true;
			}
			else
			{
				// The log-in shortcut is offered only when there are no profiles and no username
				// is stored.
				if (InfoCarrier.GetInfoCarrier().username == String.Empty)
				{
					newProfileLoginSeperator.Visible = true;
					newProfileLoginButton.ButtonEnabled = true;
					newProfileLoginButton.transform.localPosition = new Vector3(
						newProfileLoginButton.transform.localPosition.x, 
						newProfileLoginButton.transform.localPosition.y, 
						-0.3f);
				}
			}
			
		}
		
		if (mode == splashScreenMode.login_choice)
		{
			// Just enter username/password!
			mode = splashScreenMode.login;
		}
		if (mode == splashScreenMode.login)
		{
			loginBGBG.transform.localPosition = new Vector3(
				(800.0f / 60.0f) - loginBGBG.Width / 2.0f, 
				12.0f - loginBGBG.Height, 
				-0.2f);
			// Fills the box from the stored account only when it is empty, so text already typed
			// survives a refresh.
			if (username == String.Empty)
			{
				username = InfoCarrier.GetInfoCarrier().username;
			}
			loginCancelButton.ButtonEnabled = true;
			
		}
		
		// Temp for web release!
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			loginBGBG.transform.localPosition = new Vector3(
				0.0f, 0.0f, 5.0f);

			entryBG.transform.localPosition = new Vector3(
				0.0f, 0.0f, 5.0f);

			newProfileBG.transform.localPosition = new Vector3(
				0.0f, 0.0f, 5.0f);

			profileBG.transform.localPosition = new Vector3(
				0.0f, 0.0f, 5.0f);
				
			profileListBG.transform.localPosition = new Vector3(
				0.0f, 0.0f, 5.0f);
			
			bool playActive = true;
			if (entryProfileName.Text == "default")
			{
				playActive = false;
			}
			if (playActive)
			{
				// Fires the same start-and-close handlers that clicking Play would, without
				// waiting for input.
				entryPlayButton.FireEvent(InputEventType.MouseRelease);
			}
			
			if (mode == splashScreenMode.profile_create || mode == splashScreenMode.profile_choose)
			{
				EventManager.AddEvent(new CreateNewProfileEvent("demo"));
			}		
		}
	}

	/// <summary>
	/// Unity calls this for every GUI event, so the text boxes are redrawn and their returned text
	/// stored each time. Positions are converted from world units to screen pixels: GUIScale =
	/// pixelHeight / 600 and backX centres the 800-wide layout. For example a 1600 by 900 screen
	/// gives GUIScale 1.5 and backX (1600 - 1200) / 2 = 200. The y value uses 20 minus the world y
	/// because GUI coordinates grow downward.
	/// </summary>
	public void OnGUI()
	{
		if (!IsBehind)
		{
			if (mode == splashScreenMode.profile_create)
			{
				float GUIScale = Camera.mainCamera.pixelHeight / 600.0f;
				float backX = (Camera.mainCamera.pixelWidth - (800.0f * GUIScale)) / 2.0f;
				
				// World x times 30 gives background pixels, then scaling and the horizontal offset
				// give screen pixels; this uses the label's world position, so it assumes the
				// panel itself sits at world x 0.
				float x = (newProfileLabel.transform.position.x * 30.0f) * GUIScale + backX;
				float y = (20.0f - newProfileLabel.transform.position.y + (newProfileLabel.Height + 0.1f)) * 30.0f * GUIScale;
				
				float w = (newProfileBG.Width - 0.8f) * 30.0f * GUIScale;
				float h = 20.0f * GUIScale;
				newProfileName = GUI.TextField(new Rect (x, y, w, h), newProfileName);
				
				// The handler is rebuilt on every GUI call so the create event carries the name as
				// it currently stands; the text is bound when the event is added.
				newProfileButton.ClearAllEvents();
				newProfileButton.AddEvent(InputEventType.MouseRelease, typeof(CreateNewProfileEvent), newProfileName);
				
				Event e = Event.current;
				// Return also creates the profile directly and clears the previous error, without
				// going through the button.
				if (e.type == EventType.KeyUp && e.keyCode == KeyCode.Return) 
				{
					EventManager.AddEvent(new CreateNewProfileEvent(newProfileName));
					newProfileError.Text = String.Empty;
				}
			}
			if (mode == splashScreenMode.login)
			{
				float GUIScale = Camera.mainCamera.pixelHeight / 600.0f;
				float backX = (Camera.mainCamera.pixelWidth - (800.0f * GUIScale)) / 2.0f;
				
				// Both fields share the password label's x and differ only in y, each placed just
				// below its own label.
				float x = (loginPasswordLabel.transform.position.x * 30.0f) * GUIScale + backX;
				float usernameY = (20.0f - loginUserLabel.transform.position.y + (loginUserLabel.Height + 0.1f)) * 30.0f * GUIScale;
				float passwordY = (20.0f - loginPasswordLabel.transform.position.y + (loginPasswordLabel.Height + 0.1f)) * 30.0f * GUIScale;
				
				float w = (loginBGBG.Width - 0.8f) * 30.0f * GUIScale;
				float h = 20.0f * GUIScale;
				username = GUI.TextField(new Rect (x, usernameY, w, h), username);
				// The mask character is '*', taken as the first char of the string.
				password = GUI.PasswordField(new Rect (x, passwordY, w, h), password, "*"[0]);
				
				loginButton.ClearAllEvents();
				// As with the profile button, the handler is rebound on every GUI call so it
				// carries the current username and md5.MD5 of the current password instead of the
				// raw password text.
				loginButton.AddEvent(InputEventType.MouseRelease, typeof(LoginAttemptEvent), username, md5.MD5(password), true);
				
				Event e = Event.current;
				if (e.type == EventType.KeyUp && e.keyCode == KeyCode.Return) 
				{
					EventManager.AddEvent(new LoginAttemptEvent(username, md5.MD5(password), true));
					loginError.Text = String.Empty;
				}
			}
		}
	}
	
	/// <summary>
	/// Takes the name-and-row pair that each delete button's DeleteProfileEvent carries. It removes
	/// the name from the list and the row from the scroll group, scrolls back by one step, and
	/// destroys the row object last, after the group no longer references it.
	/// </summary>
	public void removeProfileListing(string _profileName, DDGameObject _object)
	{
		profileNames.Remove(_profileName);
		profileScrollGroup.RemoveScrollObject(_object);
		profileScrollGroup.Scroll(-1);
		_object.Destroy();
	}
	
	/// <summary>
	/// Clearing the static field first lets CreateNew build a new panel later; the closed event is
	/// queued before the base teardown runs.
	/// </summary>
	public override void Destroy()
	{
		panelInstance = null;
		EventManager.AddEvent(new UISplashScreenClosedEvent());
		base.Destroy();
	}
	
	// Update is called once per frame
	public void Update () 
	{
	}
	
	private void GiveSteamAccountLink()
	{
	}
	
	/// <summary>
	/// Brings the update button forward from z 3.0 to -0.3 and makes it open the given URL on
	/// release, replacing any earlier handlers; the label next to it shows the message.
	/// </summary>
	public void SetUpdateStatus(String _message, String _URL)
	{
		updateAvailableButton.transform.localPosition = new Vector3(
			updateAvailableButton.transform.localPosition.x, 
			updateAvailableButton.transform.localPosition.y, 
			-0.3f);
		updateAvailableButton.Text = "Update Available";
		updateAvailableButton.ClearAllEvents();
		updateAvailableButton.AddEvent(InputEventType.MouseRelease, typeof(UIOpenExternalLinkEvent), _URL);
		updateAvailableLabel.Text = _message;		
	}
	public void SetUpdateStatus()
	{
	}

	#endregion
}
