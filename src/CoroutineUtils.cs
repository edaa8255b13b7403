/// <summary>
/// Runs coroutines that must outlive the scene that starts them (saving and loading).
/// </summary>
public class CoroutineUtils : AutoSingletonBehaviour<CoroutineUtils>
{
}
