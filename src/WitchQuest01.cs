/// <summary>
/// First witch accolade quest, on the priest gateway dungeon with NoConversionAccolade. It rewards
/// an AntidotePotionItem and queues WitchQuest02 when done, and its addition toast shows the
/// description as witch speech.
/// </summary>
public class WitchQuest01 : AccoladeQuestBase
{
    public WitchQuest01()
        : base()
    {
        active = true;
        hidden = false;
        accolade = typeof(NoConversionAccolade);
        dungeonType = typeof(PriestGatewayDungeon);

        rewardItem = new AntidotePotionItem();

        // Registers a QuestQueueEvent carrying WitchQuest02, the next link in the witch chain.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest02));

        name = TextManager.getTextManager().GetText("Quest_Witch01_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch01_Description");

        buildingPos = new UnityEngine.Vector2(16f, 9f);
    }

    /// <summary>
    /// This toast is skipped while hidden, and base.DoAdditionToast is not called, so the base
    /// toast is replaced entirely.
    /// </summary>
    public override void DoAdditionToast()
    {
        if (!hidden)
        {
            System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();

            // The witch portrait sprite is rebuilt each time the toast runs.
            SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            panels.Add(ToastInfoSpeechPanel.CreateNew(Description, witchSprite));
            
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, panels)));
        }
    }
}
