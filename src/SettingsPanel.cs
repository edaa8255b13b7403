/*
 * Builds a single settings panel holding three sections: Gameplay, Visuals and Volume. Each
 * control is created with the event type it raises and its current value from InfoCarrier or
 * MusicManager. CreateNew builds the panel only the first time, keeping it in a static field.
 * Every call re-registers it as a popup, recentres it and refreshes it. Update keeps an opacity
 * preview tinted to the stored selector opacity. Destroy saves player prefs before the base
 * teardown.
 */
using System.Collections.Generic;
using UnityEngine;

public class SettingsPanel : InfoPanelBase {
    private InfoSection visuals;
    private InfoSection gameplay;
    private InfoSection volume;

    public SettingsPanel() {
    }

    private PaperTextButton closeButton;
    /// <summary>
    /// Shared instance returned by every CreateNew call; it is built only while this is null.
    /// </summary>
    private static SettingsPanel myPanel;
    private TextMeshBase heading;
    private SpriteBase headerSprite;
    private SpriteBase opacityBackground;
    private SpriteBase opacitySprite;

    public static SettingsPanel CreateNew() {
        // PopulatePanel and Visible run only on the first call. Later calls reuse the existing
        // children and settings controls as built.
        if (myPanel == null) {
            myPanel = new GameObject("Settings Panel").AddComponent<SettingsPanel>();
            myPanel.PopulatePanel();
            myPanel.Visible = true;
        }

        // Runs on every call, so reopening the panel registers it again, moves it to the centre
        // and refreshes it.
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(myPanel, 0.75f));
        myPanel.MoveToCenterOfScreen(-2f);
        myPanel.RefreshPanel();

