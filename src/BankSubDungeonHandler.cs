/// <summary>
/// The bank set piece: Volschenk keeps the vault, and the vault's gold goes to whoever defeats
/// him.
/// </summary>
public class BankSubDungeonHandler : GameEventHandler
{
    public const int VaultGold = 50;

    public BankSubDungeonHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() != typeof(Volschenk))
            return;
        EventManager.AddEvent(new EarnGoldEvent(_event.player, VaultGold));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_BankVault"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(_event.enemy.ParentLevel, _event.enemy.GridPosX, _event.enemy.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
}
