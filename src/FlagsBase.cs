using System;
using System.Collections.Generic;

/// <summary>
/// A set of kingdom map layer flags (by number; the flag enums KingdomFlag, LayerFlag, GameFlags
/// and the rest give the numbers names). LayerFlagSetEvent switches the layers of a LayerSet on or
/// off for every flag in the set.
/// </summary>
public class FlagsBase
{
    protected List<int> flags;

    public FlagsBase()
    {
        flags = new List<int>();
    }

    public FlagsBase(FlagsBase _other)
    {
        flags = new List<int>();
        if (_other != null)
            flags.AddRange(_other.flags);
    }

    /// <summary>
    /// The flags in the set, in the order they were set.
    /// </summary>
    public List<int> Flags { get { return new List<int>(flags); } }

    public void SetFlag(int _flag, bool _set)
    {
        if (_set)
        {
            if (!flags.Contains(_flag))
                flags.Add(_flag);
        }
        else
        {
            flags.Remove(_flag);
        }
    }

    public void SetFlag(Enum _flag, bool _set)
    {
        SetFlag(Convert.ToInt32(_flag), _set);
    }

    public bool GetFlag(int _flag)
    {
        return flags.Contains(_flag);
    }

    public void ClearFlags()
    {
        flags.Clear();
    }
}
