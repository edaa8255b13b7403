/*
 * Builds a titled panel that wraps a set of child objects in a SectionBorder and stacks them top
 * to bottom. Both CreateNew overloads store the contents first and then call Setup, which sizes
 * the panel from those contents, creates the border and places each child. A null height means the
 * panel grows to fit its contents.
 */
using UnityEngine;

public class InfoSection : DDGameObject
{
	private SectionBorder border;
	private DDGameObject[] contents;
	
	public static InfoSection CreateNew(string _header, float _height, params DDGameObject[] _contents)
	{
		InfoSection stat = new GameObject("Info Section").AddComponent<InfoSection>();
		stat.contents = _contents;
		stat.Setup(_header, _height);
		return stat;
	}
	public static InfoSection CreateNew(string _header, params DDGameObject[] _contents)
	{
		InfoSection stat = new GameObject("Info Section").AddComponent<InfoSection>();
		stat.contents = _contents;
		stat.Setup(_header, null);
		return stat;
	}
	
	private void Setup(string _header, float? _height)
	{
		// Starts from 1.2666667 of header and padding space, then adds each child's height; with
		// no contents the panel is 0.6666667 wide and 1.2666667 tall.
		float smallestHeight = 1.2666667f;
		float biggestWidth = 0;
		for (int i = 0; i < contents.Length; i++)
		{
			if (contents[i].Width > biggestWidth)
				biggestWidth = contents[i].Width;
			smallestHeight += contents[i].Height;
		}
		Width = biggestWidth + 0.6666667f;
		Height = _height.HasValue ? _height.Value : smallestHeight ;
		
		border = SectionBorder.CreateNew(Width, Height, _header);
		AddChild(border);
		border.LocalPosition = Vector3.zero;
		
		// Children stack downward from just below the header; for Height 5 and child heights 1 and
		// 2, the first sits at y 4.1333333 - 1.1 = 3.0333333, the offset drops by 1.2, and the
		// second sits at 0.8333333.
		Vector3 contentOffset = new Vector3(0.33333334f, Height - 0.8666667f, -0.1f);
		for (int i = 0; i < contents.Length; i++)
		{
			AddChild(contents[i]);
			contents[i].LocalPosition = contentOffset + new Vector3(0, -contents[i].Height - 0.1f);
			contentOffset.y -= contents[i].Height + 0.2f;
		}
	}
}
