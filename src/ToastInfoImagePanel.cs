using UnityEngine;

/// <summary>
/// Toast page with a picture (a screen of the game, say) and its caption under it.
/// </summary>
public class ToastInfoImagePanel : ToastInfoPanelBase
{
	protected string text;
	protected SpriteBase image;
	protected TextMeshBase textMesh;

	protected const float GAP = 0.3f;

	public static ToastInfoImagePanel CreateNew(string _text, SpriteBase _image)
	{
		ToastInfoImagePanel panel = new GameObject("Toast Image Page").AddComponent<ToastInfoImagePanel>();
		panel.text = _text;
		panel.image = _image;
		panel.PopulatePanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		textMesh = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(textMesh);
		textMesh.Width = PAGE_WIDTH;
		textMesh.Text = text;

		float imageHeight = 0f;
		if (image != null)
		{
			AddChild(image);
			imageHeight = image.Height + GAP;
		}

		// The image, its 0.3 gap and the caption; for example, a 2.0 image over 1.0 of text gives
		// a height of 3.3.
		height = imageHeight + textMesh.Height;
		if (image != null)
		{
			// Y grows upward: the image is centred at the top, and the caption fills the bottom
			// textMesh.Height.
			image.transform.localPosition = new Vector3(PAGE_WIDTH / 2f - image.Width / 2f, height - image.Height, -0.1f);
		}
		textMesh.transform.localPosition = new Vector3(0f, textMesh.Height, -0.1f);
	}
}
