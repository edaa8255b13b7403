/// <summary>
/// Sprite numbers of the god effect icons that sit beyond the shared boon icons, one enum a god.
/// Binlor, Dracul, Taurog and Tikki Tooki pass their numbers (52230, 52231, 52237, 52238) directly.
/// </summary>
public class EffectImageTables
{
    public enum EarthmotherAdditionalTiles
    {
        GodBuff = 52232
    }

    public enum GlowingGuardianAdditionalTiles
    {
        GodBuff = 52233
    }

    public enum JehoraJeheyuAdditionalTiles
    {
        GodBuff = 52234
    }

    public enum MysteraAnnurAdditionalTiles
    {
        GodBuff = 52235
    }
}
