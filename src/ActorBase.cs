/// <summary>
/// Either side of a fight: the player or an enemy (both implement it).
/// </summary>
public interface ActorBase
{
}
