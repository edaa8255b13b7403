public class TinkerFindPacifist : EnemyBase
{
	public TinkerFindPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TinkerFindPacifist" );
		spriteNumber = 8199;
		hueShift = 0.2f;

		// Peaceful: touching it raises FindTinkerEvent for the quest.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindTinkerEvent(this)));
	}
}
