using UnityEngine;

/// <summary>
/// Follows the mouse pointer in world space, in front of the dungeon, so cursor animations and
/// dragged item pictures parented to it move with the pointer.
/// </summary>
public class MouseFollower : DDGameObject
{
	private const float FOLLOW_Z = -6f;

	public override void Update()
	{
		base.Update();
		if (Camera.main == null)
		{
			return;
		}
		Vector3 mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(mouseWorld.x, mouseWorld.y, FOLLOW_Z);
	}

	/// <summary>
	/// Removes whatever is attached to the pointer.
	/// </summary>
	public void Clear()
	{
		foreach (DDGameObject child in new System.Collections.Generic.List<DDGameObject>(GetChildren))
		{
			child.Destroy();
		}
	}
}
