using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The explorers' puzzles: a button for each puzzle pack the kingdom has, and under it the puzzles
/// of the chosen pack (selectedPuzzle), each opening its puzzle panel.
/// </summary>
public class BuildingPanel_Puzzles : BuildingSubPanel_Base
{
	/// <summary>
	/// The pack whose puzzles are listed; null lists none.
	/// </summary>
	public PuzzleBase selectedPuzzle;

	protected List<PuzzleBase> packs = new List<PuzzleBase>();
	protected TextMeshBase titleText;
	protected List<PaperTextButton> packButtons = new List<PaperTextButton>();
	protected List<PaperTextButton> puzzleButtons = new List<PaperTextButton>();

	protected const float ROW_HEIGHT = 1.1f;

	public static BuildingPanel_Puzzles CreateNew(BuildingPanel_Base _parentPanel, BuildingBase _building, float _width)
	{
		BuildingPanel_Puzzles panel = new GameObject("BuildingPanel_Puzzles").AddComponent<BuildingPanel_Puzzles>();
		panel.Setup(_parentPanel, _building, _width);
		panel.UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
		return panel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(titleText);
		titleText.Text = textManager.GetText("Building_Puzzles_Header");
	}

	/// <summary>
	/// Lists the packs of the given puzzle pack types, and the puzzles of the selected pack. With
	/// _rebuildPacks the packs are made afresh from the types.
	/// </summary>
	public void UpdatePuzzleDisplay(List<Type> _puzzlePacks, bool _rebuildPacks)
	{
		if (_rebuildPacks || packs.Count == 0)
		{
			packs.Clear();
			foreach (Type packType in _puzzlePacks)
			{
				PuzzleBase pack = (PuzzleBase)InstanceBuilder.Build(packType);
				if (pack != null)
				{
					packs.Add(pack);
				}
			}
			// A selected pack is matched to the fresh one of its type.
			if (selectedPuzzle != null)
			{
				PuzzleBase match = packs.Find(p => p.GetType() == selectedPuzzle.GetType());
				if (match != null)
				{
					selectedPuzzle = match;
				}
			}
		}

		foreach (PaperTextButton button in packButtons)
		{
			button.Destroy();
		}
		packButtons.Clear();
		foreach (PaperTextButton button in puzzleButtons)
		{
			button.Destroy();
		}
		puzzleButtons.Clear();

		float y = -titleText.Height - 0.2f - ROW_HEIGHT;
		foreach (PuzzleBase pack in packs)
		{
			PaperTextButton packButton = PaperTextButton.CreateNew(width, 1f, pack.Name, (pack == selectedPuzzle) ? 1 : 0, "fonts/DDCalli_18");
			packButton.ToolTip = pack.Description;
			packButton.AddEvent(InputEventType.MouseRelease, typeof(UISelectPuzzlePackEvent), this, pack);
			AddChild(packButton);
			packButton.transform.localPosition = new Vector3(0f, y, -0.1f);
			packButtons.Add(packButton);
			y -= ROW_HEIGHT;

			if (pack == selectedPuzzle)
			{
				foreach (PuzzleBase puzzle in pack.Puzzles)
				{
					PaperTextButton puzzleButton = PaperTextButton.CreateNew(width - 0.6f, 1f, puzzle.Name, 0, "fonts/DDCalli_18");
					puzzleButton.ToolTip = puzzle.Description;
					puzzleButton.AddEvent(InputEventType.MouseRelease, typeof(UIShowPuzzleEvent), this, puzzle, pack.Puzzles);
					AddChild(puzzleButton);
					puzzleButton.transform.localPosition = new Vector3(0.6f, y, -0.1f);
					puzzleButtons.Add(puzzleButton);
					y -= ROW_HEIGHT;
				}
			}
		}

		// The section hangs down from its top edge, like a text.
		height = -y - ROW_HEIGHT + 1f;
		titleText.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		if (parentPanel != null)
		{
			parentPanel.Layout();
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, false);
	}
}
