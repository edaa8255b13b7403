/*
 * Builds a settings panel made of label rows, each with a SlideSelector on its right. Every
 * selector gets the event type it raises, a dictionary from displayed label to value, and the key
 * of the current value. That key is derived from InfoCarrier or MusicManager. PopulatePanel
 * creates and configures the controls, and RefreshPanel positions them. It stacks rows downward
 * from the heading in a fixed order and right-aligns each selector against its label. A close
 * button sits in the bottom-right corner.
 */
using System.Collections.Generic;
using UnityEngine;

public class SettingsPanel_old : InfoPanelBase
{
	public TextMeshBase lblSettings;
	public TextMeshBase lblVolume;
	public TextMeshBase lblEffectsVolume;
	public TextMeshBase lblMusicVolume;
	public TextMeshBase lblRadialSorting;
	public TextMeshBase lblSelectorOpacity;
	public TextMeshBase lblButtonSwap;
	public TextMeshBase lblDeselectOnMove;
	public TextMeshBase lblFilterMode;

	public PaperTextButton btnClose;

	public SlideSelector slideVolume;
	public SlideSelector slideEffectsVolume;
	public SlideSelector slideMusicVolume;
	public SlideSelector slideRadialSorting;
	public SlideSelector slideSelectorOpacity;
	public SlideSelector slideButtonSwap;
	public SlideSelector slideDeselectOnMove;
	public SlideSelector slideFilterMode;

