/// <summary>
/// Witch accolade quest on the berserker camp dungeon with WarmongerAccolade, adding ClassSorcerer
/// to classList and rewarding a DamageToManaPotionItem. WitchQuest05_Intro queues it, its
/// completion queues WitchQuest06_Intro, and its addition toast is the witch speech panel.
/// </summary>
public class WitchQuest05 : AccoladeQuestBase
{
    public WitchQuest05()
        : base()
    {
        active = true;
        hidden = false;
        // This is the only shown witch quest with a sorcerer entry; WitchQuest06 adds a priest
        // instead.
        classList.Add(typeof(ClassSorcerer));
        accolade = typeof(WarmongerAccolade);
        dungeonType = typeof(BerserkerCampDungeon);
        
        rewardItem = new DamageToManaPotionItem();
        
        // WitchQuest06_Intro lists BridgeTrollQuest01 as required before it queues WitchQuest06.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest06_Intro));
        
        name = TextManager.getTextManager().GetText("Quest_Witch05_Name");
        description = TextManager.getTextManager().GetText("Quest_Witch05_Description");
        
        buildingPos = new UnityEngine.Vector2(15.5f, 13f);
    }
    
    public override void DoAdditionToast()
    {
        // The toast is skipped while hidden and does not call base.DoAdditionToast.
        if (!hidden)
        {
            System.Collections.Generic.List<ToastInfoPanelBase> panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
            SpriteBase witchSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new UnityEngine.Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            
            panels.Add(ToastInfoSpeechPanel.CreateNew(Description, witchSprite));
            
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, panels)));
        }
    }
}
