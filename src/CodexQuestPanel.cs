using UnityEngine;
using System.Text;

/// <summary>
/// The codex's quest page: the quests under way, each with its description; in a dungeon those of
/// the run, in the kingdom those of the kingdom.
/// </summary>
public class CodexQuestPanel : CodexBasePanel
{
	public static CodexQuestPanel CreateNew(bool _inGame, float _width)
	{
		CodexQuestPanel panel = new GameObject("CodexQuestPanel").AddComponent<CodexQuestPanel>();

		QuestManager questManager = _inGame ? GameManager.questManager : KingdomManager.questManager;
		StringBuilder body = new StringBuilder();
		if (questManager != null)
		{
			foreach (QuestBase quest in questManager.CurrentQuests)
			{
				if (quest.Hidden)
				{
					continue;
				}
				if (body.Length > 0)
				{
					body.Append("\n\n");
				}
				body.Append("!#0.24,0.12,0#!");
				body.Append(quest.Name);
				body.Append("\n!#w#!");
				body.Append(quest.Description);
			}
		}
		if (body.Length == 0)
		{
			body.Append(TextManager.Text("Codex_Quests_None"));
		}

		panel.Build(TextManager.Text("Codex_Quests_Header"), null, body.ToString(), _width);
		return panel;
	}
}