        return myPanel;
    }

    protected override void PopulatePanel() {
        base.PopulatePanel();
        // Height is fixed before any layout, because the header, close button and background below
        // are positioned from it.
        Height = (Controls.TouchMode ? 12f : 15f);

        Dictionary<string, object> volChoices = new Dictionary<string, object>();
        volChoices.Add("0%", 0.0f);
        volChoices.Add("25%", 0.25f);
        volChoices.Add("50%", 0.5f);
        volChoices.Add("75%", 0.75f);
        volChoices.Add("100%", 1.0f);

        Dictionary<string, object> clickChoices = new Dictionary<string, object>();
        // Each choice dictionary maps a displayed label to the enum value a RadioGroup passes with
        // its event. Keys must be distinct, or Dictionary.Add throws.
        clickChoices.Add(textManager.GetText("Codex_Settings_EnemyButton_Normal"), EnemySelectEnum.Normal);
        clickChoices.Add(textManager.GetText("Codex_Settings_EnemyButton_Invert"), EnemySelectEnum.Inverted);
        Dictionary<string, object> dragChoices = new Dictionary<string, object>();
        dragChoices.Add("Deselect", DeselectOnMoveEnum.Deselect);
        dragChoices.Add("Keep Selected", DeselectOnMoveEnum.KeepSelected);
        Dictionary<string, object> radialModeChoice = new Dictionary<string, object>();
        radialModeChoice.Add("Enabled", RadialModeEnum.Enabled);
        radialModeChoice.Add("Disabled", RadialModeEnum.Disabled);
        Dictionary<string, object> filterChoices = new Dictionary<string, object>();
        filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Point"), FilterModeEnum.Point);
        filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Bilinear"), FilterModeEnum.Bilinear);
        filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Shader"), FilterModeEnum.Shader);

        float headingHeight = (Controls.TouchMode ? 9f : 12f);

        var volParentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 651, 194, 22, 22);
        var musicParentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 674, 194, 22, 22);
        var effectsParentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 697, 194, 22, 22);
        var opacityParentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 720, 194, 22, 22);

        visuals = InfoSection.CreateNew("Visuals", headingHeight,
            RadioGroup.CreateNew(7.5f, textManager.GetText("Codex_Settings_FilterMode"), typeof(FilterModeSetEvent), filterChoices, InfoCarrier.GetInfoCarrier().FilterMode),
            Slider.CreateNew(7.5f, 2.8f, false, "Selector Opacity:", typeof(SelectorOpacitySetEvent), InfoCarrier.GetInfoCarrier().SelectorOpacity, opacityParentSprite));

        // The enemy-button radio group appears only in mouse mode. Otherwise Gameplay holds just
        // the move and radial menu groups.
        gameplay = Controls.MouseMode ?
            InfoSection.CreateNew("Gameplay", headingHeight,
                RadioGroup.CreateNew(7.5f, textManager.GetText("Codex_Settings_EnemyButton"), typeof(ToggleInvertButtonEvent), clickChoices, InfoCarrier.GetInfoCarrier().EnemySelectButton),
                RadioGroup.CreateNew(7.5f, "On move:", typeof(ToggleDeselectOnMoveEvent), dragChoices, InfoCarrier.GetInfoCarrier().DeselectOnMoveMode),
                RadioGroup.CreateNew(7.5f, "Radial Menu:", typeof(SetRadialMenuEnabledEvent), radialModeChoice, InfoCarrier.GetInfoCarrier().RadialMenuMode)
            ) : InfoSection.CreateNew("Gameplay", headingHeight,
                RadioGroup.CreateNew(7.5f, "On move:", typeof(ToggleDeselectOnMoveEvent), dragChoices, InfoCarrier.GetInfoCarrier().DeselectOnMoveMode),
                RadioGroup.CreateNew(7.5f, "Radial Menu:", typeof(SetRadialMenuEnabledEvent), radialModeChoice, InfoCarrier.GetInfoCarrier().RadialMenuMode)
            );

        volume = InfoSection.CreateNew("Volume", headingHeight,
            Slider.CreateNew(7.5f, 2.3f, true, "Overall", typeof(VolumeSetEvent), InfoCarrier.GetInfoCarrier().VolumeMaster, volParentSprite),
            Slider.CreateNew(7.5f, 2.3f, true, "Music", typeof(MusicSetGlobalVolumeEvent), MusicManager.GetMusicManager().Volume, musicParentSprite),
            Slider.CreateNew(7.5f, 2.3f, true, "Effects", typeof(EffectsVolumeSetEvent), InfoCarrier.GetInfoCarrier().EffectsVolumeMaster, effectsParentSprite)
        );

        AddChild(gameplay);
        AddChild(visuals);
        AddChild(volume);
        // Sections sit side by side 8 units apart, each 7.5 wide. Their x positions are 0.25, 8.25
        // and 16.25.
        visuals.LocalPosition = new Vector3(0.25f, 0.25f);
        gameplay.LocalPosition = visuals.LocalPosition + new Vector3(8f, 0f);
        volume.LocalPosition = gameplay.LocalPosition + new Vector3(8f, 0f);
        // Example: 16.25 + 7.5 + 0.8 = 24.55 units wide. The header, close button and background
        // all read this value, so it must be set before them.
        Width = volume.LocalPosition.x + 7.5f + 0.8f; //7.5 is default width of section

        headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 1, 952, 546, 71);
        AddChild(headerSprite);
        // Centres the header horizontally and places its top 0.6 below the panel top. The heading
        // text is then centred inside the header.
        headerSprite.LocalPosition = new Vector3(HalfWidth - headerSprite.HalfWidth, Height - headerSprite.Height - 0.6f, -0.1f);
        heading = TextMeshBase.CreateNew("fonts/DDcalli_32", Color.white);
        headerSprite.AddChild(heading);
        heading.Text = textManager.GetText("Codex_Header_Settings");
        heading.LocalPosition = new Vector3(headerSprite.HalfWidth - heading.HalfWidth, 2f, -0.1f);

        closeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0);
        AddChild(closeButton);
        // Puts the close button in the top-right corner with a 0.2 margin. Releasing it raises
        // UIClosePanelEvent for this panel.
        closeButton.LocalPosition = new Vector3(Width - closeButton.Width - 0.2f, Height - 0.2f - closeButton.Height, -0.2f);
        closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

        opacityBackground = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 651, 373, 60, 60);
        AddChild(opacityBackground);
        // The preview box is raised from 1.1 to 4.1 when not in touch mode, matching the extra 3
        // units of Height.
        opacityBackground.LocalPosition = new Vector3(5.8f, Controls.TouchMode ? 1.1f :  4.1f, -0.25f);
        opacitySprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50179, 1.0666667f, 1.0666667f);
        opacityBackground.AddChild(opacitySprite);
        opacitySprite.LocalPosition = new Vector3(opacityBackground.HalfWidth - opacitySprite.HalfWidth, opacityBackground.HalfHeight - opacitySprite.HalfHeight, -0.1f);

        // The background is set last so it uses the final Width and Height.
        SetBackground(SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(Width, Height, 0));
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        DDGameObject.NormaliseTransform(transform);
    }

    public override void Update()
    {
        base.Update();

        // Reapplies the stored SelectorOpacity as the preview's alpha every frame, but only while
        // the panel's world x is positive.
        if (transform.position.x > 0)
        {
            opacitySprite.SetColor(new Color(1f,1f,1f, InfoCarrier.GetInfoCarrier().SelectorOpacity), 0f);
        }
    }
    public override void Destroy() {
        // Player prefs are saved before the base Destroy runs, so changes made in the panel are
        // written out when it closes.
        InfoCarrier.SavePlayerPrefs();
        base.Destroy();
    }
}
