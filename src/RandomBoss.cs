public class RandomBoss : EnemyBoss
{
	public RandomBoss(int _level)
		:base( _level)
	{
		// Stands for a boss picked when the dungeon is built; it only shows as the random-boss icon.
		showCodex = false;

		name = textManager.GetText( "Dungeon_BossRandom" );
		spriteNumber = 5135;
	}
}
