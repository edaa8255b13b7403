/// <summary>
/// The rat monarch's perks are shown as effects, with two RatLifeEffect stacks (extra lives that
/// RaceRatMonarchHandler spends).
/// </summary>
public class ClassRatMonarch : PlayerClass
{
    public ClassRatMonarch()
    {
        name = TextManager.getTextManager().GetText("ClassName_RatMonarch");
        description = TextManager.getTextManager().GetText("ClassDesc_RatMonarch");
        spriteNumber = 4097;
        portraitName = "RatMonarch";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(RatAusterityEffect));
        _player.Effects.AddEffect(typeof(RatBreedingEffect));
        _player.Effects.AddEffect(typeof(RatConvertEffect));
        _player.Effects.AddEffect(typeof(RatLifeEffect));
        _player.Effects.AddEffect(typeof(RatLifeEffect));
        _player.Effects.AddEffect(typeof(RatLoyaltyEffect));
    }
}
