using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Splits a screen rectangle (x0, y0, x1, y1) around rectangular holes, binary-space-partition
/// style: each node cuts along an edge of a hole until every leaf is either wholly solid or
/// wholly inside a hole. CreateColliders covers the solid leaves with darkened click-catchers, so
/// only the holes let clicks through. Holes that overlap cannot be split and set error.
/// </summary>
public class BSPrect
{
    public Vector4 rect;
    public BSPrect parent;
    public BSPrect first;
    public BSPrect second;
    public bool isHole;
    public bool error;

    protected List<SpriteBase> covers;

    public BSPrect(Vector4 _rect, BSPrect _parent, List<Vector4> _holes)
    {
        rect = _rect;
        parent = _parent;
        isHole = false;
        error = false;
        covers = new List<SpriteBase>();

        List<Vector4> holes = new List<Vector4>();
        if (_holes != null)
        {
            foreach (Vector4 hole in _holes)
            {
                if (Overlaps(hole, rect))
                    holes.Add(Clip(hole, rect));
            }
        }

        if (_parent == null)
        {
            for (int i = 0; i < holes.Count; i++)
            {
                for (int j = i + 1; j < holes.Count; j++)
                {
                    if (Overlaps(holes[i], holes[j]))
                        error = true;
                }
            }
            if (error)
                return;
        }

        if (holes.Count == 0)
            return;

        // Cut along the first edge of the first hole that lies inside this rectangle.
        Vector4 h = holes[0];
        if (h.x > rect.x)
            Split(true, h.x, holes);
        else if (h.z < rect.z)
            Split(true, h.z, holes);
        else if (h.y > rect.y)
            Split(false, h.y, holes);
        else if (h.w < rect.w)
            Split(false, h.w, holes);
        else
            isHole = true;
    }

    public bool IsLeaf { get { return first == null && second == null; } }

    protected void Split(bool _vertical, float _at, List<Vector4> _holes)
    {
        Vector4 a = rect;
        Vector4 b = rect;
        if (_vertical)
        {
            a.z = _at;
            b.x = _at;
        }
        else
        {
            a.w = _at;
            b.y = _at;
        }
        first = new BSPrect(a, this, _holes);
        second = new BSPrect(b, this, _holes);
    }

    protected static bool Overlaps(Vector4 _a, Vector4 _b)
    {
        return _a.x < _b.z && _b.x < _a.z && _a.y < _b.w && _b.y < _a.w;
    }

    protected static Vector4 Clip(Vector4 _a, Vector4 _bounds)
    {
        return new Vector4(Mathf.Max(_a.x, _bounds.x), Mathf.Max(_a.y, _bounds.y), Mathf.Min(_a.z, _bounds.z), Mathf.Min(_a.w, _bounds.w));
    }

    /// <summary>
    /// Adds a darkened sprite with a collider on every solid leaf, as children of the panel.
    /// </summary>
    public void CreateColliders(DDGameObject _panel)
    {
        if (!IsLeaf)
        {
            first.CreateColliders(_panel);
            second.CreateColliders(_panel);
            return;
        }
        if (isHole || rect.z <= rect.x || rect.w <= rect.y)
            return;
        SpriteBase cover = SpriteLoader.GetSpriteLoader().CreateBlankSprite(rect.z - rect.x, rect.w - rect.y, false);
        cover.gameObject.AddComponent<BoxCollider>();
        cover.SetColor(new Color(0f, 0f, 0f, 0.5f), 0f);
        _panel.AddChild(cover);
        cover.transform.localPosition = new Vector3(rect.x, rect.y, 0f);
        covers.Add(cover);
    }

    /// <summary>
    /// Drops the partition. The covers stay with the panel they were added to.
    /// </summary>
    public void Destroy()
    {
        if (first != null)
            first.Destroy();
        if (second != null)
            second.Destroy();
        first = null;
        second = null;
        parent = null;
        covers.Clear();
    }
}
