public class TransmuterFindPacifist : EnemyBase
{
	public TransmuterFindPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TransmuterFindPacifist" );
		spriteNumber = 8193;
		hueShift = 0.2f;

		// Peaceful: touching it raises FindTransmuterEvent for the quest.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindTransmuterEvent(this)));
	}
}
