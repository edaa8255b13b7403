using UnityEngine;

/// <summary>
/// Toast page where someone speaks: their picture on the left, the words beside it.
/// </summary>
public class ToastInfoSpeechPanel : ToastInfoPanelBase
{
	protected string text;
	protected SpriteBase speaker;
	protected TextMeshBase textMesh;

	protected const float GAP = 0.4f;

	public static ToastInfoSpeechPanel CreateNew(string _text, SpriteBase _speaker)
	{
		ToastInfoSpeechPanel panel = new GameObject("Toast Speech Page").AddComponent<ToastInfoSpeechPanel>();
		panel.text = _text;
		panel.speaker = _speaker;
		panel.PopulatePanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		float speakerWidth = 0f;
		float speakerHeight = 0f;
		if (speaker != null)
		{
			AddChild(speaker);
			speakerWidth = speaker.Width + GAP;
			speakerHeight = speaker.Height;
		}

		textMesh = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(textMesh);
		// The text wraps in the width the speaker leaves: PAGE_WIDTH minus the picture and the 0.4
		// gap.
		textMesh.Width = PAGE_WIDTH - speakerWidth;
		textMesh.Text = text;

		// The taller of picture and text; both hang from the top. For example, speaker 2 and text
		// 1.5 give 2, with text anchored at 2.
		height = Mathf.Max(speakerHeight, textMesh.Height);
		if (speaker != null)
		{
			speaker.transform.localPosition = new Vector3(0f, height - speakerHeight, -0.1f);
		}
		textMesh.transform.localPosition = new Vector3(speakerWidth, height, -0.1f);
	}
}
