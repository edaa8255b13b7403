/*
 * Messages are kept newest first, and the box they are drawn in is remembered in portrait, so
 * AddEffect can rebuild the rows whenever a box is showing. Rows only appear after SetPortrait has
 * been given a box. Each message caches its own icon and text, so a relayout reuses them.
 * ClearPortrait destroys every message's icon and text and forgets the box.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The piety log: god messages, newest first. SetPortrait lays out up to a number of the newest
/// messages in a box, one row each (icon and text); ClearBoldText marks them all as seen.
/// </summary>
public class PietyEffectManager
{
    protected List<PietyEffectBase> messages;
    /// <summary>
    /// Null while no box is shown; AddEffect only rebuilds the layout when this is set.
    /// </summary>
    protected DDGameObject portrait;
    protected int maxShown;

    public PietyEffectManager()
    {
        messages = new List<PietyEffectBase>();
        portrait = null;
        maxShown = 8;
    }


    public void AddEffect(PietyEffectBase _effect)
    {
        if (_effect == null)
            return;
        messages.Insert(0, _effect);
        if (portrait != null)
        {
            // Kept in a local because ClearPortrait sets portrait to null.
            DDGameObject box = portrait;
            ClearPortrait();
            SetPortrait(box, maxShown);
        }
    }

    public void SetPortrait(DDGameObject _portrait, int _maxShown)
    {
        if (portrait != null && portrait != _portrait)
            ClearPortrait();
        portrait = _portrait;
        maxShown = _maxShown;
        if (portrait == null)
            return;

        // Mathf.Max keeps a zero maxShown from dividing by zero; with Height 8 and maxShown 8,
        // rows are 1 high, so row 0 sits at y 7 (top) and row 1 at y 6.
        float rowHeight = portrait.Height / Mathf.Max(1, maxShown);
        for (int i = 0; i < messages.Count; i++)
        {
            PietyEffectBase message = messages[i];
            if (i >= maxShown)
            {
                // Messages past the limit lose their icon and text; these are rebuilt if the
                // message moves back into view.
                message.ClearElements();
                continue;
            }
            SpriteBase icon = message.GetSprite();
            portrait.AddChild(icon);
            icon.Visible = true;
            float y = portrait.Height - rowHeight * (i + 1);
            icon.transform.localPosition = new Vector3(0.05f, y + (rowHeight - icon.Height) / 2f, -0.1f);
            TextMeshBase text = message.GetText(portrait.Width - icon.Width - 0.2f);
            portrait.AddChild(text);
            // The text is anchored near the top of its row, just right of the icon.
            text.transform.localPosition = new Vector3(icon.Width + 0.15f, y + rowHeight - 0.05f, -0.1f);
            text.NormalisePosition();
        }
    }

    public void ClearPortrait()
    {
        foreach (PietyEffectBase message in messages)
            message.ClearElements();
        portrait = null;
    }

    public void ClearBoldText()
    {
        foreach (PietyEffectBase message in messages)
            message.ClearBold();
    }
}
