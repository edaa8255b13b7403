/// <summary>
/// Advances the parent task by one for each ShopPickupEvent whose shop is marked spent; other
/// pickups change nothing.
/// </summary>
public class BuyItemTaskHandler: TaskHandlerBase
{
    public BuyItemTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(ShopPickupEvent));
	}
	
	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
        if (_event.shop.spent)
        {
            parentTask.CurrentNum += 1;
        }
	}
}
