using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// What a god likes (or, with _dislikes, hates): one line for each thing the player has found
/// out, the rest as question marks.
/// </summary>
public class CodexGodLikesPanel : CodexBasePanel
{
	public static CodexGodLikesPanel CreateNew(GodBase _god, List<string> _textKeys, bool _dislikes, float _width)
	{
		CodexGodLikesPanel panel = new GameObject("CodexGodLikesPanel").AddComponent<CodexGodLikesPanel>();

		HashSet<string> known = InfoCarrier.GetInfoCarrier().CodexEntries;
		StringBuilder body = new StringBuilder();
		foreach (string key in _textKeys)
		{
			bool found = false;
			if (known != null)
			{
				foreach (string entry in known)
				{
					if (entry.Contains(key))
					{
						found = true;
						break;
					}
				}
			}
			body.Append("- ");
			body.Append(found ? TextManager.Text(key) : TextManager.Text("Codex_God_Unknown"));
			body.Append("\n");
		}

		string header = _dislikes ? "Codex_God_Dislikes_Header" : "Codex_God_Likes_Header";
		panel.Build(string.Format(TextManager.Text(header), _god.Name), null, body.ToString().TrimEnd('\n'), _width);
		return panel;
	}
}
