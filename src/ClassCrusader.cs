/// <summary>
/// Builds momentum with each melee blow and loses it when hurt (CrusaderMomentumEffect,
/// ClassCrusaderHandler); melee damage gains the momentum as a bonus percentage.
/// </summary>
public class ClassCrusader : PlayerClass
{
    public ClassCrusader()
    {
        name = TextManager.getTextManager().GetText("ClassName_Crusader");
        description = TextManager.getTextManager().GetText("ClassDesc_Crusader");
        spriteNumber = 4108;
        portraitName = "Crusader";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(CrusaderMomentumEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassCrusaderHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        if (_player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
            return ((CrusaderMomentumEffect)_player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
        }
        return 0f;
    }
}
