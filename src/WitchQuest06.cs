/// <summary>
/// Last shown witch accolade quest, on the spawn cave dungeon with PotionAccolade and a ClassPriest
/// entry in classList. It sets no reward item and registers no completion event, so no further
/// quest is queued from here. It overrides both toasts, showing the description on addition and a
/// fixed completion line on completion, each as witch speech.
/// </summary>
public class WitchQuest06 : AccoladeQuestBase
{
    public WitchQuest06()
        : base()
    {
        active = true;
        hidden = false;
        classList.Add(typeof(ClassPriest));
        accolade = typeof(PotionAccolade);
        dungeonType = typeof(SpawnCaveDungeon);
        
        name = TextManager.getTextManager().GetText("Quest_Witch06_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch06_Description");
        
        buildingPos = new UnityEngine.Vector2(3.3f, 5.5f);
    }
    
    /// <summary>
    /// The completion toast runs without a hidden check and uses ToastQuestPanel rather than the
    /// quest-added panel.
    /// </summary>
    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
        SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);

        // The completion text comes from the Quest_Witch06_Complete key.
        panels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch06_Complete"), witchSprite));
		
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }

    public override void DoAdditionToast()
    {
        // Addition is skipped while hidden, and base.DoAdditionToast is not called.
        if (!hidden)
        {
            System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
            SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);

            panels.Add(ToastInfoSpeechPanel.CreateNew(Description, witchSprite));

            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, panels)));
        }
    }
}
