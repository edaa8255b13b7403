using UnityEngine;

/// <summary>
/// Toast page of plain text.
/// </summary>
public class ToastInfoTextPanel : ToastInfoPanelBase
{
	protected string text;
	protected TextMeshBase textMesh;

	public static ToastInfoTextPanel CreateNew(string _text)
	{
		ToastInfoTextPanel panel = new GameObject("Toast Text Page").AddComponent<ToastInfoTextPanel>();
		panel.text = _text;
		panel.PopulatePanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		textMesh = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(textMesh);
		textMesh.Width = PAGE_WIDTH;
		textMesh.Text = text;
		// The panel is exactly as tall as the wrapped text, which is anchored at y = height as on
		// the other toast pages.
		height = textMesh.Height;
		textMesh.transform.localPosition = new Vector3(0f, height, -0.1f);
	}
}
