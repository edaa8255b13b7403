using UnityEngine;

/// <summary>
/// "Loading" across a dark veil over the whole screen, in front of everything, until the loader
/// destroys it. Its collider keeps clicks from reaching anything beneath.
/// </summary>
public class LoadingPanel : InfoPanelBase
{
	protected TextMeshBase loadingText;
	protected float dotTime;

	public static LoadingPanel CreateNew()
	{
		LoadingPanel panel = new GameObject("Loading Panel").AddComponent<LoadingPanel>();
		panel.PopulatePanel();
		panel.Visible = true;
		panel.transform.position = new Vector3(0f, 0f, -15f);
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		SpriteBase veil = SpriteLoader.GetSpriteLoader().CreateBlankSprite(26.666666f, 20f, false);
		veil.SetColor(new Color(0f, 0f, 0f, 0.75f));
		SetBackground(veil);
		veil.gameObject.AddComponent(typeof(BoxCollider));

		loadingText = TextMeshBase.CreateNew("fonts/DDCalli_32", Color.white);
		AddChild(loadingText);
		loadingText.Text = textManager.GetText("System_Loading");
		loadingText.transform.localPosition = new Vector3(13.333333f - loadingText.Width / 2f, 10f + loadingText.Height / 2f, -0.1f);
	}
}
