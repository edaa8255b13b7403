/// <summary>
/// The panel handler of the old enemy selection panel (EnemySelectedInfoPanel_old): it works as
/// the current one does.
/// </summary>
public class EnemySelectInfoPanelHandler_old : EnemySelectInfoPanelHandler
{
    public EnemySelectInfoPanelHandler_old(EnemyInfoPanel _panel) : base(_panel)
    {
    }
}
