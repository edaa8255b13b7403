using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Named, invisible marker on a piece of the interface, so animations can fly to it. The latest
/// anchor made with a name is the one InterfaceManager.GetInterfaceAnchor finds.
/// </summary>
public class InterfaceAnchor : DDGameObject
{
	private static Dictionary<string, InterfaceAnchor> anchors = new Dictionary<string, InterfaceAnchor>();

	/// <summary>
	/// World position of the anchor's centre.
	/// </summary>
	public Vector3 CenterPointWorld
	{
		get { return transform.position + new Vector3(Width / 2f, Height / 2f, 0f); }
	}

	public static InterfaceAnchor CreateNew(string _name, float _width, float _height)
	{
		GameObject anchorObject = new GameObject(_name);
		InterfaceAnchor anchor = (InterfaceAnchor)anchorObject.AddComponent(typeof(InterfaceAnchor));
		anchor.Width = _width;
		anchor.Height = _height;
		anchors[_name] = anchor;
		return anchor;
	}

	/// <summary>
	/// The anchor with the name, or null when there is none or it has been destroyed.
	/// </summary>
	public static InterfaceAnchor Find(string _name)
	{
		InterfaceAnchor anchor;
		if (anchors.TryGetValue(_name, out anchor) && anchor != null)
		{
			return anchor;
		}
		return null;
	}
}
