/*
 * A single reused panel shows whether master volume is on. Its background is one region of the
 * same sheet when InfoCarrier's VolumeMaster is above 0, and another region when it is 0 or less.
 * CreateNew builds the panel once at a fixed position and returns that cached instance on later
 * calls. Exists reports whether it has been built. The icon only changes when RefreshPanel is
 * called.
 */
using UnityEngine;

public class VolumeStatusPanel : InfoPanelBase {

    private static VolumeStatusPanel myPanel = null;
    public static bool Exists { get { return myPanel != null; } }

    protected override void SetupDDGameObject() {
        base.SetupDDGameObject();
        // The panel stays alive as the cached singleton, so its removal rule is Never.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static VolumeStatusPanel CreateNew() {
        if (myPanel == null) {
            GameObject PanelInstance = new GameObject();
            var newPanelComponent = PanelInstance.AddComponent(typeof(VolumeStatusPanel)) as VolumeStatusPanel;
            newPanelComponent.PopulatePanel();
            newPanelComponent.RefreshPanel();
            newPanelComponent.Visible = true;
            myPanel = newPanelComponent;
        }
        return myPanel;
    }

    protected override void PopulatePanel()
    {
        // Sets a provisional background and a fixed world position. In CreateNew, RefreshPanel
        // runs right after and replaces the background to match the current volume.
        SpriteBase Background = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(267f, 989f, 293f, 1009f), 0.8666667f, 0.6666667f);
		SetBackground(Background);

        transform.position = new Vector3(20.55f, 19.2f, -0.15f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // A VolumeMaster of exactly 0 falls to the else branch. Both regions are drawn at the same
        // 0.8666667 by 0.6666667 size, so the panel keeps its size.
        if (InfoCarrier.GetInfoCarrier().VolumeMaster > 0f)
        {
            SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(267f, 989f, 293f, 1009f), 0.8666667f, 0.6666667f);
            SetBackground(background);
        }
        else
        {
            SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(294f, 989f, 320f, 1009f), 0.8666667f, 0.6666667f);
            SetBackground(background);
        }
    }
}
