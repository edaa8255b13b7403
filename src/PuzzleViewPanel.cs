/*
 * Shows a pop-up with one puzzle's name and description and Play and cancel buttons. CreateNew
 * stores the puzzle and its pack, after which PopulatePanel creates the text and buttons once and
 * RefreshPanel wires their events and lays everything out from the bottom up. The background is
 * then sized to reach the name's top, and the panel is centred. A Play release sends, in order,
 * the dungeon, the pack, the race, the class and then GoPlayEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public class PuzzleViewPanel:InfoPanelBase
{
    PuzzleBase myPuzzle;
    List<PuzzleBase> myPack;
    TextMeshBase puzzleName;
    TextMeshBase puzzleDetail;
    PaperTextButton playButton;
    PaperTextButton cancelButton;

    /// <summary>
    /// Gap between the panel edges and its contents, and between stacked items.
    /// </summary>
    protected float edgeMargin = 0.2f;
    protected float myWidth = 10f;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = PuzzleViewPanel.RemoveOnEnum.Never;
    }

    public static PuzzleViewPanel CreateNew(PuzzleBase _puzzle, List<PuzzleBase> _puzzlePack)
    {
        GameObject tempGO = new GameObject("Puzzle Panel");
        PuzzleViewPanel tempPanel = (PuzzleViewPanel)tempGO.AddComponent(typeof(PuzzleViewPanel));
        tempPanel.myPuzzle = _puzzle;
        tempPanel.myPack = _puzzlePack;

        tempPanel.PopulatePanel();

        tempPanel.RefreshPanel();
        tempPanel.Visible=true;

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        return tempPanel;
    }

    protected override void PopulatePanel()
    {
        puzzleName = TextMeshBase.CreateNew("fonts/PortCred_20");
        puzzleName.DefaultColor = TextManager.DefaultTextColour;
        AddChild(puzzleName);
        puzzleName.Width = myWidth;
        puzzleDetail = TextMeshBase.CreateNew("fonts/Arial 24");
        puzzleDetail.DefaultColor = TextManager.DefaultTextColour;
        AddChild(puzzleDetail);
        // The margin on each side narrows the description's width to 9.6 when myWidth is 10.
        puzzleDetail.Width = myWidth - edgeMargin - edgeMargin;

        playButton = PaperTextButton.CreateNew(4f, 1.25f, "Play", 0);
        AddChild(playButton);

        cancelButton = PaperTextButton.CreateNew(4f, 1.25f, "cancel", 0);
        AddChild(cancelButton);
    }

    public override void RefreshPanel()
    {
        playButton.transform.localPosition = new Vector3(edgeMargin, edgeMargin, -0.2f);
        // Existing events are cleared first so that repeated refreshes don't stack duplicate
        // handlers on the same button.
        playButton.ClearAllEvents();
        playButton.AddEvent(InputEventType.MouseRelease, typeof(SetDungeonEvent), new object[] { myPuzzle.Dungeon, myPuzzle.Name, true });
        playButton.AddEvent(InputEventType.MouseRelease, typeof(SetPuzzlePackEvent), new object[] { myPack });

        // A race instance is built only to read its Name for the event, with false as its one
        // constructor argument.
        PlayerRace tempRace = (PlayerRace)InstanceBuilder.Build(myPuzzle.RaceChoice, new object[]{false});
        playButton.AddEvent(InputEventType.MouseRelease, typeof(RaceChoiceEvent), new object[] { myPuzzle.RaceChoice, tempRace.Name });
        
        PlayerClass tempClass = (PlayerClass)InstanceBuilder.Build(myPuzzle.ClassChoice);
        playButton.AddEvent(InputEventType.MouseRelease, typeof(ClassChoiceEvent), new object[] { myPuzzle.ClassChoice, tempClass.Name });
        playButton.AddEvent(InputEventType.MouseRelease, typeof(GoPlayEvent));

        // Right-aligned so the cancel button's right edge is one margin in from myWidth.
        cancelButton.transform.localPosition = new Vector3(myWidth - cancelButton.Width - edgeMargin, edgeMargin, -0.2f);
        cancelButton.ClearAllEvents();
        cancelButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), new object[] { this });

        puzzleDetail.Text = myPuzzle.Description;
        // The text's y is treated as its top edge: with the button at y 0.2 and 1.25 high, the
        // description's top is at 1.65 plus its own height.
        puzzleDetail.transform.localPosition = new Vector3(edgeMargin, playButton.transform.localPosition.y + playButton.Height + edgeMargin + puzzleDetail.Height, -0.1f);
        puzzleName.Text = myPuzzle.Name;
        // Centred on myWidth by subtracting HalfWidth, with its top one margin plus its height
        // above the description.
        puzzleName.transform.localPosition = new Vector3((myWidth/ 2f) - puzzleName.HalfWidth, puzzleDetail.transform.localPosition.y + edgeMargin + puzzleName.Height, -0.1f);
        // The background's height is the name's y plus a margin, so it covers everything from the
        // buttons up to the name.
        SpriteBase tempSO = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(myWidth, puzzleName.transform.localPosition.y + edgeMargin, 0);
        SetBackground(tempSO);

        // Centres the panel on (13.333333, 10) at z -5.
        transform.position = new Vector3(13.333333f - HalfWidth, 10f - HalfHeight, -5);
    }
}
