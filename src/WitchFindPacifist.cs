public class WitchFindPacifist : EnemyBase
{
	public WitchFindPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_WitchFindPacifist" );
		spriteNumber = 5124;
		hueShift = 0.85f;

		// Peaceful: touching it raises FindWitchEvent for the quest.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindWitchEvent(this)));
	}
}
