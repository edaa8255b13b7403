using UnityEngine;

/// <summary>
/// One row of a leaderboard table. A subclass builds its cells in Setup, then calls the base,
/// which keeps the column offsets and adds the row's faint backing line; SetLine (in the
/// subclass) fills the row and ClearLine hides it.
/// </summary>
public class LeaderboardEntry : DDGameObject
{
    protected Color textColour = new Color(0.24f, 0.12f, 0f);
    protected float[] columnOffsets;
    protected SpriteBase lineBack;

    protected virtual void Setup(float[] _columnOffsets)
    {
        columnOffsets = _columnOffsets;

        lineBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite(Width, Height, false);
        lineBack.SetColor(new Color(0.24f, 0.12f, 0f, 0.1f), 0f);
        AddChild(lineBack);
        lineBack.transform.localPosition = new Vector3(0f, 0f, 0.1f);

        ClearLine();
    }

    public virtual void ClearLine()
    {
        Visible = false;
    }
}
