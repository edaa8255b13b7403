using UnityEngine;

/// <summary>
/// An item's codex entry: its picture, name, description and explanation.
/// </summary>
public class CodexItemPanel : CodexBasePanel
{
	public static CodexItemPanel CreateNew(InventoryItem _item, float _width)
	{
		CodexItemPanel panel = new GameObject("CodexItemPanel").AddComponent<CodexItemPanel>();
		panel.Build(_item.Name, _item.CreateSprite(1.2f, 1.2f), (_item.Explanation != null && _item.Explanation.Length > 0) ? _item.Description + "\n" + _item.Explanation : _item.Description, _width);
		return panel;
	}
}
