/*
 * Shows a one-shot hint: four translucent black strips darken everything around a highlight
 * rectangle, and a hand sprite slides in from one side of the screen until it touches the
 * rectangle. A speech bubble with the message then appears beside the hand. CreateNew stores the
 * rectangle and side, PopulatePanel builds the strips and the hand at its starting spot, and
 * CreateNew then queues popup and fade events. Update moves the hand one unit per call and then
 * calls ShowText, which builds the bubble only once. Any left or right mouse release destroys the
 * panel. Text must be set before the hand arrives, because ShowText reads message only once.
 */
using UnityEngine;

public class AdvisorHandSlidePanel : InfoPanelBase
{
	/// <summary>
	/// Rectangle in screen tiles as (left, bottom, right, top): x and z are the horizontal bounds
	/// and y and w the vertical ones, as the strip layout in PopulatePanel shows.
	/// </summary>
	protected Vector4 highlightBox;
	protected AdvisorHandAppearanceEnum appearsFrom;
	protected SpriteBase handSprite;
	protected SpriteBase speechBubble;
	protected TextMeshBase messageText;
	protected string message;
	/// <summary>
	/// Set once the bubble is built, so the repeated ShowText calls that Update makes after the
	/// hand arrives do nothing.
	/// </summary>
	protected bool messageAppeared;
	
	public string Text
	{
		get { return message;}
		set { message = value;}
	}
	
	protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
		// Never, unlike the altar panel's MoveEvent; closing is done by the mouse check in Update.
		RemoveOn = RemoveOnEnum.Never;
    }

	
	public static AdvisorHandSlidePanel CreateNew(Vector4 _highlightBox)
	{
		// Horizontal centre of the box; the hand comes from the side farther from it. Example: a
		// box with x 2 and z 6 gives 4, so on a screen L tiles long the hand comes from the right
		// whenever 4 < L/2.
		float xValue = _highlightBox.x + ((_highlightBox.z - _highlightBox.x) / 2);
		
		AdvisorHandAppearanceEnum sideToAppear = AdvisorHandAppearanceEnum.left;
		if (xValue < (DD.lengthOfScreenInTiles / 2))
		{
			sideToAppear = AdvisorHandAppearanceEnum.right;
		}
		
		return CreateNew(_highlightBox, sideToAppear);
	}
	
	
	public static AdvisorHandSlidePanel CreateNew(Vector4 _highlightBox, AdvisorHandAppearanceEnum _appearFrom)
	{
		GameObject newGameOjb = new GameObject();
        AdvisorHandSlidePanel handsPanel = (AdvisorHandSlidePanel)newGameOjb.AddComponent(typeof(AdvisorHandSlidePanel));
        handsPanel.highlightBox = _highlightBox;
        handsPanel.appearsFrom = _appearFrom;
		// highlightBox and appearsFrom must be assigned before this call, because PopulatePanel
		// sizes the strips and places the hand from them.
		handsPanel.PopulatePanel();
        handsPanel.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(handsPanel, 0.3f));
        SpriteBase fadePanel = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.1f, 0.1f, false);
        EventManager.AddEvent(new UISetCustomFadePanelEvent(fadePanel, new Vector2(-1, -1)));
		
        return handsPanel;
	}
	
	protected override void PopulatePanel()
	{
        transform.localPosition = new Vector3(0, 0, -5f);
		
		ClearBackground();
		
		Color darkOut = new Color(0, 0, 0, 0.5f);
		
		// The four strips cover the area around the box with a fixed height of 20: left of it,
		// above it, below it and right of it, leaving the box itself uncovered. For box (4, 2, 10,
		// 6) they are a 4-wide strip at x 0, 6 by 14 at (4, 6), 6 by 2 at (4, 0), and a strip from
		// x 10 to lengthOfScreenInTiles.
		SpriteBase topSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.x, 20, false);
		SpriteBase middleSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.z - highlightBox.x, 20 - highlightBox.w, false);
		SpriteBase middleBottomSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(highlightBox.z - highlightBox.x, highlightBox.y, false);
		SpriteBase bottomSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(DD.lengthOfScreenInTiles - highlightBox.z, 20, false);
		
		// Only the strips get colliders, so the highlighted box has none.
		topSprite.gameObject.AddComponent<BoxCollider>();
		middleSprite.gameObject.AddComponent<BoxCollider>();
		middleBottomSprite.gameObject.AddComponent<BoxCollider>();
		bottomSprite.gameObject.AddComponent<BoxCollider>();
		
		topSprite.SetColor(darkOut, 0);
		middleSprite.SetColor(darkOut, 0);
		middleBottomSprite.SetColor(darkOut, 0);
		bottomSprite.SetColor(darkOut, 0);

		AddChild(topSprite);
		AddChild(middleSprite);
		AddChild(middleBottomSprite);
		AddChild(bottomSprite);
		
		topSprite.transform.localPosition = new Vector3(0, 0, 0);
		middleSprite.transform.localPosition = new Vector3(highlightBox.x, highlightBox.w, 0);
		middleBottomSprite.transform.localPosition = new Vector3(highlightBox.x, 0, 0);
		bottomSprite.transform.localPosition = new Vector3(highlightBox.z, 0, 0);
		
		switch(appearsFrom)
		{
		case AdvisorHandAppearanceEnum.left:
			// Uses the same sheet region as the right case with its x bounds swapped. The hand
			// starts just off the left edge at x = -Width and is centred vertically on the box.
			handSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(611f, 399f, 487f, 458f), 4.133333f, 1.9666667f);
			AddChild(handSprite);
			handSprite.transform.localPosition = new Vector3(0 - handSprite.Width, highlightBox.y + ((highlightBox.w - highlightBox.y) / 2) - handSprite.Height / 2, -0.1f);
			handSprite.Visible = true;
			break;
			
		case AdvisorHandAppearanceEnum.right:
			handSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(487f, 399f, 611f, 458f), 4.133333f, 1.9666667f);
			AddChild(handSprite);
			// Starts at the right screen edge, with the same vertical centring as the left case.
			handSprite.transform.localPosition = new Vector3(DD.lengthOfScreenInTiles, highlightBox.y + ((highlightBox.w - highlightBox.y) / 2) - handSprite.Height / 2, -0.1f);
			handSprite.Visible = true;
			break;
		}
	}
	
	public void Update()
	{
		bool destroyMe = false;
		
		if (Input.GetMouseButtonUp(0))
        {
            destroyMe = true;
        }
        if (Input.GetMouseButtonUp(1))
        {
            destroyMe = true;
        }
		
		if (destroyMe)
		{
			Destroy();
		}
		
		switch(appearsFrom)
		{
		case AdvisorHandAppearanceEnum.left:
			// Moves one unit per Update call, not scaled by frame time. Min clamps the last step
			// so the hand lands exactly on the target and the != test stops it; the target puts
			// the hand's right edge on the box's left edge. Example: width 4.13 and box x 10 give
			// a target of 5.87, reached from -4.13 after 10 calls.
			if (handSprite.transform.localPosition.x != highlightBox.x - handSprite.Width)
			{
				handSprite.transform.localPosition = new Vector3(Mathf.Min(handSprite.transform.localPosition.x + 1, highlightBox.x - handSprite.Width), handSprite.transform.localPosition.y, handSprite.transform.localPosition.z);
			}
			else
			{
				ShowText();
			}
			break;
		case AdvisorHandAppearanceEnum.right:
			// Mirror of the left case: the hand moves left until its left edge meets the box's
			// right edge z, with Max clamping the final step.
			if (handSprite.transform.localPosition.x != highlightBox.z)
			{
				handSprite.transform.localPosition = new Vector3(Mathf.Max(handSprite.transform.localPosition.x - 1, highlightBox.z), handSprite.transform.localPosition.y, handSprite.transform.localPosition.z);
			}
			else
			{
				ShowText();
			}
			break;
		}
	}
	
	private void ShowText()
	{
		if (!messageAppeared)
		{
			// Text width is capped at 10 and shrunk so the bubble fits between the hand and the
			// screen side. Left example: with the hand at x 5 the width becomes 2, and a bubble 3
			// wide is placed at 5 - 3 - 1 = 1, so its left edge stays at 1 as long as the text
			// keeps the width it was given.
			float maxFromHand = 10f;
			if (appearsFrom == AdvisorHandAppearanceEnum.left)
			{
				maxFromHand = Mathf.Min(maxFromHand, handSprite.transform.localPosition.x - 3);
			}
			if (appearsFrom == AdvisorHandAppearanceEnum.right)
			{
				// The right case measures from the hand's right edge to a fixed far bound of 24.
				maxFromHand = Mathf.Min(maxFromHand, 24f - handSprite.transform.localPosition.x - handSprite.Width);
			}
			
			messageText = TextMeshBase.CreateNew();
			messageText.DefaultColor = Color.black;
			messageText.Width = maxFromHand;
			messageText.Text = message;
			
			// The bubble is one unit larger than the text on each axis, which leaves the half-unit
			// margin that the text offset below relies on.
			speechBubble = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/speechBubble", new Vector4(0, 0, 32, 32), messageText.Width + 1, messageText.Height + 1, 12, 12, false);
			speechBubble.AddChild(messageText);
			AddChild(speechBubble);
			messageText.transform.localPosition = new Vector3(0.5f, speechBubble.Height - 0.5f, -0.2f);
			
			if (appearsFrom == AdvisorHandAppearanceEnum.left)
			{
				// The bubble sits one unit outside the hand, on the side away from the box, and is
				// centred vertically on the hand.
				speechBubble.transform.localPosition = new Vector3(handSprite.transform.localPosition.x - speechBubble.Width - 1, 
				                                                   handSprite.transform.localPosition.y + (handSprite.Height / 2) - (speechBubble.Height / 2), 
				                                                   -0.1f);
			}
			if (appearsFrom == AdvisorHandAppearanceEnum.right)
			{
				speechBubble.transform.localPosition = new Vector3(handSprite.transform.localPosition.x + handSprite.Width + 1, 
				                                                   handSprite.transform.localPosition.y + (handSprite.Height / 2) - (speechBubble.Height / 2), 
				                                                   -0.1f);
			}
			
			messageAppeared = true;
			
			// These clamps use world position, keeping the bubble between 0 and
			// heightOfScreenInTiles even when the box is near the top or bottom.
			if (speechBubble.transform.position.y < 0)
			{
				speechBubble.transform.position = new Vector3(speechBubble.transform.position.x, 0, speechBubble.transform.position.z);
			}
			
			if (speechBubble.transform.position.y + speechBubble.Height > DD.heightOfScreenInTiles)
			{
				speechBubble.transform.position = new Vector3(speechBubble.transform.position.x, DD.heightOfScreenInTiles - speechBubble.Height, speechBubble.transform.position.z);
			}
			
			// Rounds the world position down to multiples of 1/30. Example: x 3.05 is 91.5 steps,
			// floored to 91, which gives about 3.0333.
			float pixelValue = 1f / 30f;
			float xValueDivFloor = Mathf.Floor(speechBubble.transform.position.x / pixelValue);
			xValueDivFloor *= pixelValue;
			float yValueDivFloor = Mathf.Floor(speechBubble.transform.position.y / pixelValue);
			yValueDivFloor *= pixelValue;
			speechBubble.transform.position = new Vector3(xValueDivFloor, yValueDivFloor, speechBubble.transform.position.z);
		}
	}
	
	public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
    }
}
