using UnityEngine;

/// <summary>
/// One row of the overall daily leaderboard: rank, name, current streak, best streak and total
/// wins, in the four columns the panel gives. Built once and refilled by SetLine.
/// </summary>
public class OverallLeaderboardEntry : LeaderboardEntry
{
	private TextMeshBase rankText;
	private TextMeshBase nameText;
	private TextMeshBase streakText;
	private TextMeshBase bestStreakText;
	private TextMeshBase winsText;

	public static OverallLeaderboardEntry CreateNew(params float[] columnOffsets)
	{
		GameObject gObj = new GameObject("Overall Leaderboard Entry");
		OverallLeaderboardEntry entry = gObj.AddComponent<OverallLeaderboardEntry>();
		entry.Width = 22.866667f;
		entry.Height = 1.2f;
		entry.Setup(columnOffsets);
		return entry;
	}

	protected override void Setup(float[] _columnOffsets)
	{
		rankText = AddCell(0.25f);
		// Name, then the three number columns, sit at the panel's offsets (2, 10, 14, 18).
		nameText = AddCell(_columnOffsets.Length > 0 ? _columnOffsets[0] : 2f);
		streakText = AddCell(_columnOffsets.Length > 1 ? _columnOffsets[1] : 10f);
		bestStreakText = AddCell(_columnOffsets.Length > 2 ? _columnOffsets[2] : 14f);
		winsText = AddCell(_columnOffsets.Length > 3 ? _columnOffsets[3] : 18f);

		base.Setup(_columnOffsets);
	}

	private TextMeshBase AddCell(float _x)
	{
		TextMeshBase cell = TextMeshBase.CreateNew("fonts/PortCred_20", textColour);
		AddChild(cell);
		cell.transform.localPosition = new Vector3(_x, HalfHeight + cell.HalfHeight);
		return cell;
	}

	public void SetLine(LeaderboardOverallData _data)
	{
		Visible = true;
		// Ranks are stored from 0; the first place shows as 1.
		rankText.Text = (_data.rank + 1).ToString();
		nameText.Text = _data.name;
		streakText.Text = _data.streak.ToString();
		bestStreakText.Text = _data.bestStreak.ToString();
		winsText.Text = _data.wins.ToString();
	}
}
