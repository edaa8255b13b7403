using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A toast: a card with a heading, an optional picture and a run of pages, shown in the middle of
/// the screen one toast at a time by the ToastManager. Continue turns to the next page; past the
/// last page the toast sends UIToastRemoveEvent and goes. Made hidden; Show puts it up.
/// </summary>
public class ToastPanelBase : InfoPanelBase
{
	protected string title = string.Empty;
	protected SpriteBase icon;
	protected List<ToastInfoPanelBase> pages;
	protected int currentPage = -1;
	protected bool showing;

	protected TextMeshBase titleText;
	protected PaperTextButton continueButton;

	public const float CARD_WIDTH = 14f;
	protected const float MARGIN = 1f;
	protected const float ICON_SIZE = 2f;
	protected const float TOAST_Z = -12f;

	public bool IsShowing { get { return showing; } }
	public int CurrentPage { get { return currentPage; } }
	public int PageCount { get { return pages.Count; } }

	protected ToastPanelBase()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Sets the toast up hidden; subclasses call it from their factories.
	/// </summary>
	protected void Setup(string _title, SpriteBase _icon, List<ToastInfoPanelBase> _pages)
	{
		title = (_title == null) ? string.Empty : _title;
		icon = _icon;
		pages = (_pages == null) ? new List<ToastInfoPanelBase>() : _pages;
		PopulatePanel();
		Visible = false;
		MoveOffScreen();
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_32", TextDefaultColor);
		AddChild(titleText);
		titleText.Width = CARD_WIDTH - MARGIN * 2f - ((icon != null) ? ICON_SIZE : 0f);
		titleText.Text = title;

		if (icon != null)
		{
			AddChild(icon);
		}

		foreach (ToastInfoPanelBase page in pages)
		{
			AddChild(page);
			page.MoveOffScreen();
		}

		continueButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("System_Button_Continue"), 2, "fonts/DDCalli_18");
		AddChild(continueButton);
		continueButton.AddEvent(InputEventType.MouseRelease, typeof(ToastNextPageEvent), this);
	}

	/// <summary>
	/// Puts the toast up in the middle of the screen at its first page.
	/// </summary>
	public virtual void Show()
	{
		showing = true;
		Visible = true;
		currentPage = -1;
		cardShown = false;
		NextPage();
	}

	/// <summary>
	/// Turns to the next page to look at, sending on the pages that only act; past the last one
	/// the toast is done. A toast with nothing to look at still shows its heading once.
	/// </summary>
	public virtual void NextPage()
	{
		if (currentPage >= 0 && currentPage < pages.Count)
		{
			pages[currentPage].MoveOffScreen();
		}

		currentPage++;
		while (currentPage < pages.Count && pages[currentPage].SkipsItself)
		{
			pages[currentPage].OnShown();
			currentPage++;
		}

		if (currentPage < pages.Count)
		{
			ShowPage(pages[currentPage]);
		}
		else if (!cardShown)
		{
			ShowPage(null);
		}
		else
		{
			Finish();
		}
	}

	// Set once the card has been up, so a heading-only toast closes on its first continue.
	private bool cardShown;

	/// <summary>
	/// Lays the card out round the page (which may be null for a heading-only card) and centres it.
	/// </summary>
	protected void ShowPage(ToastInfoPanelBase _page)
	{
		cardShown = true;
		float pageHeight = (_page != null) ? _page.Height : 0f;
		float headHeight = Mathf.Max(titleText.Height, (icon != null) ? ICON_SIZE : 0f);
		float cardHeight = MARGIN + headHeight + MARGIN + pageHeight + MARGIN + continueButton.Height + MARGIN;

		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(CARD_WIDTH, cardHeight, 2));

		float top = cardHeight - MARGIN;
		if (icon != null)
		{
			icon.transform.localPosition = new Vector3(MARGIN, top - ICON_SIZE, -0.2f);
			titleText.transform.localPosition = new Vector3(MARGIN + ICON_SIZE + 0.3f, top, -0.2f);
		}
		else
		{
			titleText.transform.localPosition = new Vector3(CARD_WIDTH / 2f - titleText.Width / 2f, top, -0.2f);
		}

		if (_page != null)
		{
			_page.Visible = true;
			_page.transform.localPosition = new Vector3(CARD_WIDTH / 2f - _page.Width / 2f, top - headHeight - MARGIN - pageHeight, -0.2f);
			_page.OnShown();
		}

		continueButton.transform.localPosition = new Vector3(CARD_WIDTH / 2f - continueButton.Width / 2f, MARGIN, -0.3f);
		MoveToCenterOfScreen(TOAST_Z);
	}

	/// <summary>
	/// The toast is done: the manager hears of it and the toast goes.
	/// </summary>
	protected virtual void Finish()
	{
		showing = false;
		EventManager.AddEvent(new UIToastRemoveEvent(this));
		Destroy();
	}
}
