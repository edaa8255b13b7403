using System.Collections.Generic;

/// <summary>
/// Draws from a list of choices with a RandomType. With replace the list stays whole, so a choice
/// can come up again; without it each drawn instance is taken out (e.g. one god per altar). A
/// priority above 0 narrows each draw to the first choices still in the list: 9 for priority 1,
/// 3 for priority 2 and 1 from priority 3 up.
/// </summary>
public class Chooser
{
    protected List<object> choices;
    protected bool replace;
    protected int priority;
    protected RandomType randomType;

    public Chooser(RandomType _randomType)
    {
        choices = new List<object>();
        replace = false;
        priority = 0;
        randomType = _randomType;
    }

    public Chooser(object[] _choices, bool _replace, RandomType _randomType)
        : this(_choices, 0, _replace, _randomType)
    {
    }

    public Chooser(object[] _choices, int _priority, bool _replace, RandomType _randomType)
    {
        choices = new List<object>();
        if (_choices != null)
            choices.AddRange(_choices);
        replace = _replace;
        priority = _priority;
        randomType = _randomType;
    }

    /// <summary>
    /// Lets a chooser stand as the argument list of a spawn event (AddItemEvent and
    /// AddMultipleItemEvents take object[]), where it is drawn from once per event.
    /// </summary>
    public static implicit operator object[](Chooser _chooser)
    {
        return new object[] { _chooser };
    }

    public int Count { get { return choices.Count; } }

    public void AddChoice(object _choice)
    {
        choices.Add(_choice);
    }

    public bool ChoiceExists(object _choice)
    {
        return choices.Contains(_choice);
    }

    /// <summary>
    /// Takes out one instance of the choice, if present.
    /// </summary>
    public virtual void RemoveChoiceInstance(object _choice)
    {
        choices.Remove(_choice);
    }

    /// <summary>
    /// How many choices from the front of the list a draw may pick from.
    /// </summary>
    protected int DrawWindow()
    {
        int window = choices.Count;
        if (priority > 0)
        {
            int limit = 27;
            for (int i = 0; i < priority && limit > 1; i++)
                limit /= 3;
            if (limit < window)
                window = limit;
        }
        return window;
    }

    /// <summary>
    /// One drawn choice. An empty chooser hands back itself, never null: AddItemEvent checks the
    /// type of what it gets before it drops an event whose chooser was empty.
    /// </summary>
    public virtual object MakeChoice()
    {
        if (choices.Count <= 0)
            return this;
        int index = Recipe.Range(0, DrawWindow(), randomType);
        object choice = choices[index];
        if (!replace)
            choices.RemoveAt(index);
        return choice;
    }
}
