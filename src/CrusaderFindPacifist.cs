public class CrusaderFindPacifist : EnemyBase
{
	public CrusaderFindPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_CrusaderFindPacifist" );
		spriteNumber = 5134;
		hueShift = 0.6f;

		// Peaceful: touching it raises FindCrusaderEvent for the quest.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindCrusaderEvent(this)));
	}
}
