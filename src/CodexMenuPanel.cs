using UnityEngine;

/// <summary>
/// The codex's contents page: a heading and a button for each chapter, turning to its first page.
/// </summary>
public class CodexMenuPanel : CodexBasePanel
{
	protected InfoPanelBase codex;
	protected bool inGame;

	private static readonly CodexCategoryEnum[] CHAPTERS = new CodexCategoryEnum[]
	{
		CodexCategoryEnum.races, CodexCategoryEnum.classes, CodexCategoryEnum.effects_player, CodexCategoryEnum.glyphs,
		CodexCategoryEnum.items, CodexCategoryEnum.bosses, CodexCategoryEnum.effects_enemy, CodexCategoryEnum.gods,
		CodexCategoryEnum.credits
	};

	private static readonly string[] CHAPTER_KEYS = new string[]
	{
		"Codex_Menu_Races", "Codex_Menu_Classes", "Codex_Menu_PlayerStatuses", "Codex_Menu_Glyphs",
		"Codex_Menu_Items", "Codex_Menu_Bosses", "Codex_Menu_EnemyStatuses", "Codex_Menu_Gods",
		"Codex_Menu_Credits"
	};

	protected const float BUTTON_HEIGHT = 0.9f;
	protected const float BUTTON_GAP = 0.15f;

	public static CodexMenuPanel CreateNew(bool _inGame, float _width, InfoPanelBase _codex)
	{
		CodexMenuPanel panel = new GameObject("CodexMenuPanel").AddComponent<CodexMenuPanel>();
		panel.inGame = _inGame;
		panel.codex = _codex;
		panel.Build(TextManager.Text("Codex_Menu_Contents"), null, string.Empty, _width);

		// The chapter buttons hang under the heading; the entry grows to hold them.
		float buttonsHeight = CHAPTERS.Length * (BUTTON_HEIGHT + BUTTON_GAP);
		float top = panel.height - panel.titleText.Height - TITLE_GAP;
		panel.height += buttonsHeight;
		foreach (DDGameObject child in panel.GetChildren)
		{
			Vector3 position = child.transform.localPosition;
			child.transform.localPosition = new Vector3(position.x, position.y + buttonsHeight, position.z);
		}
		top += buttonsHeight;

		for (int i = 0; i < CHAPTERS.Length; i++)
		{
			// The chapter names carry the codex's counts as {0}/{1}; the contents show the name only.
			string label = TextManager.Text(CHAPTER_KEYS[i]);
			if (label.IndexOf('{') >= 0)
			{
				label = label.Substring(0, label.IndexOf('{')).Trim();
			}
			PaperTextButton button = PaperTextButton.CreateNew(_width, BUTTON_HEIGHT, label, 0, "fonts/DDCalli_18");
			button.AddEvent(InputEventType.MouseRelease, typeof(CodexSetPageEvent), CHAPTERS[i], 0);
			panel.AddChild(button);
			top -= BUTTON_HEIGHT + BUTTON_GAP;
			button.transform.localPosition = new Vector3(0f, top, -0.2f);
		}
		return panel;
	}
}
