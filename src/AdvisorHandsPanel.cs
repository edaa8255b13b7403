/*
 * Builds a guide overlay in which colliders cover the screen outside a set of highlight holes,
 * animated hands point at given spots, and an advisor portrait with a speech bubble shows a
 * message. CreateNew only stores the layout and registers an AdvisorHandsPanelHandler for the
 * close event type; nothing is drawn until Show is true. Start or Update then builds the overlay
 * once, guarded by alreadyShown. When there is no close event type, releasing any held key or
 * mouse button runs FireDeathEvents. That method unregisters the handler, queues the stored events
 * and then queues a close for the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdvisorHandsPanel : InfoPanelBase
{
	protected List<Vector4> highlightBoxes;
	/// <summary>
	/// One entry per hand: x and y place it, and the sign of z picks which way it faces.
	/// </summary>
	protected List<Vector3> handSpriteInfo;
	protected string message;
	/// <summary>
	/// x and y place the portrait, and the sign of z picks a horizontal or vertical bubble.
	/// </summary>
	protected Vector3 messageBoxInfo;
	protected TypeWrapper closeEventType;
	protected List<GameEvent> onCloseFireEventList;
	protected List<SpriteBase> handSprites;
	protected SpriteBase advisorPortrait;
	protected SpeechBubbleGraphicPanel speechBubble;
	protected AdvisorHandsPanelHandler handler;
	protected TypeWrapper questType;
	protected bool alreadyShown;
	protected bool show;
	/// <summary>
	/// Set while any key is held, so closing happens on the first frame after release rather than
	/// on the press.
	/// </summary>
	protected bool queueDestruction;
	
	public bool Show
	{
		get { return show;}
		set { show = value;}
	}
	
	public bool AlreadyShown
	{
		get { return alreadyShown;}
	}
	
	public TypeWrapper QuestType
	{
		get { return questType;}
	}
	
	protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
    }
	
	public static AdvisorHandsPanel CreateNew(List<Vector4> _highlightBoxes, 
	                                          List<Vector3> _handPositions, 
	                                          string _message, 
	                                          Vector3 _messagePos, 
	                                          TypeWrapper _closeEventType, 
	                                          List<GameEvent> _onCloseFireEvents,
	                                          TypeWrapper _questType)
	{
		GameObject newGameOjb = new GameObject();
        AdvisorHandsPanel handsPanel = (AdvisorHandsPanel)newGameOjb.AddComponent(typeof(AdvisorHandsPanel));
        handsPanel.highlightBoxes = _highlightBoxes;
        handsPanel.handSpriteInfo = _handPositions;
        handsPanel.message = _message;
        handsPanel.messageBoxInfo = _messagePos;
        handsPanel.closeEventType = _closeEventType;
        handsPanel.onCloseFireEventList = _onCloseFireEvents;
		handsPanel.questType = _questType;
		// PopulatePanel overwrites this with (0, 0, -1) when the panel is shown.
		handsPanel.transform.localPosition = new Vector3(0, -40f, 40f);
		// Registered at creation, so the handler listens even before the panel is shown;
		// FireDeathEvents and Destroy unregister it.
		handsPanel.handler = new AdvisorHandsPanelHandler(handsPanel, _closeEventType);
		EventManager.AddHandler(handsPanel.handler);
		
        return handsPanel;
	}
	
	protected override void PopulatePanel()
	{
		ClearBackground();
		transform.localPosition = new Vector3(0, 0, -1f);
		
		// BSPrect is built over the whole screen with the holes. When it reports no error,
		// CreateColliders adds colliders to this panel; overlapping holes set error, so no
		// colliders are added and a message is queued instead. The helper is destroyed in both
		// cases.
		BSPrect boxes = new BSPrect(new Vector4(0, 0, DD.lengthOfScreenInTiles, DD.heightOfScreenInTiles), null, highlightBoxes);
		if (!boxes.error)
		{
			boxes.CreateColliders(this);
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent("Your Holes Overlap"));
		}
		boxes.Destroy();
		
		handSprites = new List<SpriteBase>();
		
		foreach(Vector3 handPositionInfo in handSpriteInfo)
		{
			// Each hand gets an anchor holding two looping animations of the same clip, one
			// carrying the pointing sprite and one the wiggling sprite.
			DDGameObject handAnchor = DDGameObject.CreateNew(0, 0);
			AddChild(handAnchor);
			handAnchor.transform.localPosition = new Vector3(handPositionInfo.x, handPositionInfo.y, -0.1f);
			
			AnimTransform pointAnim = AnimTransform.CreateNew("AnimationClips/HandPoint", true, true, true);
			handAnchor.AddChild(pointAnim);
			pointAnim.transform.localPosition = new Vector4(0, 0, 0);
			
			AnimTransform wiggleAnim = AnimTransform.CreateNew("AnimationClips/HandPoint", true, true, true);
			handAnchor.AddChild(wiggleAnim);
			wiggleAnim.transform.localPosition = new Vector4(0, 0, 0);
			
			Vector4 pointTexCoords;
			Vector4 wiggleTexCoords;
			float animOffset = 0;
			// z >= 0 uses the sheet regions as given. Negative z swaps their x bounds, shifts the
			// anchor 0.5 to the left and offsets the wiggle sprite 0.3 to the right inside its
			// animation.
			if (handPositionInfo.z >= 0)
			{
				pointTexCoords = new Vector4(487f, 399f, 615f, 469f);
				wiggleTexCoords = new Vector4(487f, 472f, 615f, 542f);
				handAnchor.transform.localPosition = new Vector3(handPositionInfo.x, handPositionInfo.y, -0.1f);
			}
			else
			{
				pointTexCoords = new Vector4(615f, 399f, 487f, 469f);
				wiggleTexCoords = new Vector4(615f, 472f, 487f, 542f);
				handAnchor.transform.localPosition = new Vector3(handPositionInfo.x - 0.5f, handPositionInfo.y, -0.1f);
				animOffset = 0.3f;
			}
			
			SpriteBase pointingSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
			                                                                        pointTexCoords,
			                                                                        4.266667f, 2.3333333f);
			pointAnim.AddChild(pointingSprite);
			pointingSprite.transform.localPosition = new Vector3(0, 0, -0.1f);
			pointingSprite.Visible = true;
			// Only the pointing sprites are kept in handSprites.
			handSprites.Add(pointingSprite);
			
			
			SpriteBase wigglingSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", 
			                                                                        wiggleTexCoords, 
			                                                                        4.266667f, 
			                                                                        2.3333333f);
			wiggleAnim.AddChild(wigglingSprite);
			wigglingSprite.transform.localPosition = new Vector3(animOffset, 0, 0);
			wigglingSprite.Visible = true;
			
			wiggleAnim.Play(0, true);
			pointAnim.Play(0, true);
		}
		
		// The portrait and bubble are skipped when message is empty.
		if (message != string.Empty)
		{
			advisorPortrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor",
			                                                              new Vector4(0, 0, 128, 128),
			                                                              2.13333334f, 2.13333334f);
			AddChild(advisorPortrait);
			advisorPortrait.Visible = true;
			advisorPortrait.transform.localPosition = new Vector3(messageBoxInfo.x, messageBoxInfo.y, -0.1f);
			
			// The paper backing is 0.5 larger than the portrait on each axis and offset by -0.25
			// on both, giving a 0.25 border on every side; its z of 0.1 puts it behind the
			// portrait.
			SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(advisorPortrait.Width + 0.5f, advisorPortrait.Height + 0.5f, 2);
			advisorPortrait.AddChild(background);
			background.transform.localPosition = new Vector3(-0.25f, -0.25f, 0.1f);
			
			Vector2 worldPosition;
			SpeechBubbleAlign bubbleAlignment = SpeechBubbleAlign.none;
			// The side is chosen from local positions, while the anchor point uses world
			// positions. For non-negative z, a portrait centre left of 13 puts the bubble on the
			// right, anchored at the portrait's right edge; otherwise it goes on the left,
			// anchored at the left edge. Example: x 5 and width 2.13 give a centre of 6.07, so the
			// bubble goes right.
			if (messageBoxInfo.z >= 0)
			{
				if (advisorPortrait.transform.localPosition.x + (advisorPortrait.Width / 2) < 13f)
				{
					worldPosition = new Vector2(advisorPortrait.transform.position.x + advisorPortrait.Width,
					                            advisorPortrait.transform.position.y - (advisorPortrait.Height / 2) + 2);
					bubbleAlignment = SpeechBubbleAlign.right;
				}
				else
				{
					worldPosition = new Vector2(advisorPortrait.transform.position.x,
					                            advisorPortrait.transform.position.y - (advisorPortrait.Height / 2));
					bubbleAlignment = SpeechBubbleAlign.left;
				}
			}
			else if (advisorPortrait.transform.localPosition.y + (advisorPortrait.Height / 2) < (DD.heightOfScreenInTiles / 2))
			{
				// For negative z, a portrait centre below half the screen height puts the bubble
				// above, anchored at the top centre; otherwise the bubble goes below, anchored at
				// the bottom centre.
				worldPosition = new Vector2(advisorPortrait.transform.position.x + (advisorPortrait.Width / 2),
				                            advisorPortrait.transform.position.y + advisorPortrait.Height);
					bubbleAlignment = SpeechBubbleAlign.up;
			}
			else
			{
				worldPosition = new Vector2(advisorPortrait.transform.position.x + (advisorPortrait.Width / 2),
					                            advisorPortrait.transform.position.y);
				bubbleAlignment = SpeechBubbleAlign.down;
			}
				
			speechBubble = SpeechBubbleGraphicPanel.CreateNew(message, null, ImageAlign.left, worldPosition,
			                                                  bubbleAlignment, SpeechBubbleType.speech);
			AddChild(speechBubble);
			speechBubble.Visible = true;
			
			// The dismiss hint appears only without a close event type, which is the case that
			// Update closes on key release.
			if (closeEventType.Type == null)
			{
				speechBubble.ShowDismissText = true;
			}
		}
	}
	
	public void Start()
	{
		// Start covers Show being set before the first frame, and the same block in Update covers
		// Show being set later; alreadyShown keeps the build to a single run.
		if ((!alreadyShown) && (show))
		{
			PopulatePanel();
			RefreshPanel();
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
			SpriteBase fadePanel = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.1f, 0.1f, false);
			EventManager.AddEvent(new UISetCustomFadePanelEvent(fadePanel, new Vector2(-1, -1)));
			alreadyShown = true;
		}
	}
	
	public void Update()
	{
		if ((closeEventType.Type == null) && (alreadyShown))
		{
			// Input.anyKey is also true while a mouse button is held, so a click closes the panel
			// too.
			if (Input.anyKey)
			{
				queueDestruction = true;
			}
			else if (queueDestruction)
			{
				// Reset before firing so that FireDeathEvents runs once per release.
				queueDestruction = false;
				FireDeathEvents();
			}
		}
		
		if ((!alreadyShown) && (show))
		{
			PopulatePanel();
			RefreshPanel();
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
			SpriteBase fadePanel = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.1f, 0.1f, false);
			EventManager.AddEvent(new UISetCustomFadePanelEvent(fadePanel, new Vector2(-1, -1)));
			alreadyShown = true;
		}
	}
	
	public override void Destroy ()
	{
		if (handler != null)
		{
			EventManager.RemoveHandler(handler);
		}
		
		base.Destroy ();
	}
	
	public void FireDeathEvents()
	{
		if (handler != null)
		{
			EventManager.RemoveHandler(handler);
		}
		
		// Events are queued in list order, followed by the close event for this panel; the list
		// must not be null, or the foreach throws.
		foreach (GameEvent n in onCloseFireEventList)
		{
			EventManager.AddEvent(n);
		}
		EventManager.AddEvent(new UIClosePanelEvent(this));
	}
}
