using UnityEngine;

/// <summary>
/// A status effect's codex entry: its icon, short name and codex description.
/// </summary>
public class CodexEffectsPanel : CodexBasePanel
{
	public static CodexEffectsPanel CreateNew(AppliedEffect _effect, float _width)
	{
		CodexEffectsPanel panel = new GameObject("CodexEffectsPanel").AddComponent<CodexEffectsPanel>();
		panel.Build(_effect.ShortDescription, _effect.GetSpriteCopy(false), (_effect.codexDescription != null && _effect.codexDescription.Length > 0) ? _effect.codexDescription : _effect.Description, _width);
		return panel;
	}
}
