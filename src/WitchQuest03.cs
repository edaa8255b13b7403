/// <summary>
/// Third witch accolade quest, on the wizard gateway dungeon with CheekyAccolade and no reward
/// item, whose completion queues WitchHutQuest2. It overrides both toasts, showing the description
/// on addition and a fixed completion line on completion, each as witch speech.
/// </summary>
public class WitchQuest03 : AccoladeQuestBase
{
    public WitchQuest03()
        : base()
    {
        active = true;
        hidden = false;
        accolade = typeof(CheekyAccolade);
        dungeonType = typeof(WizardGatewayDungeon);

        // Queues WitchHutQuest2 rather than WitchQuest04, which is queued by WitchQuest04_Intro
        // instead.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchHutQuest2));

        name = TextManager.getTextManager().GetText("Quest_Witch03_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch03_Description");

        buildingPos = new UnityEngine.Vector2(10.5f, 12.5f);
    }

    /// <summary>
    /// The completion toast has no hidden check and uses ToastQuestPanel, while the addition toast
    /// uses ToastQuestAddedPanel.
    /// </summary>
    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
        SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);

        // The text comes from the Quest_Witch03_Complete key, not from the quest description.
        panels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Witch03_Complete"), witchSprite));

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
