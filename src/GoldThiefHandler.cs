/// <summary>
/// When a GoldThiefBoss spawns, the player is renamed from the text table, tab panels refresh, and
/// gold is set to zero, with zero-amount experience and spend-gold events queued.
/// </summary>
public class GoldThiefHandler : GameEventHandler
{
	
	public GoldThiefHandler() : base(5)
	{
		typeList.Add(typeof(EnemySpawnEvent));
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldThiefBoss))
		{
			GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
			EventManager.AddEvent(new UIRefreshTabPanelsEvent());
			EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
			GameManager.player.Gold = 0;
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
		}
	}
}
