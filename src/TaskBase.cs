/// <summary>
/// An advisor task for the next run ("kill 5 goblins"). Its handler counts CurrentNum up during
/// the run; reaching TargetNum completes it, and the kingdom pays CalcGoldReward on the return.
/// A TargetNum below zero marks an empty task slot.
/// </summary>
public class TaskBase
{
    protected int targetNum;
    protected int currentNum;
    protected TypeWrapper targetType;
    protected bool complete;

    public TaskBase(int _targetNum, int _currentNum, TypeWrapper _targetType)
    {
        targetNum = _targetNum;
        currentNum = _currentNum;
        targetType = _targetType;
        complete = false;
    }

    public int TargetNum
    {
        get { return targetNum; }
    }

    /// <summary>
    /// Progress; reaching the target completes the task once.
    /// </summary>
    public int CurrentNum
    {
        get { return currentNum; }
        set
        {
            currentNum = value;
            if (targetNum > 0 && !complete && currentNum >= targetNum)
            {
                currentNum = targetNum;
                DoCompletion();
            }
        }
    }

    public TypeWrapper TargetType
    {
        get { return targetType; }
    }

    public bool Complete
    {
        get { return complete; }
    }

    /// <summary>
    /// True for the placeholder that fills an empty task slot.
    /// </summary>
    public bool IsEmpty
    {
        get { return targetNum < 0; }
    }

    /// <summary>
    /// Registers the task's handler for the run.
    /// </summary>
    public virtual void AddHandler()
    {
    }

    public virtual int CalcGoldReward()
    {
        return 0;
    }

    public virtual string GetTaskString(bool _verbose)
    {
        return string.Empty;
    }

    /// <summary>
    /// Marks the task done; subclasses add what the task unlocks.
    /// </summary>
    public virtual void DoCompletion()
    {
        complete = true;
        EventManager.AddEvent(new SaveStatAccumulatorEvent("TaskComplete", GetType().ToString(), 1));
    }
}
