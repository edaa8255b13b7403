/// <summary>
/// Witch accolade quest on the rock garden dungeon with MaxLevelAccolade, rewarding a
/// StrengthPotionItem. WitchQuest04_Intro queues it, its completion queues WitchQuest05_Intro, and
/// its addition toast is the witch speech panel with the description.
/// </summary>
public class WitchQuest04 : AccoladeQuestBase
{
    
    public WitchQuest04()
        : base()
    {
        active = true;
        hidden = false;
        accolade = typeof(MaxLevelAccolade);
        dungeonType = typeof(RockGardenDungeon);
        
        rewardItem = new StrengthPotionItem();
        
        // Queues the intro multi-quest rather than WitchQuest05 itself, and that intro lists
        // CultQuest01 as required.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest05_Intro));
        
        name = TextManager.getTextManager().GetText("Quest_Witch04_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch04_Description");
        
        buildingPos = new UnityEngine.Vector2(8.7f, 12.5f);
    }
    
    /// <summary>
    /// The toast is skipped while hidden, and base.DoAdditionToast is not called.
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
