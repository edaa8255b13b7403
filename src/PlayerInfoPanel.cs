using UnityEngine;

/// <summary>
/// The player's panel in the dungeon, in the right-hand column below the panel stack's tabs: level
/// and damage, and bars with their numbers for health, mana, experience and conversion points. One
/// instance is kept in myPanel; its PlayerInfoPanelHandler brings it up to date from the player's UI
/// events, and marks on the bars what a previewed action would leave the player with.
/// </summary>
public class PlayerInfoPanel : InfoPanelBase
{
	protected StatDisplay levelDisplay;
	protected StatDisplay damageDisplay;
	protected AnimatedStatBarDisplay healthBar;
	protected AnimatedStatBarDisplay manaBar;
	protected AnimatedStatBarDisplay experienceBar;
	protected AnimatedStatBarDisplay conversionBar;
	protected GameEventHandler panelHandler;

	// Below the lowest place the panel stack gives a tab (8.8 - 6 * 4 / 5 = 4).
	protected static readonly Vector3 PANEL_POSITION = new Vector3(20.03f, 0.05f, -2.5f);
	protected const float PANEL_WIDTH = 6.6f;
	protected const float PANEL_HEIGHT = 3.9f;
	protected const float BAR_WIDTH = 6.2f;
	protected const float BAR_HEIGHT = 0.55f;
	// The time a bar takes to slide to a new value.
	protected const float BAR_TIME = 0.25f;
	protected const string FONT = "fonts/DDCalli_15";

	private static PlayerInfoPanel myPanel;

	protected PlayerInfoPanel()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static PlayerInfoPanel CreateNew()
	{
		// On first creation a handler is registered with the EventManager, as the enemy panels do.
		if (myPanel == null)
		{
			PlayerInfoPanel tempPanel = new GameObject("Player Info Panel").AddComponent<PlayerInfoPanel>();
			tempPanel.PopulatePanel();
			tempPanel.panelHandler = new PlayerInfoPanelHandler(tempPanel);
			EventManager.AddHandler(tempPanel.panelHandler);
			myPanel = tempPanel;
		}
		myPanel.transform.position = PANEL_POSITION;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, PANEL_HEIGHT, 2));
		backGround.LocalPosition = new Vector3(0f, 0f, 0.1f);

		levelDisplay = StatDisplay.CreateNew(0x1C00, FONT);
		AddChild(levelDisplay);
		levelDisplay.transform.localPosition = new Vector3(0.2f, 2.95f, -0.1f);
		damageDisplay = StatDisplay.CreateNew(3080, FONT);
		AddChild(damageDisplay);
		damageDisplay.transform.localPosition = new Vector3(3.3f, 2.95f, -0.1f);

		healthBar = CreateBar(new Color(0.8f, 0f, 0f), 2.15f);
		manaBar = CreateBar(new Color(0f, 0.3f, 0.9f), 1.5f);
		experienceBar = CreateBar(new Color(0.8f, 0.7f, 0f), 0.85f);
		conversionBar = CreateBar(new Color(0f, 0.6f, 0.2f), 0.2f);
	}

	/// <summary>
	/// A bar whose text the panel writes itself, so the numbers show the player's values at once
	/// (health above its maximum too) while the bar slides.
	/// </summary>
	protected AnimatedStatBarDisplay CreateBar(Color _color, float _y)
	{
		AnimatedStatBarDisplay bar = AnimatedStatBarDisplay.CreateNew(1, 0, BAR_WIDTH, BAR_HEIGHT, new Color(0.15f, 0.1f, 0.05f), new Color(1f, 0.85f, 0.6f), _color, Color.white, false, false);
		AddChild(bar);
		bar.transform.localPosition = new Vector3(0.2f, _y, -0.1f);
		return bar;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		PlayerObject player = GameManager.player;
		if (player == null)
		{
			return;
		}
		levelDisplay.Text = string.Format(textManager.GetText("UI_PlayerPanel_Level"), player.Level);
		// The level badge, as PlayerObject picks it for the player's sprite.
		levelDisplay.ImageButton.normalSprite.ChangeSpriteTo(0x1C00 | (player.Level - 1));
		damageDisplay.Text = string.Format(textManager.GetText("UI_PlayerPanel_Damage"), player.Damage);
		SetBar(healthBar, "UI_PlayerPanel_Health", player.Health, player.HealthMax);
		SetBar(manaBar, "UI_PlayerPanel_Mana", player.Mana, player.ManaMax);
		SetBar(experienceBar, "UI_PlayerPanel_Experience", player.Experience, player.ExpNextLevel);
		SetBar(conversionBar, "UI_PlayerPanel_Conversion", player.ConversionAmount, player.ConversionThreshold);
	}

	protected void SetBar(AnimatedStatBarDisplay _bar, string _key, int _value, int _max)
	{
		_bar.Text = string.Format(textManager.GetText(_key), _value, _max);
		if (_bar.MaxValue != _max)
		{
			_bar.MaxValue = _max;
		}
		if (_bar.CurrentValue != _value)
		{
			_bar.SetValueDestination(_value, BAR_TIME, 0f, null);
		}
	}

	/// <summary>
	/// Marks on the bars what a previewed action would leave the player with. A bar whose value
	/// the action leaves as it is shows no preview number.
	/// </summary>
	public void ShowPreview(int _health, int _mana, int _experience)
	{
		PlayerObject player = GameManager.player;
		SetPreview(healthBar, _health, player.Health);
		SetPreview(manaBar, _mana, player.Mana);
		SetPreview(experienceBar, _experience, player.Experience);
	}

	public void ClearPreview()
	{
		PlayerObject player = GameManager.player;
		if (player != null)
		{
			ShowPreview(player.Health, player.Mana, player.Experience);
		}
	}

	protected void SetPreview(AnimatedStatBarDisplay _bar, int _preview, int _value)
	{
		// The number is switched first: setting PreviewValue redraws the bar and its number.
		_bar.HoverPreviewNumber = _preview != _value;
		_bar.PreviewValue = _preview;
	}
}
