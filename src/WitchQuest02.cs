/// <summary>
/// Second witch accolade quest, on the warrior gateway dungeon with WarmongerAccolade. It rewards a
/// ManaFortitudePotionItem, queues WitchQuest03 when done, and shows the description as witch
/// speech on addition.
/// </summary>
public class WitchQuest02 : AccoladeQuestBase
{
    public WitchQuest02()
        : base()
    {
        active = true;
        hidden = false;
        accolade = typeof(WarmongerAccolade);
        dungeonType = typeof(WarriorGatewayDungeon);

        rewardItem = new ManaFortitudePotionItem();

        // Chains to WitchQuest03 through a QuestQueueEvent.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest03));

        name = TextManager.getTextManager().GetText("Quest_Witch02_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch02_Description");

        buildingPos = new UnityEngine.Vector2(5.7f, 8f);
    }

    /// <summary>
    /// This does the same as WitchQuest01's toast: nothing while hidden, otherwise a quest-added
    /// panel with one speech panel, and no call to base.DoAdditionToast.
    /// </summary>
    public override void DoAdditionToast()
    {
        if (!hidden)
        {
            System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
            SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);

            panels.Add(ToastInfoSpeechPanel.CreateNew(Description, witchSprite));

            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, panels)));
        }
    }
}
