public class AvatarWatcher : EnemyBase
{
	public AvatarWatcher(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AvatarWatcher" );
		spriteNumber = 8195;
		hueShift = 0.5f;

		// Peaceful: touching it raises AvatarWatcherEvent, whose handler speaks and removes it.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new AvatarWatcherEvent(this)));
	}
}
