using UnityEngine;

/// <summary>
/// A credit: the text under its key.
/// </summary>
public class CodexCreditPanel : CodexBasePanel
{
	public static CodexCreditPanel CreateNew(string _creditKey, float _width)
	{
		CodexCreditPanel panel = new GameObject("CodexCreditPanel").AddComponent<CodexCreditPanel>();
		panel.Build(TextManager.Text(_creditKey + "_Title"), null, TextManager.Text(_creditKey), _width);
		return panel;
	}
}
