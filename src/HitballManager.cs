/// <summary>
/// The manager of the hit-ball court: a peaceful bandit who offers the arena fights. Touching him
/// raises HitBallSubDungeonEvent (HitBallSubDungeonHandler).
/// </summary>
public class HitballManager : EnemyBase
{
	public HitballManager(int _level)
		:base( _level)
	{
		showCodex = false;
		name = textManager.GetText( "EnemyName_HitballManager" );
		spriteNumber = 5120;

		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new HitBallSubDungeonEvent(this)));
		Effects.AddEffect(typeof(NoExperienceEffect));
	}
}