	/// <summary>
	/// Sets the 10 by 14 background first, because the heading position and selector widths below
	/// are computed from Width and Height.
	/// </summary>
	protected override void PopulatePanel()
	{
		SpriteBase settingsPanBG = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(10f, 14f, 0);
		SetBackground(settingsPanBG);
		// Centres the panel on (13.333333, 10). With a 10 by 14 background this gives a local
		// position of (8.33, 3).
		transform.localPosition = new Vector3(13.333333f - Width/2f, 10 - Height/2, 0);

		Color darkSepiaColor = new Color(0.24f, 0.12f, 0.0f);

		lblSettings = TextMeshBase.CreateNew("fonts/DDcalli_32");
		AddChild(lblSettings);
		lblSettings.Text = textManager.GetText("Codex_Header_Settings");
		lblSettings.DefaultColor = darkSepiaColor;
		lblSettings.transform.localPosition = new Vector3(Width/2 - lblSettings.Width/2, Height - 0.2f, -0.1f);

		lblButtonSwap = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblButtonSwap.Text = textManager.GetText("Codex_Settings_EnemyButton");
		AddChild(lblButtonSwap);
		lblButtonSwap.DefaultColor = darkSepiaColor;

		lblDeselectOnMove = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblDeselectOnMove.Text = "On move:";
		AddChild(lblDeselectOnMove);
		lblDeselectOnMove.DefaultColor = darkSepiaColor;

		lblVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblVolume.Text = textManager.GetText("Codex_Settings_Volume");
		AddChild(lblVolume);
		lblVolume.DefaultColor = darkSepiaColor;

		lblEffectsVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblEffectsVolume.Text = textManager.GetText("Codex_Settings_Volume_Effects");
		AddChild(lblEffectsVolume);
		lblEffectsVolume.DefaultColor = darkSepiaColor;

		lblMusicVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblMusicVolume.Text = textManager.GetText("Codex_Settings_Volume_Music");
		AddChild(lblMusicVolume);
		lblMusicVolume.DefaultColor = darkSepiaColor;

		lblRadialSorting = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblRadialSorting.Text = textManager.GetText("Codex_Settings_DragMode");
		AddChild(lblRadialSorting);
		lblRadialSorting.DefaultColor = darkSepiaColor;

		lblSelectorOpacity = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblSelectorOpacity.Text = textManager.GetText("Codex_Settings_SelectorOpacity");
		AddChild(lblSelectorOpacity);
		lblSelectorOpacity.DefaultColor = darkSepiaColor;

		lblFilterMode = TextMeshBase.CreateNew("fonts/PortCred_20");
		lblFilterMode.Text = textManager.GetText("Codex_Settings_FilterMode");
		AddChild(lblFilterMode);
		lblFilterMode.DefaultColor = darkSepiaColor;

		// Padding is the widest of the three volume labels plus 0.4. Those three selectors share
		// this width so they line up. Example: label widths 2.1, 3.0 and 2.6 give padding 3.4 and
		// a selector width of 10 − 3.4 − 0.3 = 6.3.
		float padding = Mathf.Max(lblVolume.Width, lblEffectsVolume.Width);
		padding = Mathf.Max(padding, lblMusicVolume.Width);
		padding +=  0.4f;

		Dictionary<string, object> volChoices = new Dictionary<string, object>();
		volChoices.Add("0", 0.0f);
		volChoices.Add("1", 0.1f);
		volChoices.Add("2", 0.2f);
		volChoices.Add("3", 0.3f);
		volChoices.Add("4", 0.4f);
		volChoices.Add("5", 0.5f);
		volChoices.Add("6", 0.6f);
		volChoices.Add("7", 0.7f);
		volChoices.Add("8", 0.8f);
		volChoices.Add("9", 0.9f);
		volChoices.Add("10", 1.0f);

		// The selected key is the stored volume times 10, turned into a string, and it must equal
		// one of the keys "0" to "10". Example: 0.5 gives "5", while 0.55 gives "5.5", which is
		// not a key.
		string curOption = (InfoCarrier.GetInfoCarrier().VolumeMaster * 10).ToString();
		slideVolume = SlideSelector.CreateNew(typeof(VolumeSetEvent), volChoices, curOption, Width - padding - 0.3f,true);
		AddChild(slideVolume);
		slideVolume.DefaultTextColor = darkSepiaColor;

		Dictionary<string, object> volEffectsChoices = new Dictionary<string, object>();
		volEffectsChoices.Add("0", 0.0f);
		volEffectsChoices.Add("1", 0.1f);
		volEffectsChoices.Add("2", 0.2f);
		volEffectsChoices.Add("3", 0.3f);
		volEffectsChoices.Add("4", 0.4f);
		volEffectsChoices.Add("5", 0.5f);
		volEffectsChoices.Add("6", 0.6f);
		volEffectsChoices.Add("7", 0.7f);
		volEffectsChoices.Add("8", 0.8f);
		volEffectsChoices.Add("9", 0.9f);
		volEffectsChoices.Add("10", 1.0f);

		curOption = (InfoCarrier.GetInfoCarrier().EffectsVolumeMaster * 10).ToString();
		slideEffectsVolume = SlideSelector.CreateNew(typeof(EffectsVolumeSetEvent), volEffectsChoices, curOption, Width - padding - 0.3f, true);
		AddChild(slideEffectsVolume);
		slideEffectsVolume.DefaultTextColor = darkSepiaColor;

		Dictionary<string, object> volMusicChoices = new Dictionary<string, object>();
		volMusicChoices.Add("0", 0.0f);
		volMusicChoices.Add("1", 0.1f);
		volMusicChoices.Add("2", 0.2f);
		volMusicChoices.Add("3", 0.3f);
		volMusicChoices.Add("4", 0.4f);
		volMusicChoices.Add("5", 0.5f);
		volMusicChoices.Add("6", 0.6f);
		volMusicChoices.Add("7", 0.7f);
		volMusicChoices.Add("8", 0.8f);
		volMusicChoices.Add("9", 0.9f);
		volMusicChoices.Add("10", 1.0f);

		// Defaults to "10" when there is no MusicManager; otherwise the key comes from its Volume
		// in the same way as the other volume sliders.
		curOption = "10";
		if(MusicManager.GetMusicManager() != null) {
			curOption = (MusicManager.GetMusicManager().Volume * 10).ToString();
		}

		slideMusicVolume = SlideSelector.CreateNew(typeof(MusicSetGlobalVolumeEvent), volMusicChoices, curOption, Width - padding - 0.3f, true);
		AddChild(slideMusicVolume);
		slideMusicVolume.DefaultTextColor = darkSepiaColor;


		Dictionary<string, object> radialChoices = new Dictionary<string, object>();
		radialChoices.Add(textManager.GetText("Codex_Settings_DragMode_Off"), DragModeEnum.Off);
		radialChoices.Add(textManager.GetText("Codex_Settings_DragMode_Cross"), DragModeEnum.Cross);
		radialChoices.Add(textManager.GetText("Codex_Settings_DragMode_Clockwise"), DragModeEnum.Clockwise);

		// Starts from the Off label and switches to Clockwise or Cross when InfoCarrier holds that
		// mode. The label comes from the same textManager key as the dictionary entry, so it
		// matches a key.
		curOption = textManager.GetText("Codex_Settings_DragMode_Off");
		if (InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Clockwise)
		{
			curOption = textManager.GetText("Codex_Settings_DragMode_Clockwise");
		}
		if (InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Cross)
		{
			curOption = textManager.GetText("Codex_Settings_DragMode_Cross");
		}
		// Selectors in the non-volume rows are sized from their own label: Width minus label width
		// minus 0.6.
		slideRadialSorting = SlideSelector.CreateNew(typeof(ToggleDragModeEvent), radialChoices, curOption, Width - lblRadialSorting.Width - 0.6f, true);
		AddChild(slideRadialSorting);
		slideRadialSorting.DefaultTextColor = darkSepiaColor;


		Dictionary<string, object> opacityChoices = new Dictionary<string, object>();
		opacityChoices.Add("0%", 0.0f);
		opacityChoices.Add("25%", 0.25f);
		opacityChoices.Add("50%", 0.50f);
		opacityChoices.Add("75%", 0.75f);
		opacityChoices.Add("100%", 1.00f);

		// Builds the key as a percentage. Example: 0.25 gives "25%" and 1.0 gives "100%". Values
		// between the five steps give a string that is not among the keys.
		curOption = (InfoCarrier.GetInfoCarrier().SelectorOpacity*100).ToString() + "%";
		slideSelectorOpacity = SlideSelector.CreateNew(typeof(SelectorOpacitySetEvent), opacityChoices, curOption, Width - lblSelectorOpacity.Width - 0.6f, true);
		AddChild(slideSelectorOpacity);
		slideSelectorOpacity.DefaultTextColor = darkSepiaColor;

		Dictionary<string, object> enemyButtonChoices = new Dictionary<string, object>();
     	enemyButtonChoices.Add(textManager.GetText("Codex_Settings_EnemyButton_Normal"),EnemySelectEnum.Normal);
     	enemyButtonChoices.Add(textManager.GetText("Codex_Settings_EnemyButton_Invert"),EnemySelectEnum.Inverted);

		// Starts from Normal and switches to the Invert label only when InfoCarrier holds
		// Inverted.
		curOption = textManager.GetText("Codex_Settings_EnemyButton_Normal");
		if (InfoCarrier.GetInfoCarrier().EnemySelectButton == EnemySelectEnum.Inverted)
		{
			curOption = textManager.GetText("Codex_Settings_EnemyButton_Invert");
		}
		slideButtonSwap = SlideSelector.CreateNew(typeof(ToggleInvertButtonEvent), enemyButtonChoices, curOption, Width - lblButtonSwap.Width - 0.6f, true);
		AddChild(slideButtonSwap);
		slideButtonSwap.DefaultTextColor = darkSepiaColor;

		Dictionary<string, object> deselectOnMoveChoices = new Dictionary<string, object>();
		deselectOnMoveChoices.Add("Deselect", DeselectOnMoveEnum.Deselect);
		deselectOnMoveChoices.Add("Keep Selected", DeselectOnMoveEnum.KeepSelected);

		// These labels are literal strings rather than textManager lookups, so the selected key
		// must match the dictionary keys exactly.
		curOption = "Deselect";
		if (InfoCarrier.GetInfoCarrier().DeselectOnMoveMode == DeselectOnMoveEnum.KeepSelected)
		{
			curOption = "Keep Selected";
		}
		slideDeselectOnMove = SlideSelector.CreateNew(typeof(ToggleDeselectOnMoveEvent), deselectOnMoveChoices, curOption, Width - lblDeselectOnMove.Width - 0.6f, true);
		AddChild(slideDeselectOnMove);
		slideDeselectOnMove.DefaultTextColor = darkSepiaColor;

		Dictionary<string, object> filterChoices = new Dictionary<string, object>();
		filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Point"), FilterModeEnum.Point);
		filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Bilinear"), FilterModeEnum.Bilinear);
		filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Shader"), FilterModeEnum.Shader);

		// Starts from Point and switches to Bilinear or Shader when InfoCarrier holds that filter
		// mode.
		curOption = textManager.GetText("Codex_Settings_FilterMode_Point");
		if (InfoCarrier.GetInfoCarrier().FilterMode == FilterModeEnum.Bilinear)
		{
			curOption = textManager.GetText("Codex_Settings_FilterMode_Bilinear");
		}
		if (InfoCarrier.GetInfoCarrier().FilterMode == FilterModeEnum.Shader)
		{
			curOption = textManager.GetText("Codex_Settings_FilterMode_Shader");
		}
		slideFilterMode = SlideSelector.CreateNew(typeof(FilterModeSetEvent), filterChoices, curOption, Width - lblFilterMode.Width - 0.6f, true);
		AddChild(slideFilterMode);
		slideFilterMode.DefaultTextColor = darkSepiaColor;

		btnClose = PaperTextButton.CreateNew (3f, 1f, textManager.GetText("BuildingPanel_close"), 0);
		AddChild(btnClose);
		// The close button sits in the bottom-right corner with a 0.2 margin.
		btnClose.transform.localPosition = new Vector3(Width-btnClose.Width-0.2f, 0.2f, -0.2f);
		btnClose.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
	}

