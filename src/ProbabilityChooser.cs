using System.Collections.Generic;

/// <summary>
/// A Chooser whose draws are weighted: each choice carries a weight (1 unless set) and is drawn
/// with a chance in proportion to it.
/// </summary>
public class ProbabilityChooser : Chooser
{
    protected List<float> weights;

    public ProbabilityChooser(object[] _choices, bool _replace, RandomType _randomType)
        : base(_choices, _replace, _randomType)
    {
        weights = new List<float>();
        for (int i = 0; i < choices.Count; i++)
            weights.Add(1f);
    }

    public void AddChoice(object _choice, float _weight)
    {
        choices.Add(_choice);
        weights.Add(_weight);
    }

    /// <summary>
    /// Sets the weight of every instance of the choice.
    /// </summary>
    public void SetWeight(object _choice, float _weight)
    {
        SyncWeights();
        for (int i = 0; i < choices.Count; i++)
        {
            if (Equals(choices[i], _choice))
                weights[i] = _weight;
        }
    }

    public override void RemoveChoiceInstance(object _choice)
    {
        SyncWeights();
        int index = choices.IndexOf(_choice);
        if (index >= 0)
        {
            choices.RemoveAt(index);
            weights.RemoveAt(index);
        }
    }

    public override object MakeChoice()
    {
        SyncWeights();
        if (choices.Count <= 0)
            return this;
        float total = 0f;
        foreach (float weight in weights)
            total += weight;
        int index = 0;
        if (total > 0f)
        {
            float roll = Recipe.Range(0f, total, randomType);
            while (index < choices.Count - 1 && roll >= weights[index])
            {
                roll -= weights[index];
                index++;
            }
        }
        else
        {
            index = Recipe.Range(0, choices.Count, randomType);
        }
        object choice = choices[index];
        if (!replace)
        {
            choices.RemoveAt(index);
            weights.RemoveAt(index);
        }
        return choice;
    }

    // Choices added through the base get weight 1.
    protected void SyncWeights()
    {
        while (weights.Count < choices.Count)
            weights.Add(1f);
        while (weights.Count > choices.Count)
            weights.RemoveAt(weights.Count - 1);
    }
}
