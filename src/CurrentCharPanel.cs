/// <summary>
/// The hero-setup panel as the kingdom makes it (CurrentCharPanel_old.CreateNew adds this
/// component); it keeps the older panel's behaviour.
/// </summary>
public class CurrentCharPanel : CurrentCharPanel_old
{
}
