/// <summary>
/// The component CurrentCharPanel_old.CreateNew adds for the hero-setup panel; it keeps the older
/// panel's behaviour. Nothing calls CreateNew (README, "Parts no job reaches").
/// </summary>
public class CurrentCharPanel : CurrentCharPanel_old
{
}
