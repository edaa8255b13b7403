public class ChemistFindPacifist : EnemyBase
{
	public ChemistFindPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ChemistFindPacifist" );
		spriteNumber = 5124;
		hueShift = 0.15f;

		// Peaceful: touching it raises FindChemistEvent for the quest.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindChemistEvent(this)));
	}
}
