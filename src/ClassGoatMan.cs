/// <summary>
/// A monster class: +5 maximum health and +2 maximum mana.
/// </summary>
public class ClassGoatMan : PlayerClass
{
    public ClassGoatMan()
    {
        name = TextManager.getTextManager().GetText("ClassName_GoatMan");
        description = TextManager.getTextManager().GetText("ClassDesc_GoatMan");
        spriteNumber = 4100;
        portraitName = "GoatMan";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Each maximum rises with its current value by the same amount, so neither health nor mana
        // ends further below its cap.
        _player.HealthMax += 5;
        _player.Health += 5;
        // Mana likewise: cap first, then current.
        _player.ManaMax += 2;
        _player.Mana += 2;
    }
}