	/// <summary>
	/// Overrides the base player interaction with an empty body, so nothing happens here on
	/// interaction.
	/// </summary>
	public override void PlayerInteract()
	{
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// Recentres the heading horizontally 0.2 below the top. Every row below takes its y from
		// the row above it.
		lblSettings.transform.localPosition = new Vector3(Width/2 - lblSettings.Width/2, Height - 0.2f, -0.1f);

		// Rows are placed in this order, not in creation order: filter, enemy button, drag mode,
		// on move, opacity, volume, effects, music. Each label sits at x 0.4 and 0.5 below the
		// previous label. The two-value Vector3 leaves its z at 0. Example: heading at 13.8 with
		// height 1 puts this label at 12.3.
		lblFilterMode.transform.localPosition = new Vector3(0.4f, lblSettings.transform.localPosition.y - lblSettings.Height - 0.5f);
		// Right-aligns the selector 0.2 from the edge. It is lowered by half the label height plus
		// half its own height relative to the label's y. Every row below repeats this pattern.
		slideFilterMode.transform.localPosition = new Vector3(Width - slideFilterMode.Width - 0.2f, lblFilterMode.transform.localPosition.y - lblFilterMode.Height/2f - slideFilterMode.Height/2f, -0.1f);

		lblButtonSwap.transform.localPosition = new Vector3(0.4f, lblFilterMode.transform.localPosition.y - lblFilterMode.Height - 0.5f);
		slideButtonSwap.transform.localPosition = new Vector3(Width - slideButtonSwap.Width - 0.2f, lblButtonSwap.transform.localPosition.y - lblButtonSwap.Height/2f - slideButtonSwap.Height/2f, -0.1f);

		lblRadialSorting.transform.localPosition = new Vector3(0.4f, lblButtonSwap.transform.localPosition.y - lblButtonSwap.Height - 0.5f);
		slideRadialSorting.transform.localPosition = new Vector3(Width - slideRadialSorting.Width - 0.2f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height/2f - slideRadialSorting.Height/2f, -0.1f);

		lblDeselectOnMove.transform.localPosition = new Vector3(0.4f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height - 0.5f);
		slideDeselectOnMove.transform.localPosition = new Vector3(Width - slideDeselectOnMove.Width - 0.2f, lblDeselectOnMove.transform.localPosition.y - lblDeselectOnMove.Height/2f - slideDeselectOnMove.Height/2f, -0.1f);

		lblSelectorOpacity.transform.localPosition = new Vector3(0.4f, lblDeselectOnMove.transform.localPosition.y - lblDeselectOnMove.Height - 0.5f);
		slideSelectorOpacity.transform.localPosition = new Vector3(Width - slideSelectorOpacity.Width - 0.2f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height/2f - slideSelectorOpacity.Height/2f, -0.1f);

		lblVolume.transform.localPosition = new Vector3(0.4f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height - 0.5f);
		slideVolume.transform.localPosition = new Vector3(Width - slideVolume.Width - 0.2f, lblVolume.transform.localPosition.y - lblVolume.Height/2f - slideVolume.Height/2f, -0.1f);

		lblEffectsVolume.transform.localPosition = new Vector3(0.4f, lblVolume.transform.localPosition.y - lblVolume.Height - 0.5f);
		slideEffectsVolume.transform.localPosition = new Vector3(Width - slideEffectsVolume.Width - 0.2f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height/2f - slideEffectsVolume.Height/2f, -0.1f);

		lblMusicVolume.transform.localPosition = new Vector3(0.4f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height - 0.5f);
		slideMusicVolume.transform.localPosition = new Vector3(Width - slideMusicVolume.Width - 0.2f, lblMusicVolume.transform.localPosition.y - lblMusicVolume.Height/2f - slideMusicVolume.Height/2f, -0.1f);


		// Visible is only set here, so the panel appears once RefreshPanel runs.
		Visible = true;
	}
}
