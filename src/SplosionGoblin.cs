public class SplosionGoblin : EnemyBase
{
	public SplosionGoblin(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SplosionGoblin" );
		spriteNumber = 5123;
		hueShift = 0.6f;

		// Peaceful: touching it raises SplosionEvent, where it talks and hands over its item.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new SplosionEvent(this)));
	}
}
