using System;

/// <summary>
/// Splits when hit: every blow that leaves the enemy alive spawns a spawnType enemy of the same
/// level next to it (EnemyBase.TakeDamage).
/// </summary>
public class SpawnEffect : AppliedEffect
{
    public Type spawnType;

    public SpawnEffect(EffectManager _effectManager) :
        this(_effectManager, null)
    {
    }

    public SpawnEffect(EffectManager _effectManager, Type _spawnType) :
        base(_effectManager)
    {
        spawnType = _spawnType;
        Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");
        spriteNum = 47289;
        borderStyle = 1;
    }
}
