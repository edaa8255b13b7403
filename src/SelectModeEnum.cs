/// <summary>
/// How clicks attack: Classic attacks on the first click (ClickHandler), Select selects the enemy
/// first (SelectionClickHandler). Reset means "not chosen yet".
/// </summary>
public enum SelectModeEnum
{
    Reset,
    Classic,
    Select
}
