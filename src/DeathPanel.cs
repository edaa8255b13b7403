/*
 * Shows the death panel, instantiated from a preloaded prefab, with a blurb and one button that
 * fires DungeonDeathExitEvent. The event is raised either by clicking the button or through
 * PlayerInteract. CreateNew populates and refreshes the panel before returning it. RemoveOn is
 * Never, so the panel stays up until something else removes it.
 */
using UnityEngine;

/// <summary>
/// Displays the panel shown when the player dies, with a button that leaves the dungeon.
/// </summary>
public class DeathPanel : InfoPanelBase {
	public TextMeshBase exitText;
	public TextMeshBase itemName;
	public SpriteBase itemPortrait;
	public ButtonBase pickButton;
	
	public DungeonExitInteraction exit;
	
	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		// Set after the base setup so it overrides whatever removal mode the base assigns.
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static DeathPanel CreateNew() {
		GameObject panelObject = MonoBehaviour.Instantiate(SingletonBehaviour<ResourcePreloader>.instance.DeathPanelPrefab) as GameObject;
		DeathPanel p = panelObject.GetComponent<DeathPanel>();
		p.PopulatePanel();
		p.RefreshPanel();
		return p;
	}
	
	protected override void PopulatePanel() {
		SpriteBase paperSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29696, 6.9333334f, 9.6f);
        SetBackground(paperSprite);
        
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(exitText);
		exitText.Width = 5f;
		exitText.Text = textManager.GetText("DungeonDeath_Blurb");

		exitText.transform.localPosition = new Vector3(1.1f, 2.2f + exitText.Height,-0.2f);

		pickButton = PaperTextButton.CreateNew(5.6f, 1.1f, textManager.GetText("DungeonDeath_Button"), 1);
		pickButton.AddEvent(InputEventType.MouseRelease, typeof(DungeonDeathExitEvent));
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(0.55f, 0.7f, -0.2f);
	}
	
	/// <summary>
	/// Keyboard or controller interaction fires the same release event as a click, but only while
	/// the button is enabled.
	/// </summary>
	public override void PlayerInteract() {
		base.PlayerInteract();
		if(pickButton.ButtonEnabled)
			pickButton.FireEvent(InputEventType.MouseRelease);
	}
	
	public override void RefreshPanel() {
		base.RefreshPanel();
	}
}
